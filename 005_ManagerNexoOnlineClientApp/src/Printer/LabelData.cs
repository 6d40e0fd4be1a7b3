/*
 * Settable data holder implementing ILabelData from ProductLabel, carrying a product's name,
 * codes, unit, currency and prices for a label.
 */
using ProductLabel;

namespace ManagerNexoOnline.ClientApp.Printer
{
    class LabelData : ILabelData
    {
        public string ProductName { get; set; }

        public string Currency { get; set; }

        public string Barcode { get; set; }

        public string MeasurmentUnit { get; set; }

        public string ProductSymbol { get; set; }

        public string Weight_Capacity { get; set; }

        public decimal PriceBrutto { get; set; }

        public decimal PriceNetto { get; set; }

        public decimal ConversionPrice { get; set; }
    }
}
