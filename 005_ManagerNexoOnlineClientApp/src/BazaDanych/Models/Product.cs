/*
 * Holds one product's catalogue data: names, codes, prices, VAT rate, assortment group, stock
 * level, unit and currency. The constructor sets identifiers to -1, every string to empty and the
 * two nested objects to fresh instances, so display and binding code can read any member of a new
 * Product without null checks. Positions create one of these as their placeholder product.
 */
namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class Product
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private string _name;
        private string _description;
        private decimal _cadastralPrice;
        private decimal _priceNetto;
        private decimal _priceBrutto;
        private string _barcode;
        private string _symbol;
        private string _PKWiU;
        private AssortmentGroup _assortmentGroup;
        private VatRate _vatRate;
        private decimal _warehouseState;
        private string _measurmentUnit;
        private string _currency;
        private decimal _priceInWeightOrCapacityUnit;
        //c-tors
        public Product()
        {
            // The -1 identifiers follow the model-wide convention for a product that has not been
            // saved.
            Id = -1;
            IdTradingProgram = -1;
            Name = string.Empty;
            Description = string.Empty;
            Barcode = string.Empty;
            Symbol = string.Empty;
            PKWiU = string.Empty;
            MeasurmentUnit = string.Empty;
            // The decimal members (CadastralPrice, PriceNetto, PriceBrutto, WarehouseState,
            // PriceInWeightOrCapacityUnit) are not set here and so start at 0.
            Currency = string.Empty;

            // Placeholder instances rather than null, so code such as product.VatRate.X can be
            // reached on a new Product.
            AssortmentGroup = new AssortmentGroup();
            VatRate = new VatRate();
        }
        // properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int IdTradingProgram
        {
            get { return _idTradingProgram; }
            set { _idTradingProgram = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public decimal CadastralPrice
        {
            get { return _cadastralPrice; }
            set { _cadastralPrice = value; }
        }
        public decimal PriceNetto
        {
            get { return _priceNetto; }
            set { _priceNetto = value; }
        }
        public decimal PriceBrutto
        {
            get { return _priceBrutto; }
            set { _priceBrutto = value; }
        }
        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string PKWiU
        {
            get { return _PKWiU; }
            set { _PKWiU = value; }
        }
        public AssortmentGroup AssortmentGroup
        {
            get { return _assortmentGroup; }
            set { _assortmentGroup = value; }
        }
        public VatRate VatRate
        {
            get { return _vatRate; }
            set { _vatRate = value; }
        }
        public decimal WarehouseState
        {
            get { return _warehouseState; }
            set { _warehouseState = value; }
        }
        public string MeasurmentUnit
        {
            get { return _measurmentUnit; }
            set { _measurmentUnit = value; }
        }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }
        public decimal PriceInWeightOrCapacityUnit
        {
            get { return _priceInWeightOrCapacityUnit; }
            set { _priceInWeightOrCapacityUnit = value; }
        }
    }
}
