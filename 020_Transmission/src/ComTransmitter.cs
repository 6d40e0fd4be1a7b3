using System.IO.Ports;

namespace Transmission
{
    /// <summary>
    /// Sends the bytes through the serial port COM&lt;n&gt; at the given baud rate, opened and closed
    /// for each send. A missing port throws to the caller.
    /// </summary>
    public class ComTransmitter : ITransmitter
    {
        private readonly int _portCOM;
        private readonly int _baudrate;

        public ComTransmitter(int portCOM, int baudrate)
        {
            _portCOM = portCOM;
            _baudrate = baudrate;
        }

        public void Send(byte[] data)
        {
            using (SerialPort port = new SerialPort("COM" + _portCOM, _baudrate, Parity.None, 8, StopBits.One))
            {
                port.Open();
                port.Write(data, 0, data.Length);
                port.Close();
            }
        }
    }
}
