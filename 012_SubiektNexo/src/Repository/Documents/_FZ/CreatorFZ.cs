/*
 * Builds and saves a purchase document in the Sfera context from an IDocument, then writes the new
 * id and full signature back onto that IDocument. Create opens the document from GetFz, sets
 * warehouse, contractor and optional status, adds one line per position with an optional net price
 * override, adds a payment, fills the other header fields and saves, using lookup helpers
 * inherited from DocumentsCreator. A false save turns the document's errors into an exception, and
 * each failure goes through LogError.
 */
using System;

using NotImplementedException = System.NotImplementedException;
using IDocument = TradingPrograms.Data.IDocument;
using SubiektNexo.Sfera.Data;
using Exception = System.Exception;

using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.Dokumenty.Logistyka;

using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Mox.DefinicjeObiektow;
using InsERT.Moria.Konfiguracja;
using System.Runtime.InteropServices.ComTypes;

namespace SubiektNexo.Repository.Documents._FZ
{
    internal class CreatorFZ :  DocumentsCreator
    {
        public CreatorFZ(SferaContext sferaContext) : base(sferaContext)
        {
        }

        public override void Create(IDocument document)
        {
            try
            {
                // Disposal by the using block happens on success and on failure alike, before
                // control reaches the catch.
                using (IDokumentZakupu fz = GetFz())
                {
                    fz.Dane.Magazyn = GetWarehouse(document.WarehouseId);
                    fz.Dane.Podmiot = GetContractor(document.ContractorId);

                    if (document.DocumentStatusId.HasValue)
                        fz.Dane.StatusDokumentu = GetDocumentStatus(document.DocumentStatusId.Value);

                    foreach (var position in document.Positions)
                    {
                        // A position without ProductId throws InvalidOperationException at Value,
                        // which aborts the whole document rather than skipping the line.
                        Asortyment assortment = GetAssortment(position.ProductId.Value);
                        JednostkaMiaryAsortymentu measurmentUnit = SelectUnit(
                            position.MeasurmentUnitId, assortment);
                        
                        PozycjaDokumentu addedPosition = fz.Pozycje.Dodaj(assortment, position.Quantity,
                            measurmentUnit);

                        // Equal prices leave the line as added; otherwise IsDiscount chooses the
                        // field. Example: the line gets 50, the caller sends 45 with IsDiscount
                        // false, so NettoPrzedRabatem is set to 45 and NettoPoRabacie is not set
                        // here.
                        if (addedPosition.Cena.NettoPrzedRabatem != position.PriceNetto)
                        {
                            if(position.IsDiscount)
                                addedPosition.Cena.NettoPoRabacie = position.PriceNetto;
                            else
                                addedPosition.Cena.NettoPrzedRabatem = position.PriceNetto;
                        }
                    }

                    // Comes after all lines are added, so they are on the document when the
                    // payment is created.
                    fz.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();

                    fz.Dane.WystawilaOsoba = GetUser(document.IssuerId);
                    // The recipient is the same contractor as Podmiot, looked up a second time
                    // from ContractorId.
                    fz.Dane.Odbiorca = GetContractor(document.ContractorId);
                    fz.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    fz.Dane.Uwagi = GetComments(document.Comments);
                    fz.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);

                    // Each error in Bledy is appended with a trailing newline, so one error X
                    // gives the message X followed by a newline.
                    if (!fz.Zapisz())
                    {
                        string messageException = string.Empty;
                        foreach (var error in fz.Bledy)
                        {
                            messageException += $"{error.ToString()}\n";
                        }

                        throw new Exception($"{messageException}");
                    }

                    // Only a stored document writes Id and Signature back; after a failure the
                    // caller's IDocument keeps its previous values.
                    document.Id = fz.Dane.Id;
                    document.Signature = fz.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception ex)
            {
                // LogError throws the error on with the document type in its message, so the
                // caller sees a failed save.
                LogError($"Błąd podczas zapisu fz:\n{ex.Message}");
            }
        }

        private IDokumentZakupu GetFz()
        {
            // The explicit cast throws InvalidCastException when Create returns another type, and
            // that exception ends in the catch in Create.
            IDokumentZakupu fz = (IDokumentZakupu)_sferaContext.PurchaseDocuments
                .Create(_sferaContext.Configurations.ForFZ());

            return fz;
        }
    }
}
