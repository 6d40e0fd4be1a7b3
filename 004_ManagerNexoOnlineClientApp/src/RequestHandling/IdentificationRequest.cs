using ManagerNexoOnline.ClientApp.Identification;
using ManagerNexoOnline.ClientApp.Nexo.Mappers;
using ManagerNexoOnline.Common;
using System;
using System.Linq;
using TradingPrograms.Data;
using ManagerNexoOnline.ClientApp.Nexo;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Logs a collector in. It maps the identification data to a user, takes the id from the user
    /// found by login, and on success registers the device under this client id.
    /// </summary>
    class IdentificationRequest : IRequest
    {
        private bool _succesfullIdentification;
        private string _clientId;

        private KomunikatClass _communique;

        private readonly string _successText = "Success";
        private readonly string _errorText = "Error";

        public bool IsError { get; set; }
        public string Error { get; set; }

        public IdentificationRequest(KomunikatClass komunikat, string clientId)
        {
            _clientId = clientId;
            _communique = komunikat;
        }

        /// <summary>
        /// Implements IRequest directly, so it catches its own exceptions instead of relying on a
        /// base class.
        /// </summary>
        public void Execute()
        {
            try
            {
                SubiektIdentificationData subiektIdentificationData = new GetSubiektIdentificationData().Do(_communique);
                IUser user = new UserFromIdentificationDataMapper().Map(subiektIdentificationData);
                // The mapped user is also passed as the user argument for the lookup. Only the Id
                // of the first match is copied.
                user.Id = new Users().GetByLogin(user.Login, user).FirstOrDefault().Id;

                _succesfullIdentification = new UserIdentification().CheckIfSuccessfull(user);

                if (_succesfullIdentification)
                {
                    DeviceProperties deviceProperties = new DevicePropertiesFromCommunique().Get(_communique);
                    // Only the constructor is run; the object is not kept.
                    new HandleNewConnectedCollector(user, deviceProperties, _clientId);
                }
            }
            catch (Exception error)
            {
                // Any exception counts as a failed identification. Its message is kept in Error,
                // but the reply shows only the generic failure text.
                IsError = true;
                Error = error.Message;
            }
        }

        public KomunikatClass GetResponse()
        {
            return PrepareResponse(_succesfullIdentification);
        }

        private KomunikatClass PrepareResponse(bool isSuccess)
        {
            KomunikatClass response;
            // A rejected login and an exception give the same "Error" reply.
            if (isSuccess && !IsError)
            {
                response = new KomunikatClass(RodzajTabeli.Pusta)
                {
                    Pole01 = _successText,
                    Pole02 = "Identyfikacja użytkownika przebiegła pomyślnie"
                };
            }
            else
            {
                response = new KomunikatClass(RodzajTabeli.Pusta)
                {
                    Pole01 = _errorText,
                    Pole02 = "Błąd identyfikacji użytkownika"
                };
            }

            response.KomunikatKomenda = _communique.KomunikatKomenda;
            return response;
        }
    }
}
