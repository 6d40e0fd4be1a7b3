/*
 * Before a collector is registered, drops at most one already registered collector with the same
 * IP address from the shared registry.
 */
using ManagerNexoOnline.Common;

namespace ManagerNexoOnline.DevicesManagement
{

    internal class DeleteDeviceWithTheSameIpIfExist
    {
        public void Execute(ConnectedCollector device)
        {
            CheckIfExistsDeviceWithTheSameIPandDeleteIfYes(device);
        }

        private void CheckIfExistsDeviceWithTheSameIPandDeleteIfYes(ConnectedCollector newConnectedCollector)
        {

            foreach (ConnectedCollector connectedCollector in ConnectedCollectors.GetInstance().GetAll())
            {

                if (newConnectedCollector.IpAddress == connectedCollector.IpAddress)
                {
                    ConnectedCollectors.GetInstance().Remove(connectedCollector);
                    // Returning right after Remove stops the foreach over a list that just
                    // changed, which would otherwise throw; only the first match goes.
                    return;
                }

            }

        }
    }
}
