/*
 * Narrows the ContractorsGetter query to one id, stored at construction and passed to
 * GetContractorById only when the base's Get runs.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Contractors
{
    internal class ContractorById : ContractorsGetter
    {
        int _id;

        public ContractorById(int id, IUser subiektOperator) : base(subiektOperator)
        {
            _id = id;
        }

        protected override IEnumerable<Podmiot> LoadContractors()
        {
            return _sferaContext.Entities.GetContractorById(_id);
        }
    }
}
