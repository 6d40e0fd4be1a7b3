namespace Transmission
{
    /// <summary>
    /// How the printer is reached: a serial port (also a Bluetooth serial port) or TCP.
    /// </summary>
    public enum ConnectionInterface
    {
        COM,
        TCP
    }

    public interface ITransmissionParameters
    {
        string AddressIP { get; set; }
        int PortTCP { get; set; }
        int PortCOM { get; set; }
        int Baudrate { get; set; }
        ConnectionInterface ConnectionInterface { get; set; }
    }

    public interface ITransmitter
    {
        void Send(byte[] data);
    }

    /// <summary>
    /// Gives the sender that the parameters' interface names.
    /// </summary>
    public class Transmission
    {
        private readonly ITransmissionParameters _parameters;

        public Transmission(ITransmissionParameters parameters)
        {
            _parameters = parameters;
        }

        public ITransmitter GetTransmitter()
        {
            if (_parameters.ConnectionInterface == ConnectionInterface.TCP)
            {
                return new TcpTransmitter(_parameters.AddressIP, _parameters.PortTCP);
            }
            return new ComTransmitter(_parameters.PortCOM, _parameters.Baudrate);
        }
    }
}
