using System.Net.Sockets;

namespace Transmission
{
    /// <summary>
    /// Sends the bytes over one TCP connection to the printer, opened and closed for each send.
    /// Connection errors are thrown to the caller.
    /// </summary>
    public class TcpTransmitter : ITransmitter
    {
        private readonly string _addressIP;
        private readonly int _port;

        public TcpTransmitter(string addressIP, int port)
        {
            _addressIP = addressIP;
            _port = port;
        }

        public void Send(byte[] data)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(_addressIP, _port);
                using (NetworkStream stream = client.GetStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                }
            }
        }
    }
}
