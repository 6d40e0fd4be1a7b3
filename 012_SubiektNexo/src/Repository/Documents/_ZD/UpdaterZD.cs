/*
 * Updates an existing order to a supplier whose Id comes in on the incoming IDocument. Create
 * loads the stored order with GetOriginDocument and opens it for editing with FindZd. It then
 * overwrites the warehouse, contractor, matching position quantities, issuer, recipient, status,
 * subtitle and comments. After that it saves the order and copies the Id and full signature back
 * onto the incoming document. Errors are caught and passed to LogError.
 */
using System;
using System.Linq;
using InsERT.Moria.ModelDanych;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._ZD
{
    /// <summary>
    /// Updates order.
    /// </summary>
    internal class UpdaterZD : DocumentsCreator
    {
        public UpdaterZD(SferaContext sferaContext)
            : base(sferaContext) { }

        /// <summary>
        /// Creates a document order from supplier.
        /// </summary>
        /// <param name="document">The document.</param>
        public override void Create(TradingPrograms.Data.IDocument document)
        {
            try {
                // The incoming document.Id must be the Id of an already stored supplier order. It
                // is used here to look that order up.
                InsERT.Moria.ModelDanych.DokumentZD _document = this.GetOriginDocument(document.Id);
                using (InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy zd = this.FindZd(_document)) {
                    zd.Dane.Magazyn = this.GetWarehouse(document.WarehouseId);
                    zd.Dane.Podmiot = this.GetContractor(document.ContractorId);

                    // Only the quantities of existing positions change. Prices, units and
                    // positions missing from the order are not added or updated.
                    foreach (IPosition position in document.Positions) {
                        foreach (InsERT.Moria.ModelDanych.PozycjaDokumentu doc_order in zd.Dane.Pozycje) {
                            // Incoming positions are matched to order positions by equal Id.
                            // Example: an incoming position with Id 12 and quantity 4 sets order
                            // position 12 to 4. An Id with no match is skipped.
                            if (doc_order.Id == position.Id) {
                                doc_order.Ilosc = position.Quantity;
                                break;
                            }
                        }
                    }

                    zd.Dane.WystawilaOsoba = this.GetUser(document.IssuerId);
                    // The same ContractorId is used as both Podmiot and Odbiorca.
                    zd.Dane.Odbiorca = GetContractor(document.ContractorId);

                    if (document.DocumentStatusId != null) {
                        zd.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    // ExternalNumber is not copied on update, so the stored external number is
                    // left as it was.
                    zd.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    zd.Dane.Uwagi = GetComments(document.Comments);

                    if (!zd.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in zd.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // After saving, Id is set again from the saved order, and Signature is
                    // refreshed from its full signature.
                    document.Id = zd.Dane.Id;
                    document.Signature = zd.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                // LogError throws errors on, so on failure the document keeps the Id it came with and
                // its Signature is not updated.
                LogError(string.Format("Błąd podczas zapisu zd:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.ModelDanych.DokumentZD GetOriginDocument(int id)
        {
            // The first order returned for the Id is cast to DokumentZD, and none found gives
            // null.
            return (InsERT.Moria.ModelDanych.DokumentZD)_sferaContext.ProvidersOrders.GetById(id).FirstOrDefault();
        }

        private InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy FindZd(DokumentZD document)
        {
            // Find turns the stored DokumentZD into an editable IZamowienieDoDostawcy, which
            // Create disposes through using.
            return (InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy)_sferaContext.ProvidersOrders.Find(document);
        }
    }
}
