/*
 * Copies Id, Nazwa and Symbol of a Waluta into a new Currency; a null argument throws on the first
 * property read.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class CurrencyMapper
    {
        public ICurrency Map(Waluta _currency)
        {
            return new Currency
            {
                Id = _currency.Id,
                Name = _currency.Nazwa,
                Symbol = _currency.Symbol
            };
        }
    }
}
