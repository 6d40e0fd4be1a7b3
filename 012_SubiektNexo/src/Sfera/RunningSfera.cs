/*
 * Returns a logged-in Sfera handle for a user. It reuses the handle cached in the process-wide
 * SferaInstances when the stored login and a password check both succeed. Otherwise it opens a new
 * connection through SferaSubiektNexo and logs the operator in. After a successful login it stores
 * or refreshes the cache entry, keyed by the user's id parsed as a Guid. If login fails, the new
 * handle is still returned but nothing is cached.
 */
using System;
using InsERT.Moria.Sfera;
using TradingPrograms.Data;

namespace SubiektNexo.Sfera
{
    class RunningSfera
    {
        public Uchwyt GetInstance(IUser user)
        {
            Uchwyt sfera = null;
            // Any id that does not parse as a Guid becomes Guid.Empty, so every such user is
            // looked up under that one key.
            Guid subiektOperatorId = GetSubiektOperatorId(user.Id);
            // The && short-circuits, so credentials are checked only when a cached entry exists.
            if (CheckIfUserHasAlreadyInstance(subiektOperatorId)
                && CheckCredentials(SferaInstances.GetInstance().GetById(subiektOperatorId), user))
            {
                sfera = SferaInstances.GetInstance().GetById(subiektOperatorId).Sfera;
            }
            else
            {
                sfera = new SferaSubiektNexo().Get(user);
                bool isLogged = LogOperator(user, ref sfera);
                // An existing entry is updated in place instead of being added again, which keeps
                // one entry per id.
                if (isLogged && CheckIfUserHasAlreadyInstance(subiektOperatorId))
                {
                    SferaInstance cachedInstance = SferaInstances.GetInstance().GetById(subiektOperatorId);
                    cachedInstance.Sfera = sfera;
                    cachedInstance.Login = user.Login;
                }
                else if (isLogged)
                {
                    SferaInstance sferaInstance = new SferaInstance();
                    sferaInstance.Id = subiektOperatorId;
                    sferaInstance.Sfera = sfera;
                    sferaInstance.Login = user.Login;
                    SferaInstances.GetInstance().Add(sferaInstance);
                }
            }

            return sfera;
        }

        private Guid GetSubiektOperatorId(string userId)
        {
            Guid subiektOperatorId = Guid.Empty;
            try
            {
                subiektOperatorId = Guid.Parse(userId);
            }
            catch
            {
                subiektOperatorId = Guid.Empty;
            }
            return subiektOperatorId;
        }

        private bool CheckIfUserHasAlreadyInstance(Guid userId)
        {
            return SferaInstances.GetInstance().CheckIfExist(userId);
        }

        private bool CheckCredentials(SferaInstance sferaInstance, IUser user)
        {
            // Login and password must both be non-null, the login must match the cached one
            // exactly (ordinal, case-sensitive), and the password must verify against the cached
            // handle.
            return user.Login != null && user.Password != null
                && string.Equals(sferaInstance.Login, user.Login, StringComparison.Ordinal)
                && sferaInstance.Sfera.SprawdzHaslo(user.Login, user.Password);
        }

        private bool LogOperator(IUser user, ref Uchwyt sfera)
        {
            bool isLogged = false;
            // The password is verified before ZalogujOperatora is called. A null login or password
            // skips both steps and returns false.
            if (user.Login != null && user.Password != null && sfera.SprawdzHaslo(user.Login, user.Password))
            {
                isLogged = sfera.ZalogujOperatora(user.Login, user.Password);
            }
            return isLogged;
        }
    }
}
