/*
 * Supplies the ContractorsGetter base with every contractor from the operator's Sfera context,
 * unfiltered; the base does the mapping.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Contractors
{
    internal class AllContractors : ContractorsGetter
    {
        public AllContractors(IUser subiektOperator) : base(subiektOperator)
        {
        }

        protected override IEnumerable<Podmiot> LoadContractors()
        {
            return _sferaContext.Entities.GetContractors();
        }
    }
}
