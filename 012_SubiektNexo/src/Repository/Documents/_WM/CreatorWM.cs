/*
 * Builds and saves an inter-warehouse release (IWydanieMiedzymagazynowe) from an incoming document
 * that must also be an IWarehouseTransfer. Create sets the source and target warehouses,
 * positions, issuer, receiver and header fields, then saves through Zapisz. On success it copies
 * the new Id and full signature back onto the incoming document. Positions use the same unit
 * selection and price override rule as the other DocumentsCreator subclasses. Every failure is
 * caught and passed to LogError with a wm prefix.
 */
using System;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty.Logistyka;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._WM
{
    /// <summary>
    /// Creates a inter warehouse movements.
    /// </summary>
    internal class CreatorWM : DocumentsCreator
    {
        public CreatorWM(SferaContext sferaContext)
            : base(sferaContext) { }

        /// <summary>
        /// Creates a document W-M.
        /// </summary>
        /// <param name="document">The document.</param>
        public override void Create(IDocument document)
        {
            try {
                // The cast throws if the document is not an IWarehouseTransfer; the error is thrown
                // on by LogError and nothing is saved.
                IWarehouseTransfer document_wm = (IWarehouseTransfer)document;
                using (InsERT.Moria.Dokumenty.Logistyka.IWydanieMiedzymagazynowe wm = GetWm()) {
                    // The document is tied to a source and a target warehouse instead of to a
                    // contractor, so no Podmiot is set.
                    wm.Dane.Magazyn = GetWarehouse(document_wm.WarehouseId);
                    wm.Dane.MagazynDocelowy = GetWarehouse(document_wm.TargetWarehouseId);

                    foreach (IPosition position in document_wm.Positions) {
                        // A position whose ProductId is null makes .Value throw, and the catch
                        // below handles it before anything is saved.
                        InsERT.Moria.ModelDanych.Asortyment assortment = GetAssortment(position.ProductId.Value);
                        InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu jm = SelectUnit(position.MeasurmentUnitId, assortment);
                        InsERT.Moria.ModelDanych.PozycjaDokumentu doc_pos = wm.Pozycje.Dodaj(assortment, position.Quantity, jm);
                        // The default price from Dodaj is kept when it already equals PriceNetto.
                        // Otherwise IsDiscount decides which price gets PriceNetto. Example: with
                        // a default of 10.00 and an incoming 8.00 flagged as a discount, 8.00
                        // becomes the price after discount.
                        if (doc_pos.Cena.NettoPrzedRabatem != position.PriceNetto) {
                            if (position.IsDiscount) {
                                doc_pos.Cena.NettoPoRabacie = position.PriceNetto;
                            }
                            else {
                                doc_pos.Cena.NettoPrzedRabatem = position.PriceNetto;
                            }
                        }
                    }

                    wm.Dane.WystawilaOsoba = GetUser(document_wm.IssuerId);
                    // The receiver comes from ReceiverId of the transfer, while the issuer comes
                    // from IssuerId.
                    wm.Dane.OdebralaOsoba = GetUser(document_wm.ReceiverId);
                    // Status and external number are read through the base IDocument reference. It
                    // is the same object as document_wm, so both give the same values.
                    if (document.DocumentStatusId != null) {
                        wm.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    wm.Dane.Podtytul = GetSubtitle(document_wm.Subtitle);
                    wm.Dane.Uwagi = GetComments(document_wm.Comments);
                    wm.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);
                    // Every validation error from Bledy goes into one exception message, one per
                    // line, and is thrown on below.
                    if (!wm.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in wm.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // These values are written back only when Zapisz succeeded.
                    document.Id = wm.Dane.Id;
                    document.Signature = wm.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                // For save errors A and B the logged text is the prefix followed by A\nB\n. Only
                // the message is kept, not the stack trace.
                LogError(string.Format("Błąd podczas zapisu wm:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.Dokumenty.Logistyka.IWydanieMiedzymagazynowe GetWm()
        {
            // No cast is needed here, because the value WarehouseRealeses.Create returns converts
            // to IWydanieMiedzymagazynowe directly.
            return _sferaContext.WarehouseRealeses.Create(_sferaContext.Configurations.ForWM());
        }
    }
}
