using ManagerNexoOnline.ClientApp.Identification;

namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Pobiera informacje o kliencie i przypisuje je do komunikatu 
    /// </summary>
    public class GetIdentificationCommuniqueToSend
    {
        /// <summary>
        /// Builds the identification message from locally gathered device and login data; the field
        /// order Pole01..Pole09 must match what the receiving side reads.
        /// </summary>
        public ManagerNexoOnline.ClientApp.Klasy.Komunikat Do()
        {
            ManagerNexoOnline.ClientApp.Identification.IdentificationData idData = new GetIdentificationData().Do();
            // The message carries no table, only the scalar fields and the command.
            return new Klasy.Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.MakeIdentification,
                Pole01 = idData.IpAddress,                                  // Ip adres
                Pole02 = idData.DeviceSerialNumber,                         // numer seryjny urzadzenia
                Pole03 = idData.DeviceType,                                 // typ dzialania
                Pole04 = idData.Database,                                   // baza danych
                Pole05 = idData.SqlServer,                                  // serwer
                Pole06 = idData.SqlUserName,                                // login SQL
                Pole07 = idData.SqlUserPassword,                            // haslo SQL
                Pole08 = idData.SubiektUserLogin,                           // login Subiekta
                Pole09 = idData.SubiektUserPassword,                        // haslo Subiekta
                ValueBool = idData.IntegratedSecurity                           // jezeli wybrano tryb bezpieczenstwa Windows
            };
        }
    }
}
