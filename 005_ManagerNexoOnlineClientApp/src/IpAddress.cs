/*
 * Returns, as text, the first address that DNS lists for the local host name. If the lookup throws
 * or returns no address, it falls back to the loopback string.
 */
namespace ManagerNexoOnline.ClientApp
{
    public class IpAddress
    {
        public string GetAsString()
        {
            string temp = "127.0.0.1"; ;
            try
            {
                string strHostName = string.Empty;
                strHostName = System.Net.Dns.GetHostName();
                System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
                temp = ipEntry.AddressList[0].ToString();
            }            
            catch { }
            return temp;
        }
    }
}
