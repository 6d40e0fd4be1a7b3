/*
 * Builds and saves an internal expenditure document through the Sfera context from an incoming
 * IDocument. Create opens a new IRozchodWewnetrzny from GetRW and fills its warehouse, contractor,
 * positions and header fields through helpers inherited from DocumentsCreator. It then saves the
 * document with Zapisz and writes the new Id and full signature back onto the same IDocument. Any
 * exception raised along the way, a rejected save included, is caught and passed to LogError with
 * an rw prefix.
 */
using System;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty.Logistyka;
using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Documents._RW
{
    /// <summary>
    /// Creates a Internal expenditure.
    /// </summary>
    internal class CreatorRW : DocumentsCreator
    {
        public CreatorRW(SferaContext sferaContext)
            : base(sferaContext) { }

        /// <summary>
        /// Creates a document rw.
        /// </summary>
        /// <param name="document">The document.</param>
        public override void Create(IDocument document)
        {
            try {
                // The using block disposes the Sfera document object whether Create finishes
                // normally or an exception leaves the block.
                using (InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny rw = GetRW()) {
                    rw.Dane.Magazyn = GetWarehouse(document.WarehouseId);
                    rw.Dane.Podmiot = GetContractor(document.ContractorId);

                    foreach (IPosition position in document.Positions) {
                        // ProductId is nullable, so a position without it makes .Value throw
                        // InvalidOperationException. The catch below receives it, and nothing is
                        // saved.
                        InsERT.Moria.ModelDanych.Asortyment assortment = GetAssortment(position.ProductId.Value);
                        InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu jm = SelectUnit(position.MeasurmentUnitId, assortment);
                        InsERT.Moria.ModelDanych.PozycjaDokumentu doc_pos = rw.Pozycje.Dodaj(assortment, position.Quantity, jm);
                        // Dodaj fills in a default price, and that price is overwritten only when
                        // it differs from the incoming net price. Example: with a default of 10.00
                        // and an incoming 8.00 with IsDiscount set, 8.00 becomes the price after
                        // discount and 10.00 stays as the price before discount. Without
                        // IsDiscount, 8.00 replaces the price before discount.
                        if (doc_pos.Cena.NettoPrzedRabatem != position.PriceNetto) {
                            if (position.IsDiscount) {
                                doc_pos.Cena.NettoPoRabacie = position.PriceNetto;
                            }
                            else {
                                doc_pos.Cena.NettoPrzedRabatem = position.PriceNetto;
                            }
                        }
                    }

                    rw.Dane.WystawilaOsoba = GetUser(document.IssuerId);
                    // Both the issuing and the receiving person are taken from IssuerId.
                    rw.Dane.OdebralaOsoba = GetUser(document.IssuerId);
                    // A null status leaves the document's status untouched.
                    if (document.DocumentStatusId != null) {
                        rw.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    rw.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    rw.Dane.Uwagi = GetComments(document.Comments);
                    rw.Dane.NumerZewnetrzny = GetExternalNumber(document.ExternalNumber);
                    // A failed save is raised with every error from Bledy, one per line, and then
                    // thrown on by LogError, so Id and Signature stay unset.
                    if (!rw.Zapisz()) {
                        string errors = string.Empty;
                        foreach (InsERT.Mox.Validation.ITypedDataErrorInfo error in rw.Bledy) {
                            errors += string.Format("{0}\n", error.ToString());
                        }
                        throw new Exception(string.Format("{0}", errors));
                    }
                    // Id and signature are copied back only after a successful save.
                    document.Id = rw.Dane.Id;
                    document.Signature = rw.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception exc) {
                // Only the exception message is passed on, after the prefix. For save errors A and
                // B the text is the prefix followed by A\nB\n.
                LogError(string.Format("Błąd podczas zapisu rw:\n{0}", exc.Message));
            }
        }

        private InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny GetRW()
        {
            // The result of Create is cast to IRozchodWewnetrzny. A different type would throw
            // InvalidCastException, which happens inside Create's try.
            return (InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny)_sferaContext.InternalExpenditure.Create(_sferaContext.Configurations.ForRW());
        }
    }
}
