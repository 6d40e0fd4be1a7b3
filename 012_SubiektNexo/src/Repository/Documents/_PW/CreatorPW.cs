/*
 * Creates and saves an internal receipt document from an incoming document, then copies the new id
 * and internal signature back onto it. Create gets the document from GetPW and sets the warehouse.
 * It adds each position, overriding its price when the requested net differs. It then sets the
 * issuer, an optional status, the subtitle, the comments and the external number before calling
 * Zapisz. Id and Signature are written only after Zapisz returns true.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using TradingPrograms.Data;


namespace SubiektNexo.Repository.Documents._PW
{
    using PW = InsERT.Moria.Dokumenty.Logistyka.IPrzychodWewnetrzny;
    internal class CreatorPW : DocumentsCreator
    {
        public CreatorPW(SferaContext sferaContext)
            : base(sferaContext)
        {

        }

        public override void Create(IDocument document)
        {
            try
            {
                // The using block disposes the document object whether Create finishes normally or
                // throws.
                using (PW pw = this.GetPW())
                {
                    pw.Dane.Magazyn = this.GetWarehouse(document.WarehouseId);
                    foreach (IPosition item in document.Positions)
                    {
                        // A position without a ProductId makes .Value throw, and nothing is saved.
                        Asortyment asortyment = this.GetAssortment(item.ProductId.Value);
                        // SelectUnit picks the unit of measure for this product from the incoming
                        // unit id.
                        JednostkaMiaryAsortymentu jednostka = this.SelectUnit(
                            item.MeasurmentUnitId, asortyment);
                        PozycjaDokumentu poz = pw.Pozycje.Dodaj(asortyment, item.Quantity, jednostka);
                        // The requested net is applied only when it differs from the net the
                        // position was added with. For example, with an added net of 50.00 and a
                        // request of 45.00: IsDiscount true sets the after-discount net to 45.00,
                        // and false sets the before-discount net to 45.00.
                        if (poz.Cena.NettoPrzedRabatem != item.PriceNetto)
                        {
                            if (item.IsDiscount)
                            {
                                poz.Cena.NettoPoRabacie = item.PriceNetto;
                            }
                            else
                            {
                                poz.Cena.NettoPrzedRabatem = item.PriceNetto;
                            }
                        }
                    }

                    pw.Dane.WystawilaOsoba = this.GetUser(document.IssuerId);
                    // A status is set only when an id is given; otherwise the document keeps the
                    // status it was created with.
                    if (document.DocumentStatusId.HasValue)
                    {
                        pw.Dane.StatusDokumentu = this.GetDocumentStatus(
                            document.DocumentStatusId.Value);
                    }
                    pw.Dane.Podtytul = this.GetSubtitle(document.Subtitle);
                    pw.Dane.Uwagi = this.GetComments(document.Comments);
                    pw.Dane.NumerZewnetrzny = this.GetExternalNumber(document.ExternalNumber);

                    // A failed save returns false, so the errors are gathered into one message and
                    // thrown on.
                    if (!pw.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in pw.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    // Only a successful save reaches this point, so the values come from the saved
                    // document.
                    document.Id = pw.Dane.Id;
                    document.Signature = pw.Dane.NumerWewnetrzny.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // LogError throws failures on, leaving Id and Signature unset for the caller to
                // notice.
                this.LogError(string.Format("Błąd podczas zapisu pw:\n{0}", e.Message));
            }
        }

        private PW GetPW()
        {
            // Creates a new document from InternalRevenue with the ForPW configuration; the cast
            // expects that set to return an internal receipt.
            return (PW)_sferaContext.InternalRevenue.Create(
                _sferaContext.Configurations.ForPW());
        }
    }
}
