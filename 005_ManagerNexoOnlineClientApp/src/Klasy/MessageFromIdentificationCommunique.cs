/*
 * Reports a successful identification only when a Komunikat's Pole01 equals exactly "Success",
 * compared case-sensitively; any other value, null included, gives false.
 */
using ManagerNexoOnline.ClientApp.BazaDanych;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class MessageFromIdentificationCommunique
    {
        private string Success = "Success";


        public bool IsIdentificationSuccessfull(Komunikat communique)
        {
            bool isSuccess = false;
            if(communique.Pole01 == Success)
            {
                isSuccess = true;
            }
            return isSuccess;
        }
    }
}
