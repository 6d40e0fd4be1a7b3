/*
 * Copies Id, Nazwa and Stawka of a StawkaVat into a new VatRate as Id, Name and Value; a null
 * input throws.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class VatRateMapper
    {
        public IVatRate Map(StawkaVat _vatRate)
        {
            return new VatRate
            {
                Id = _vatRate.Id,
                Name = _vatRate.Nazwa,
                Value = _vatRate.Stawka
            };
        }
    }
}
