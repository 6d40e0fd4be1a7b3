/*
 * Creates and saves a stocktaking document from an incoming document, then copies the saved id and
 * full signature back onto it. Create fills the warehouse, the products, the responsible person,
 * an optional status, the subtitle and the comments on the object from GetIw before calling
 * Zapisz. A failure at any step ends in the catch, so nothing is written back.
 */
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents._IW
{
    internal class CreatorIW : DocumentsCreator
    {
        public CreatorIW(SferaContext sferaContext)
            : base(sferaContext)
        {

        }

        public override void Create(IDocument document)
        {
            try
            {
                using (IInwentaryzacja iw = this.GetIw())
                {
                    iw.Dane.Magazyn = this.GetWarehouse(document.WarehouseId);
                    foreach (IPosition item in document.Positions)
                    {
                        // Only the product id is passed, so the quantities, units and prices of
                        // the incoming positions play no part here.
                        iw.Pozycje.Dodaj(item.ProductId.Value);
                    }
                    iw.Dane.Odpowiedzialny = this.GetUser(document.IssuerId);
                    if (document.DocumentStatusId.HasValue)
                    {
                        // The second argument is a null date, so the status is set without a date.
                        iw.UstawStatus(this.GetDocumentStatus(document.DocumentStatusId.Value), (DateTime?)null);
                    }
                    iw.Dane.Podtytul = this.GetSubtitle(document.Subtitle);
                    iw.Dane.Uwagi = this.GetComments(document.Comments);

                    // On a false result the errors are joined into one message and thrown to be
                    // thrown on below.
                    if (!iw.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in iw.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    // Reached only after a successful save, so a failed save leaves Id and
                    // Signature as they were.
                    document.Id = iw.Dane.Id;
                    document.Signature = iw.Dane.NumerInwentaryzacji.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // LogError throws failures on, so the caller sees a failed save.
                this.LogError(string.Format("Błąd podczas zapisu iw:\n{0}", e.Message));
            }
        }

        private IInwentaryzacja GetIw()
        {
            // Makes a new document from Stocktaking with the ForIW configuration; the using block
            // in Create disposes it.
            return (IInwentaryzacja)_sferaContext.Stocktaking.Create(
                _sferaContext.Configurations.ForIW());
        }
    }
}
