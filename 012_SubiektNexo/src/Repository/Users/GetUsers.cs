/*
 * Reads every Sfera user through a context opened for the given operator, maps each one to an
 * IUser with UserMapper and returns them as a fully built list.
 */
using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;
using System;
using System.Collections.Generic;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.Users
{
    internal class GetUsers
    {
        private SferaContext _sferaContext;

        public GetUsers(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IUser> All()
        {
            List<IUser> users = new List<IUser>();

            try
            {
                foreach (var us in GetAllUsers())
                {
                    IUser user = MapUser(us);

                    users.Add(user);
                }
            }
            catch (Exception exception)
            {
                // A failure while reading or mapping discards the users collected so far and
                // rethrows with only the original message, prefixed by a Polish description.
                throw new Exception($"Błąd podczas pobierania użytkowników:\n{ exception.Message }");
            }

            return users;
        }

        IUser MapUser(InsERT.Moria.ModelDanych.Uzytkownik contractor)
        {
            // A new mapper is created for each user.
            return new UserMapper().Map(contractor);
        }

        private IEnumerable<InsERT.Moria.ModelDanych.Uzytkownik> GetAllUsers()
        {
            return _sferaContext.Users.GetAll();
        }
    }
}
