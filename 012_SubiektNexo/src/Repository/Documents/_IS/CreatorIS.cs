/*
 * Builds and saves one stocktaking sheet from an incoming stocktaking part, then writes the saved
 * id and full signature back onto that part. Create gets a new sheet from GetIs and sets its
 * warehouse and its positions. It then sets the issuer, an optional link to a stocktaking found by
 * GetStocktaking, an optional status, the subtitle and the comments, and calls Zapisz. A false
 * result from Zapisz becomes an exception, so Id and Signature are written only after a successful
 * save.
 */
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents._IS
{
    internal class CreatorIS : DocumentsCreator
    {
        public CreatorIS(SferaContext sferaContext)
            : base(sferaContext)
        {

        }

        public override void Create(IDocument document)
        {
            try
            {
                // The document must be an IStocktakingPart; any other type throws here and is
                // thrown on as a save error.
                var stocktakingPart = (IStocktakingPart)document;

                // The using block disposes the sheet object when Create leaves, whether the save
                // succeeded or an exception was thrown.
                using (ISpisInwentaryzacyjny isDocument = this.GetIs())
                {
                    isDocument.Dane.Magazyn = this.GetWarehouse(stocktakingPart.WarehouseId);
                    foreach (IPosition item in stocktakingPart.Positions)
                    {
                        // ProductId is nullable, and .Value throws on a position without one, so
                        // the whole sheet is left unsaved.
                        Asortyment asortyment = this.GetAssortment(item.ProductId.Value);
                        JednostkaMiaryAsortymentu jednostka = this.SelectUnit(
                            item.MeasurmentUnitId, asortyment);
                        // Each position keeps the incoming quantity together with the unit that
                        // SelectUnit picks for that product.
                        isDocument.Pozycje.Dodaj(asortyment, item.Quantity, jednostka);
                    }
                    isDocument.Dane.Wykonujacy = this.GetUser(stocktakingPart.IssuerId);
                    if (stocktakingPart.StocktakingId.HasValue)
                    {
                        // The link is set only when a stocktaking id is given; without one the
                        // property is not touched.
                        isDocument.Dane.Inwentaryzacja = this.GetStocktaking(stocktakingPart.StocktakingId.Value);
                    }
                    if (stocktakingPart.DocumentStatusId.HasValue)
                    {
                        // A status is set only when an id is given; otherwise the sheet keeps the
                        // status it was created with.
                        isDocument.UstawStatus(this.GetDocumentStatus(stocktakingPart.DocumentStatusId.Value), true);
                    }
                    isDocument.Dane.Podtytul = this.GetSubtitle(stocktakingPart.Subtitle);
                    isDocument.Dane.Uwagi = this.GetComments(stocktakingPart.Comments);

                    if (!isDocument.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in isDocument.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    document.Id = isDocument.Dane.Id;
                    document.Signature = isDocument.Dane.NumerSpisu.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // LogError throws failures on; Id and Signature stay unchanged.
                this.LogError(string.Format("Błąd podczas zapisu is:\n{0}", e.Message));
            }
        }

        private Inwentaryzacja GetStocktaking(int stocktakingId)
        {
            // Takes the first match from GetById, or null when the lookup yields nothing.
            return (Inwentaryzacja)Enumerable.FirstOrDefault(this._sferaContext.Stocktaking.GetById(stocktakingId));
        }

        private ISpisInwentaryzacyjny GetIs()
        {
            // Creates a new, unsaved sheet with the ForIS configuration; the cast expects
            // StocktakingParts to return that interface.
            return (ISpisInwentaryzacyjny)_sferaContext.StocktakingParts.Create(
                _sferaContext.Configurations.ForIS());
        }
    }
}
