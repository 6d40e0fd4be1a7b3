/*
 * Builds and saves a sales document in the Sfera context from an IDocument, then writes the new id
 * and full signature back onto that IDocument. Create opens the document from GetFs, fills the
 * header, adds one line per position with an optional price override, adds a payment, sets the
 * remaining header fields and saves, using lookup helpers inherited from DocumentsCreator. A save
 * that returns false becomes an exception built from the document's errors, and every failure ends
 * in LogError.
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

namespace SubiektNexo.Repository.Documents._FS
{
    internal class CreatorFS : DocumentsCreator
    {
        public CreatorFS(SferaContext sferaContext) : base(sferaContext)
        {
        }

        public override void Create(IDocument document)
        {
            try
            {
                // The using block disposes the document on every exit path, before the catch runs.
                using (IDokumentSprzedazy fs = GetFs())
                {
                    fs.Dane.Magazyn = GetWarehouse(document.WarehouseId);
                    fs.Dane.Podmiot = GetContractor(document.ContractorId);

                    if (document.DocumentStatusId.HasValue)
                        fs.Dane.StatusDokumentu = GetDocumentStatus(document.DocumentStatusId.Value);

                    foreach (var position in document.Positions)
                    {
                        // ProductId must have a value; reading Value on an empty nullable throws
                        // InvalidOperationException and ends the whole save.
                        Asortyment assortment = GetAssortment(position.ProductId.Value);
                        JednostkaMiaryAsortymentu measurmentUnit = SelectUnit(
                            position.MeasurmentUnitId, assortment);

                        PozycjaDokumentu addedPosition = fs.Pozycje.Dodaj(assortment, position.Quantity,
                            measurmentUnit);

                        // The caller's net price is applied only when it differs from the price
                        // the new line received, and IsDiscount picks the field. Example: the line
                        // gets 100 and the caller sends 90 with IsDiscount true, so NettoPoRabacie
                        // is set to 90 and this code does not set NettoPrzedRabatem.
                        if (addedPosition.Cena.NettoPrzedRabatem != position.PriceNetto)
                        {
                            if(position.IsDiscount)
                                addedPosition.Cena.NettoPoRabacie = position.PriceNetto;
                            else
                                addedPosition.Cena.NettoPrzedRabatem = position.PriceNetto;
                        }   
                    }

                    // Runs after the position loop, so every line is already on the document when
                    // the payment is added.
                    fs.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();

                    fs.Dane.WystawilaOsoba = GetUser(document.IssuerId);
                    // The same ContractorId fills both Podmiot and Odbiorca.
                    fs.Dane.Odbiorca = GetContractor(document.ContractorId);
                    fs.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    fs.Dane.Uwagi = GetComments(document.Comments);
                    fs.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);

                    // On a false result each entry in Bledy is followed by a newline, so errors A
                    // and B give a message of A, newline, B, newline.
                    if (!fs.Zapisz())
                    {
                        string messageException = string.Empty;
                        foreach (var error in fs.Bledy)
                        {
                            messageException += $"{error.ToString()}\n";
                        }

                        throw new Exception($"{messageException}");
                    }

                    // Reached only after a successful save, so the caller's IDocument gets Id and
                    // Signature only when the document was stored.
                    document.Id = fs.Dane.Id;
                    document.Signature = fs.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception ex)
            {
                // LogError throws the error on with the document type in its message, so the
                // caller sees a failed save.
                LogError($"Błąd podczas zapisu fs:\n{ex.Message}");
            }
        }

        private IDokumentSprzedazy GetFs()
        {
            // The explicit cast throws InvalidCastException if Create returns another type, which
            // ends in the catch in Create.
            IDokumentSprzedazy fs = (IDokumentSprzedazy)_sferaContext.SalesDocuments
                .Create(_sferaContext.Configurations.ForFS());

            return fs;
        }
    }
}
