/*
 * Builds and saves an order to a supplier (IZamowienieDoDostawcy) from an incoming IDocument
 * through the Sfera context. Create sets the warehouse and contractor, and adds each position with
 * the unit chosen by SelectUnit and the incoming net price. It then sets the issuer, recipient and
 * header fields and saves the order with Zapisz. On success the new Id and full signature are
 * copied back onto the incoming document.
 */
using System;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._ZD
{
    /// <summary>
    /// Creates a Order from supplier.
    /// </summary>
    internal class CreatorZD : DocumentsCreator
    {
        public CreatorZD(SferaContext sferaContext)
            : base(sferaContext) { }

        /// <summary>
        /// Creates a document order from supplier.
        /// </summary>
        /// <param name="_document">The document.</param>
        public override void Create(IDocument _document)
        {
            // Any failure, including a failed save, is thrown on by LogError, and Id and
            // Signature stay unset.
            try {
                // The using block releases the Sfera order object on every path out of the block.
                using (InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy order = GetZd()) {
                    order.Dane.Magazyn = GetWarehouse(_document.WarehouseId);
                    order.Dane.Podmiot = GetContractor(_document.ContractorId);

                    foreach (IPosition position in _document.Positions) {
                        // Positions need a ProductId, because .Value throws on null and the save
                        // is then never reached.
                        InsERT.Moria.ModelDanych.Asortyment assortment = GetAssortment(position.ProductId.Value);
                        InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu jm = SelectUnit(position.MeasurmentUnitId, assortment);
                        InsERT.Moria.ModelDanych.PozycjaDokumentu doc_pos = order.Pozycje.Dodaj(assortment, position.Quantity, jm);
                        // The price from Dodaj is overwritten only when it differs from
                        // PriceNetto. IsDiscount picks the after-discount or the before-discount
                        // price. Example: a default of 10.00 and an incoming discounted 9.00 sets
                        // 9.00 after discount.
                        if (doc_pos.Cena.NettoPrzedRabatem != position.PriceNetto) {
                            if (position.IsDiscount) {
                                doc_pos.Cena.NettoPoRabacie = position.PriceNetto;
                            }
                            else {
                                doc_pos.Cena.NettoPrzedRabatem = position.PriceNetto;
                            }
                        }
                    }

                    order.Dane.WystawilaOsoba = GetUser(_document.IssuerId);
                    // The same ContractorId fills both Podmiot and Odbiorca, so GetContractor is
                    // called twice for one Id.
                    order.Dane.Odbiorca = GetContractor(_document.ContractorId);
                    if (_document.DocumentStatusId != null) {
                        order.Dane.StatusDokumentu = GetDocumentStatus((int)_document.DocumentStatusId);
                    }
                    order.Dane.Podtytul = GetSubtitle(_document.Subtitle);
                    order.Dane.Uwagi = GetComments(_document.Comments);
                    order.Dane.NumerZewnetrzny = GetExternalNumber(_document.ExternalNumber);
                    // A rejected save collects every error from Bledy, one per line, into the
                    // message of the exception thrown below.
                    if (!order.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in order.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // These values are written back only when Zapisz succeeded.
                    _document.Id = order.Dane.Id;
                    _document.Signature = order.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                LogError(string.Format("Błąd podczas zapisu zd:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy GetZd()
        {
            // The Create result is cast to IZamowienieDoDostawcy, and a mismatch throws inside the
            // try of Create.
            return (InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy)_sferaContext.ProvidersOrders.Create(_sferaContext.Configurations.ForZD());
        }
    }
}
