/*
 * Creates one product in the Sfera assortment from an IProduct, using a Sfera context opened for
 * the given operator. Add fills a new assortment record field by field, resolving the unit, VAT
 * rate and group through the private lookup helpers, copies net prices for matching price levels,
 * then saves the record. A failed save, or any exception along the way, ends as a single exception
 * that carries only the failure's message.
 */
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using System.Linq;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.Products
{
    internal class AddingProduct
    {
        /// <summary>
        /// Built in the constructor and used by every lookup helper, so all reads and the save in
        /// Add go through one Sfera handle.
        /// </summary>
        private SferaContext _sferaContext;
        private IUser _subiektOperator;
        private IProduct _product;

        public AddingProduct(IProduct product, IUser subiektOperator)
        {
            _subiektOperator = subiektOperator;
            _product = product;

            _sferaContext = new SferaContext(subiektOperator);
        }

        public void Add()
        {
            try
            {
                using (var asortyment = _sferaContext.Assortments.Create())
                {
                    asortyment.Dane.Symbol = _product.Symbol;
                    asortyment.Dane.Nazwa = _product.Name;

                    // GetUnit yields null when no unit has this id, and the record then falls back
                    // to the default piece unit from MeasurmentsUnits.Piece.
                    JednostkaMiary unit = GetUnit(_product.BaseMeasurmentUnitId);
                    if (unit == null)
                    {
                        unit = GetDefaultUnit();
                    }
                    asortyment.JednostkiMiary.DodajPodstawowaJednostkeMiary(unit);

                    asortyment.Dane.CenaEwidencyjna = _product.CadastralPrice;
                    asortyment.Dane.Opis = _product.Description;
                    // The barcode object joins the base unit's barcode list first, then gets its
                    // code, and is also set as that unit's primary barcode.
                    KodKreskowy kodKreskowy = new KodKreskowy();
                    asortyment.Dane.PodstawowaJednostkaMiaryAsortymentu.KodyKreskowe.Add(kodKreskowy);
                    kodKreskowy.Kod = _product.Barcode;
                    asortyment.Dane.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy = kodKreskowy;
                    asortyment.Dane.StawkaVatSprzedaz = GetVatRate(_product.VatRateId);
                    asortyment.Dane.Grupa = GetGroup(_product.AssortmentGroupId);
                    // A null or empty PKWIU leaves the field as the new record had it.
                    if (!String.IsNullOrEmpty(_product.PKWIU))
                    {
                        asortyment.Dane.PKWiU = _product.PKWIU;
                    }
                    // dodanie cen
                    foreach (var pozycjaCennika in asortyment.Dane.PozycjeCennika)
                    {
                        // Every price-list position takes the cadastral price as its calculation
                        // price, and its net price is overwritten only by a product price with the
                        // same price level id, the last match winning; e.g. product prices {level
                        // 1: 10.00, level 1: 12.00} give level 1 a net of 12.00 and leave level 2
                        // as it was.
                        pozycjaCennika.CenaKalkulacyjna = asortyment.Dane.CenaEwidencyjna;
                        foreach (var price in _product.Prices)
                        {
                            if (pozycjaCennika.Cennik.PoziomCen.Id == price.PriceLevelId)
                            {
                                pozycjaCennika.CenaNetto = price.Netto;
                            }
                        }
                    }

                    // Zapisz signals failure by returning false; its errors are joined one per
                    // line (errors A and B give A, newline, B, newline) and thrown so the catch
                    // below handles them like any other failure.
                    if (asortyment.Zapisz() == false)
                    {
                        string message = string.Empty;
                        foreach (var error in asortyment.Bledy)
                        {
                            message += String.Format("{0}\n", error.ToString());
                        }
                        throw new Exception($"Towar nie dodany. Błędy:\n{ message }");
                    }
                }
            }
            catch (Exception exception)
            {
                // LogError throws a new exception built from this text, so the caller gets the
                // message but not the original exception's type or stack; the using block has
                // already disposed the record by then.
                LogError($"Błąd dodawania produktu:\n{ exception.Message }");
            }
        }

        /// <summary>
        /// Returns null when no group id is given, so the product is saved without a group.
        /// </summary>
        private GrupaAsortymentu GetGroup(int? assortmentGroupId)
        {
            GrupaAsortymentu grupaAsortymentu = null;

            if (assortmentGroupId != null)
            {
                grupaAsortymentu = _sferaContext.AssortmentsGroups.GetById(assortmentGroupId.Value);
            }

            return grupaAsortymentu;
        }

        private StawkaVat GetVatRate(Guid vatRateId)
        {
            return _sferaContext.VatRates.GetById(vatRateId);
        }

        private JednostkaMiary GetUnit(int unitId)
        {
            return _sferaContext.MeasurmentsUnits.GetById(unitId).FirstOrDefault();
        }

        private JednostkaMiary GetDefaultUnit()
        {
            return _sferaContext.MeasurmentsUnits.Piece();
        }

        /// <summary>
        /// Raises the message as a new exception; nothing here records it.
        /// </summary>
        private void LogError(string message)
        {
            throw new Exception(message);
        }
    }
}
