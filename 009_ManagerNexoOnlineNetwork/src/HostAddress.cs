using System.Net;

namespace ManagerNexoOnline.Network
{
    public class HostAddress
    {
        /// <summary>
        /// Tries ServerIP as a literal address, then as a host name, then the first local address,
        /// then a fixed constant. Every failure falls through to the next attempt.
        /// </summary>
        public IPAddress Get()
        {
            try
            {
                return IPAddress.Parse(NetworkParameters.ServerIP);
            }

            catch {  }

            try
            {
                return Dns.GetHostByName(NetworkParameters.ServerIP).AddressList[0];
            }

            catch { }

            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName())[0];
            }

            catch { }

            return new IPAddress(16777343);
        }
    }
}
