/*
 * Reports whether a user can sign in. It obtains a Sfera handle through RunningSfera, checks the
 * password on it, and turns any exception into false.
 */
using SubiektNexo.Sfera;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoIdentification : IIdentification
    {
        public bool Identify(IUser user)
        {
            bool isSucceeded = true;
            try
            {
                // GetInstance may open a connection and cache it as a side effect, even before the
                // password check here runs.
                isSucceeded = new RunningSfera().GetInstance(user).SprawdzHaslo(user.Login, user.Password);
            }
            catch
            {
                isSucceeded = false;
            }

            return isSucceeded;
        }
    }
}
