using System;

using System.Net;

namespace ManagerNexoOnline.ClientApp
{
    public class ObtainIPAddress
    {
        /// <summary>
        /// Returns the first address the DNS lookup gives, which may be IPv6. Any failure,
        /// including an empty list, gives 127.0.0.1.
        /// </summary>
        public string Get()
        {
            string ipAddress = "127.0.0.1";

            try
            {
                string hostName = Dns.GetHostName();
                IPHostEntry iphostentry = Dns.GetHostEntry(hostName);
                ipAddress = iphostentry.AddressList[0].ToString();
            }
            catch (Exception ex)
            {
            }

            return ipAddress;
        }
    }
}
