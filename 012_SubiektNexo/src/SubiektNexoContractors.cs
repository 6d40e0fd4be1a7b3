/*
 * Serves IContractors by creating one repository query object per call, passing in the user and
 * any search value, and returning its Get result.
 */
using System.Collections.Generic;
using SubiektNexo.Repository.Contractors;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoContractors : IContractors
    {
        public IEnumerable<IContractor> GetAll(IUser subiektOperator)
        {
            return new AllContractors(subiektOperator).Get();
        }

        /// <summary>
        /// Lookup by id returns a sequence, not a single contractor.
        /// </summary>
        public IEnumerable<IContractor> GetById(int contractorId, IUser user)
        {
            return new ContractorById(contractorId, user).Get();
        }

        public IEnumerable<IContractor> GetByName(string name, IUser user)
        {
            return new ContractorByName(name, user).Get();
        }
    }
}
