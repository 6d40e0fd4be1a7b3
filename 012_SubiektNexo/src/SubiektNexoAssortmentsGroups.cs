/*
 * Serves IAssortmentsGroups by building a GetAssortmentsGroups repository for the given operator
 * on each call and returning its All result.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.AssortmentsGroups;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoAssortmentsGroups : IAssortmentsGroups
    {
        public IEnumerable<IAssortmentGroup> GetAll(IUser subiektOperator)
        {
            return new GetAssortmentsGroups(subiektOperator).All();
        }
    }
}
