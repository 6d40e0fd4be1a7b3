/*
 * Creates and saves an external receipt document from an incoming document, then sets the
 * document's id and internal signature from the saved result. Create sets the warehouse and the
 * contractor, adds the positions with optional price overrides, records the issuing user, and sets
 * an optional status, the subtitle, the comments and the external number. It then calls Zapisz.
 * Every step runs inside one try, so any failure skips the write-back of Id and Signature.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using TradingPrograms.Data;


namespace SubiektNexo.Repository.Documents._PZ
{
    using PZ = InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne;
    internal class CreatorPZ : DocumentsCreator
    {
        public CreatorPZ(SferaContext sferaContext)
            : base(sferaContext)
        {

        }

        public override void Create(IDocument document)
        {
            try
            {
                using (PZ pz = this.GetPZ())
                {
                    pz.Dane.Magazyn = this.GetWarehouse(document.WarehouseId);
                    // The contractor comes from ContractorId and becomes the document's
                    // counterparty.
                    pz.Dane.Podmiot = this.GetContractor(document.ContractorId);
                    foreach (IPosition item in document.Positions)
                    {
                        // ProductId.Value throws when a position has no product id, and the
                        // document is then left unsaved.
                        Asortyment asortyment = this.GetAssortment(item.ProductId.Value);
                        // The unit is chosen per product by SelectUnit from the incoming unit id.
                        JednostkaMiaryAsortymentu jednostka = this.SelectUnit(
                            item.MeasurmentUnitId, asortyment);
                        PozycjaDokumentu poz = pz.Pozycje.Dodaj(asortyment, item.Quantity, jednostka);
                        // The price is changed only on a mismatch with the net the position was
                        // added with. For example, with an added net of 12.00 and a request of
                        // 11.00: IsDiscount true sets the after-discount net to 11.00, and false
                        // replaces the before-discount net with 11.00.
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

                    // One user lookup serves two fields: Wystawil gets a text of first name, space
                    // and surname, and OdebralaOsoba gets the user object itself.
                    Osoba user = this.GetUser(document.IssuerId);
                    pz.Dane.Wystawil = string.Format("{0} {1}", user.Imie, user.Nazwisko);
                    pz.Dane.OdebralaOsoba = user;
                    if (document.DocumentStatusId.HasValue)
                    {
                        pz.Dane.StatusDokumentu = this.GetDocumentStatus(
                            document.DocumentStatusId.Value);
                    }

                    pz.Dane.Podtytul = this.GetSubtitle(document.Subtitle);
                    pz.Dane.Uwagi = this.GetComments(document.Comments);
                    pz.Dane.NumerZewnetrzny = this.GetExternalNumber(document.ExternalNumber);

                    // Zapisz returns false instead of throwing, so the collected errors are joined
                    // one per line and thrown to the catch below.
                    if (!pz.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in pz.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    // Set only after a successful save; the signature is the full internal number.
                    document.Id = pz.Dane.Id;
                    document.Signature = pz.Dane.NumerWewnetrzny.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // Every failure ends here and LogError throws it on; Id and Signature stay
                // unchanged.
                this.LogError(string.Format("Błąd podczas zapisu pz:\n{0}", e.Message));
            }
        }

        private PZ GetPZ()
        {
            // Creates a new document from ExternalRevenue with the ForPZ configuration and casts
            // it to the external receipt interface.
            return (PZ)_sferaContext.ExternalRevenue.Create(
                _sferaContext.Configurations.ForPZ());
        }
    }
}
