namespace ProductLabel
{
    /// <summary>
    /// The fields a shelf label can show; a markers file names them by these property names.
    /// </summary>
    public interface ILabelData
    {
        string ProductName { get; set; }
        string Currency { get; set; }
        string Barcode { get; set; }
        string MeasurmentUnit { get; set; }
        string ProductSymbol { get; set; }
        string Weight_Capacity { get; set; }
        decimal PriceBrutto { get; set; }
        decimal PriceNetto { get; set; }
        decimal ConversionPrice { get; set; }
    }
}
