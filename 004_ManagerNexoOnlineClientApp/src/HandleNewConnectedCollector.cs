/*
 * Registers a newly identified collector simply by being constructed; no method needs to be called
 * afterwards. The client id becomes the device id, so it must match a live network client's id or
 * ApplicationController.AddDevice drops the device.
 */
using ManagerNexoOnline.Common;

using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp
{
    public class HandleNewConnectedCollector
    {
        /// <summary>
        /// Calling GetInstance here also creates the controller if it does not exist yet.
        /// </summary>
        public HandleNewConnectedCollector(IUser user, DeviceProperties deviceProperties, string clientId)
        {
            ConnectedCollector connectedCollector = CreateNewCollectorInstance(user, deviceProperties, clientId);

            ApplicationController.GetInstance().AddDevice(connectedCollector);
        }

        private ConnectedCollector CreateNewCollectorInstance(IUser user, DeviceProperties deviceProperties, string clientId)
        {
            ConnectedCollector connectedCollector = new ConnectedCollector()
            {
                Id = clientId,
                DeviceProperties = deviceProperties,
                User = user
            };

            return connectedCollector;
        }
    }
}
