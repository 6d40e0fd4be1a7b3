using System;
using System.Collections.Generic;

using InsERT.Moria.ModelDanych;

using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;

using Contractor = TradingPrograms.Data.Contractor;
using IContractor = TradingPrograms.Data.IContractor;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.Contractors
{
	internal abstract class ContractorsGetter
	{
        protected SferaContext _sferaContext;
        protected abstract IEnumerable<Podmiot> LoadContractors();

		public ContractorsGetter(IUser subiektOperator)
		{
            _sferaContext = new SferaContext(subiektOperator);
        }

		/// <summary>
		/// A mapping failure stops the loop and the error is passed on to the caller.
		/// </summary>
		public IEnumerable<IContractor> Get()
		{
            // The query is deferred and runs in the loop below, so its errors reach the caller too.
            IEnumerable<Podmiot> contractors = LoadContractors();
            var contractorsForNexo = new List<IContractor>();

            foreach (var contractor in contractors)
            {
                IContractor contractorForNexo = MapContractor(contractor);

                contractorsForNexo.Add(contractorForNexo);
            }
 
			return contractorsForNexo;
		}

		private IContractor MapContractor(Podmiot contractor)
		{
			return new ContractorMapper().Map(contractor);
		}
	}
}
