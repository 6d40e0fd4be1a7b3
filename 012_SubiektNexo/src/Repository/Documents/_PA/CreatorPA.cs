/*
 * Creates and saves a sales document through the Receipts set from an incoming document, then
 * returns its id and internal signature. Create sets the warehouse, the contractor and an optional
 * status. It then adds each position and adjusts its price where the requested net differs. After
 * the positions it adds a default immediate payment and sets the issuer, the recipient, the
 * subtitle, the comments and the external number. Finally it calls Zapisz, and a false result is
 * turned into an exception.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents._PA
{
    internal class CreatorPA : DocumentsCreator
    {
        public CreatorPA(SferaContext sferaContext)
            : base(sferaContext)
        {

        }

        public override void Create(IDocument document)
        {
            try
            {
                using (IDokumentSprzedazy fs = this.GetFs())
                {
                    fs.Dane.Magazyn = this.GetWarehouse(document.WarehouseId);
                    // The same ContractorId fills both Podmiot here and Odbiorca further down, and
                    // it is looked up twice.
                    fs.Dane.Podmiot = this.GetContractor(document.ContractorId);
                    if (document.DocumentStatusId.HasValue)
                    {
                        fs.Dane.StatusDokumentu = this.GetDocumentStatus(
                            document.DocumentStatusId.Value);
                    }
                    foreach (IPosition item in document.Positions)
                    {
                        // ProductId.Value throws for a position with no product id, and the whole
                        // document is then abandoned.
                        Asortyment asortyment = this.GetAssortment(item.ProductId.Value);
                        JednostkaMiaryAsortymentu jednostka = this.SelectUnit(
                            item.MeasurmentUnitId, asortyment);
                        PozycjaDokumentu poz = fs.Pozycje.Dodaj(asortyment, item.Quantity, jednostka);
                        // The price changes only when the requested net differs from the one the
                        // position got when it was added. For example, with an added net of 10.00
                        // and a request of 8.00 and IsDiscount true, the after-discount net
                        // becomes 8.00 and 10.00 stays as the before-discount net. With IsDiscount
                        // false, the before-discount net itself becomes 8.00.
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

                    // Called once the position loop has finished, so every position and price
                    // change is already on the document.
                    fs.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();

                    fs.Dane.WystawilaOsoba = this.GetUser(document.IssuerId);
                    fs.Dane.Odbiorca = this.GetContractor(document.ContractorId);
                    fs.Dane.Podtytul = this.GetSubtitle(document.Subtitle);
                    fs.Dane.Uwagi = this.GetComments(document.Comments);
                    fs.Dane.NumerZewnetrzny = this.GetExternalNumber(document.ExternalNumber);

                    if (!fs.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in fs.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    document.Id = fs.Dane.Id;
                    // Signature takes the full signature of the internal number, not the external
                    // number set above.
                    document.Signature = fs.Dane.NumerWewnetrzny.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // LogError throws every failure on; Id and Signature keep their old values.
                this.LogError(string.Format("Błąd podczas zapisu pa:\n{0}", e.Message));
            }
        }

        private IDokumentSprzedazy GetFs()
        {
            // Creates an unsaved document from Receipts with the ForPA configuration and casts it
            // to the sales document interface.
            return (IDokumentSprzedazy)_sferaContext.Receipts.Create(
                _sferaContext.Configurations.ForPA());
        }
    }
}
