/*
 * Serves IUsers by building a GetUsers repository for the operator on each call and returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.Users;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoUsers : IUsers
    {
        public IEnumerable<IUser> GetAll(IUser subiektOperator)
        {
            return new GetUsers(subiektOperator).All();
        }
    }
}
