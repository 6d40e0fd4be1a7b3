/*
 * Reads all currencies for the given operator through a SferaContext and maps each Waluta to
 * ICurrency with a new CurrencyMapper. All fills a fresh list on each call, and an error from
 * reading or mapping is rethrown with a Polish prefix.
 */
using System;
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;
using Currency = TradingPrograms.Data.Currency;
using Exception = System.Exception;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.Currencies
{ 
	internal class GetCurrencies
	{
        private SferaContext _sferaContext;

		public GetCurrencies(IUser subiektOperator)
		{
            _sferaContext = new SferaContext(subiektOperator);
        }

		public IEnumerable<ICurrency> All()
		{
			List<ICurrency> currencies = new List<ICurrency>();

			try
			{
				foreach (var currency in GetAllCurrencies())
				{
					ICurrency currencyForNexo = MapCurrency(currency);

					currencies.Add(currencyForNexo);
				}
			}
			catch(Exception ex)
			{
				// Only the inner message survives, placed after the prefix and a newline; the
				// original exception type and stack are not kept.
				throw new Exception($"Błąd podczas pobierania walut:\n" +
					$"{ex.Message}");
			}

			return currencies;
		}

		private ICurrency MapCurrency(Waluta currency)
		{
			return new CurrencyMapper().Map(currency);
		}

        private IEnumerable<Waluta> GetAllCurrencies()
        {
            return _sferaContext.Currencies.GetAll();
        }
    }
}
