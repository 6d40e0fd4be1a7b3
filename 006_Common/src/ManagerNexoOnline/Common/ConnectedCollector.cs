/*
 * Holds data for one connection: an id, an IP address as text, device details and an IUser.
 */
using TradingPrograms.Data;

namespace ManagerNexoOnline.Common
{
    public class ConnectedCollector
    {
        public string Id { get; set; }
        public string IpAddress { get; set; }
        public DeviceProperties DeviceProperties { get; set; }
        public IUser User { get; set; }
    }
}
