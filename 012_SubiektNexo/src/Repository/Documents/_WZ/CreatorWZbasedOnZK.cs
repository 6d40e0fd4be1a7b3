/*
 * Creates an external release that fulfils an existing client order, whose Id is fixed at
 * construction. Create loads the order with GetZK and lets Sfera fill a new IWydanieZewnetrzne
 * from it. It then resets every quantity to zero and sets quantities only for the order positions
 * listed in the incoming document. Header fields are set next and the document is saved. On
 * success the new Id and full signature are copied back onto the incoming document. Failures are
 * caught and passed to LogError.
 */
using System;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty.Logistyka;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._WZ
{
    /// <summary>
    /// Creates a release instrument.
    /// </summary>
    internal class CreatorWZbasedOnZK : DocumentsCreator
    {
        /// <summary>
        /// Holds the Id of the client order that every call to Create fills the release from.
        /// </summary>
        private int _zkDocumentId;

        public CreatorWZbasedOnZK(SferaContext sferaContext, int zkDocumentId)
            : base(sferaContext) {
            _zkDocumentId = zkDocumentId;
        }

        /// <summary>
        /// Creates a document external release.
        /// </summary>
        /// <param name="document">The _document.</param>
        public override void Create(IDocument document)
        {
            try {
                using (InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne wz = GetWz()) {
                    // GetZK returns null when no client order has that Id. The next line then
                    // throws NullReferenceException, which the catch below handles.
                    var zk = GetZK(_zkDocumentId);

                    // The release is filled first from the whole list of order positions with
                    // default trading grouping parameters, and then once for each order position.
                    wz.WypelnijNaPodstawieZK(zk.Pozycje, zk, new ParametryGrupowaniaHandlowe());
                    foreach (var item in zk.Pozycje) {
                        wz.WypelnijNaPodstawieZK(item);
                    }

                    // Wszystkie pozycje siłą ustawione na 0.
                    foreach (var pos in wz.Dane.Pozycje) {
                        pos.Ilosc = 0.0M;
                    }

                    // Example: for order positions 5 and 7, an incoming document listing only Id 7
                    // with quantity 3 gives the matching release position 3, while the other stays
                    // at 0. Incoming Ids that match nothing are ignored, and a repeated Id
                    // overwrites the earlier quantity.
                    foreach (TradingPrograms.Data.IPosition position in document.Positions) {
                        foreach (var pos in wz.Dane.Pozycje) {
                            // ZnajdzPozycjeRealizowane gives the order positions a release
                            // position fulfils. Incoming position Ids are therefore compared with
                            // order position Ids, not release ones, and break stops at the first
                            // match.
                            if (pos.ZnajdzPozycjeRealizowane().Any(p => p.Id == position.Id)) {
                                pos.Ilosc = position.Quantity;
                                break;
                            }
                        }
                    }
                    // Warehouse, contractor and issuer are not taken from the incoming document.
                    // They stay as they are after filling from the order.
                    if (document.DocumentStatusId != null) {
                        wz.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    wz.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    wz.Dane.Uwagi = GetComments(document.Comments);
                    wz.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);

                    // A failed save is turned into an exception listing every error from Bledy,
                    // which LogError then throws on.
                    if (!wz.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in wz.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // The Id and signature are written back only after a successful save.
                    document.Id = wz.Dane.Id;
                    document.Signature = wz.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                LogError(string.Format("Błąd podczas zapisu wz:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.ModelDanych.DokumentZK GetZK(int id)
        {
            // The first result of GetById is cast to DokumentZK. When there is no result,
            // FirstOrDefault yields null.
            return (InsERT.Moria.ModelDanych.DokumentZK)_sferaContext.ClientOrders.GetById(id).FirstOrDefault();
        }

        private InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne GetWz()
        {
            return (InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne)_sferaContext.ExternalReleases.Create(_sferaContext.Configurations.ForWZ());
        }
    }
}
