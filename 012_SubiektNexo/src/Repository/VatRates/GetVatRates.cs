/*
 * Reads all VAT rates through a Sfera context opened for the given operator, maps each with
 * VatRateMapper and returns them as a fully built list.
 */
using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;
using System;
using System.Collections.Generic;
using System.Linq;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.VatRates
{
    internal class GetVatRates
    {
        private SferaContext _sferaContext;

        public GetVatRates(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IVatRate> All()
        {
            List<IVatRate> vatRates = new List<IVatRate>();

            try
            {
                foreach (var vr in GetAllVatRates())
                {
                    IVatRate vatRate = MapVatRate(vr);

                    vatRates.Add(vatRate);
                }
            }
            catch (Exception exception)
            {
                // The query from GetAllVatRates is enumerated inside the try, so errors while
                // reading as well as while mapping land here and are rethrown with just their
                // message; no partial list is returned.
                throw new Exception($"Błąd podczas pobierania stawek VAT:\n{ exception.Message }");
            }

            return vatRates;
        }

        IVatRate MapVatRate(InsERT.Moria.ModelDanych.StawkaVat vatRate)
        {
            // A new mapper is created for each rate.
            return new VatRateMapper().Map(vatRate);
        }

        private IQueryable<InsERT.Moria.ModelDanych.StawkaVat> GetAllVatRates()
        {
            return _sferaContext.VatRates.GetAll();
        }
    }
}
