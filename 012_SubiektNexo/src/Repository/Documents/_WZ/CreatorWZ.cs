/*
 * Builds and saves an external release (IWydanieZewnetrzne) from an incoming IDocument through the
 * Sfera context. Create sets the warehouse and contractor, adds each position with its unit and
 * net price, and then sets the issuer, status, subtitle, comments and external number. It then
 * saves the document with Zapisz and copies the new Id and full signature back. Any exception,
 * including one built from a failed save, is caught and passed to LogError with a wz prefix.
 */
using System;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty.Logistyka;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._WZ
{
    /// <summary>
    /// Creates a release instrument.
    /// </summary>
    internal class CreatorWZ : DocumentsCreator
    {
        public CreatorWZ(SferaContext sferaContext)
            : base(sferaContext) { }

        /// <summary>
        /// Creates a document external release.
        /// </summary>
        /// <param name="document">The _document.</param>
        public override void Create(IDocument document)
        {
            try {
                // Disposal through using runs on both the success and the exception path.
                using (InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne wz = GetWz()) {
                    wz.Dane.Magazyn = GetWarehouse(document.WarehouseId);
                    // The contractor is resolved from ContractorId and becomes the Podmiot of the
                    // release.
                    wz.Dane.Podmiot = GetContractor(document.ContractorId);

                    foreach (IPosition position in document.Positions) {
                        // A null ProductId makes .Value throw, so processing stops at that
                        // position and no document is saved.
                        InsERT.Moria.ModelDanych.Asortyment assortment = GetAssortment(position.ProductId.Value);
                        InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu jm = SelectUnit(position.MeasurmentUnitId, assortment);
                        InsERT.Moria.ModelDanych.PozycjaDokumentu doc_pos = wz.Pozycje.Dodaj(assortment, position.Quantity, jm);
                        // The default price from Dodaj is replaced only when it differs. With
                        // IsDiscount the incoming value goes to the price after discount,
                        // otherwise to the price before discount. Example: a default of 10.00 and
                        // an incoming 12.00 without the flag gives 12.00 before discount.
                        if (doc_pos.Cena.NettoPrzedRabatem != position.PriceNetto) {
                            if (position.IsDiscount) {
                                doc_pos.Cena.NettoPoRabacie = position.PriceNetto;
                            }
                            else {
                                doc_pos.Cena.NettoPrzedRabatem = position.PriceNetto;
                            }
                        }
                    }
                    // Only the issuer is set; no receiving person is assigned on this document.
                    wz.Dane.WystawilaOsoba = GetUser(document.IssuerId);
                    if (document.DocumentStatusId != null) {
                        wz.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    wz.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    wz.Dane.Uwagi = GetComments(document.Comments);
                    wz.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);
                    // On a failed save the errors from Bledy, one per line, become the exception
                    // message, which the catch below throws on.
                    if (!wz.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in wz.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // The Id and signature come from the saved document, so they are present only
                    // when Zapisz returned true.
                    document.Id = wz.Dane.Id;
                    document.Signature = wz.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                LogError(string.Format("Błąd podczas zapisu wz:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne GetWz()
        {
            // The Create result is cast to IWydanieZewnetrzne. A mismatch throws inside the try of
            // Create.
            return (InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne)_sferaContext.ExternalReleases.Create(_sferaContext.Configurations.ForWZ());
        }
    }
}
