/*
 * Label printer connection settings copied from Parametry when an instance is created: IP address,
 * TCP port, COM port, baud rate and connection interface.
 */
using System;
using Transmission;

namespace ManagerNexoOnline.ClientApp.Printer
{
    class TransmissionParameters : Transmission.ITransmissionParameters
    {
        #region Parametry transmisji do drukarki etykiet

        private string adresIP;
        public string AddressIP
        {
            get { return adresIP; }
            set { adresIP = value; }
        }
        private int portTCP;
        public int PortTCP
        {
            get { return portTCP; }
            set { portTCP = value; }
        }
        private int portCOM;
        public int PortCOM
        {
            get { return portCOM; }
            set { portCOM = value; }
        }
        private int baudrate;
        public int Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }
        private ConnectionInterface connectionInterface;
        public ConnectionInterface ConnectionInterface
        {
            get { return connectionInterface; }
            set { connectionInterface = value; }
        }

        #endregion

        /// <summary>
        /// Values are read once here; later changes to Parametry do not reach an existing instance.
        /// </summary>
        public TransmissionParameters()
        {
            AddressIP = Parametry.LabelPrinterAddressIP;
            PortTCP = Parametry.LabelPrinterPortTCP;
            PortCOM = Parametry.LabelPrinterPortCOM;
            Baudrate = Parametry.LabelPrinterBaudrate;
            // The interface name is parsed ignoring case, so a lowercase stored name still matches
            // a capitalised member. A name matching no member makes Enum.Parse throw
            // ArgumentException, and a null one ArgumentNullException.
            ConnectionInterface = (ConnectionInterface)Enum.Parse(typeof(ConnectionInterface), Parametry.LabelPrinterInterface, true);
        }
    }
}
