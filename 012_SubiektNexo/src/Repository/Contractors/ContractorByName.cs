/*
 * Narrows the ContractorsGetter query by the name stored at construction and hands it to
 * GetContractorByName when the base's Get runs; the base maps each match.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Contractors
{
    internal class ContractorByName : ContractorsGetter
    {
        string _name;

        public ContractorByName(string name, IUser subiektOperator) : base(subiektOperator)
        {
            _name = name;
        }

        protected override IEnumerable<Podmiot> LoadContractors()
        {
            return _sferaContext.Entities.GetContractorByName(_name);
        }
    }
}
