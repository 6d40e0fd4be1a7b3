/*
 * Keeps one TCP connection from the client to the server; GetInstance creates it lazily, and the
 * constructor registers it as an observer of TimeoutChecker. ConnectToServer resolves
 * Parametry.Server, connects on Parametry.Port, waits for a greeting and runs identification.
 * Success raises ConnectedEvent, while failures go to registered observers as Message values.
 * Messages travel as a Komunikat's Tabela written as XML with schema, preceded by a ten-digit
 * ASCII length that counts the prefix too. Each blocking Receive runs under TimeoutChecker, whose
 * Timeout message makes Update shut the socket down so that a stalled read ends.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Data;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public sealed class ServerConnection : IWatchingObject, IObservedObject
    {
        /// <summary>
        /// Both events are invoked without a null check, so handlers must be attached before
        /// connecting or disconnecting.
        /// </summary>
        public event eventDisconnected DisconnectedEvent;
        public event eventConnected ConnectedEvent;
        private const int READ_BUFFER_SIZE = 8192;
        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();
        private static ServerConnection serverConnectionInstance;
        private bool _shouldDo;
        private TcpClient TcpKlient;
        /// <summary>
        /// Refreshed from the socket's state at the start of Send and ReadDataKomunikat and set
        /// true once the greeting arrives, before identification; the disconnect methods clear it
        /// only after DisconnectedEvent handlers have run.
        /// </summary>
        public Boolean Connected;

        private ServerConnection()
        {
            TcpKlient = new TcpClient();
            Connected = false;
            TimeoutChecker.GetInstance().AddObserver(this);
        }
        public static ServerConnection GetInstance()
        {
            if (serverConnectionInstance == null)
            {
                serverConnectionInstance = new ServerConnection();
            }
            return serverConnectionInstance;
        }
        public void ConnectToServer()
        {
            TcpKlient = new TcpClient();

            String ip = Parametry.Server;
            Int32 port = Parametry.Port;
            // An empty server setting ends the attempt without any observer message.
            if (ip == String.Empty)
                return;
            
            try
            {
                Dns.GetHostEntry(ip);
            }
            catch(Exception)
            {
                InformObserver(Message.ErrorOccuredWhileConnectingToServer, null);
                return;
            }

            try
            {
                // PPP_PEER, the default server setting, is swapped for the first address it
                // resolves to; if that fails, ip becomes empty and the attempt ends silently.
                if(ip.ToUpper()=="PPP_PEER")
                {

                    try
                    {
                        ip = Dns.GetHostEntry("PPP_PEER").AddressList[0].ToString();
                    }
                    catch
                    {
                        ip = string.Empty;
                    }
                }

                if(ip==String.Empty)
                    return;
                try
                {
                    // Any other host name fails to parse here and ends the attempt silently, so
                    // Parametry.Server must hold a literal IP address or PPP_PEER.
                    IPAddress.Parse(ip);
                }
                catch
                {
                    return;
                }
                
                TcpKlient.Connect(new IPEndPoint(IPAddress.Parse(ip), port));

                byte[] odpowiedz = new byte[64];

                // If the timeout fires, Update shuts the socket down, which ends this Receive
                // either with 0 bytes or through the catch below.
                RunTimeoutChecker();
                if (TcpKlient.Client.Receive(odpowiedz) == 0)
                {
                    StopTimeoutChecker();
                    TcpKlient.Close();
                    return;
                }
                StopTimeoutChecker();
                string s = System.Text.Encoding.ASCII.GetString(odpowiedz, 0, odpowiedz.Length);

                Connected = true;
                MakeIdentification();
            }
            catch (Exception ex)
            {
                StopTimeoutChecker();
                string s1 = ex.Message;
                string message = ex.ToString();

                if(TcpKlient!=null&&TcpKlient.Client!=null)
                if (TcpKlient.Client.Connected)
                {
                    TcpKlient.Close();
                }
                InformObserver(Message.ErrorOccuredWhileConnectingToServer, null);
                return;
            }

        }
        /// <summary>
        /// Sends the identification request and reads one reply. A reply carrying another command,
        /// or one that MessageFromIdentificationCommunique rejects, gives observers
        /// IdentificationError and disconnects; otherwise ConnectedEvent fires.
        /// </summary>
        private void MakeIdentification()
        {
            GetIdentificationCommuniqueToSend getIdentificationCommunique = new GetIdentificationCommuniqueToSend();
            Send(getIdentificationCommunique.Do());

            Komunikat messageFromServer = ReadDataKomunikat();
            if (messageFromServer.KomunikatKomenda != KomendaKomunikatu.MakeIdentification || IsIdentificationSuccesfull(messageFromServer) == false)
            {
                InformObserver(Message.IdentificationError, null);
                SendCommandAndDisconnectFromServer();
            }
            else
                ConnectedEvent();
        }
        private Boolean IsIdentificationSuccesfull(Komunikat response)
        {
            MessageFromIdentificationCommunique identificationResponse = new MessageFromIdentificationCommunique();
            return identificationResponse.IsIdentificationSuccessfull(response);

        }
        /// <summary>
        /// Tells the server through the disconnect request before closing. Only SocketException is
        /// caught, so an exception of another kind, such as one from a missing event handler,
        /// reaches the caller.
        /// </summary>
        public void SendCommandAndDisconnectFromServer()
        {
            if (TcpKlient == null)
                return;
            try
            {
                Send(new SubiektCPU().ZapytanieDisconnect());
                TcpKlient.Client.Close();
                TcpKlient.Close();
                DisconnectedEvent();
                Connected = false;
            }
            catch (SocketException)
            {
            }
        }
        public bool IsConnected()
        {
            bool result = false;
            try
            {
                result = TcpKlient.Client.Connected;
            }
            catch
            {
                result=false;
            }

            return result;
        }
        /// <summary>
        /// Closes without telling the server; Send calls it after a failed write.
        /// </summary>
        public void DisconnectFromServer()
        {
            if (TcpKlient == null)
                return;
            try
            {
                TcpKlient.Client.Close();
                TcpKlient.Close();
                DisconnectedEvent();
                Connected = false;
            }
            catch (SocketException)
            {
            }
        }
        /// <summary>
        /// Drops the message silently when the socket is not connected; Transmited is set only
        /// after a successful flush, and any write error disconnects instead of throwing.
        /// </summary>
        public void Send(Komunikat komunikat)
        {
            try
            {
                Connected = TcpKlient.Client.Connected;

            }
            catch
            { }
            if (Connected == false)
                return;


            MemoryStream message = new MemoryStream();
            MemoryStream messageToReturn = new MemoryStream();
            try
            {
                komunikat.Tabela.WriteXml(message, XmlWriteMode.WriteSchema);

                // The length counts its own ten digits: a 1,234-byte XML body gives 1244, written
                // as the ASCII text 0000001244 before the body.
                long length = message.Length + 10;
                string messageLength = length.ToString("0000000000");
                messageToReturn.Write(System.Text.Encoding.ASCII.GetBytes(messageLength), 0, 10);

                messageToReturn.Write(message.GetBuffer(), 0, (int)(message.Length));

                messageToReturn.Position = 0;
                messageToReturn.WriteTo(TcpKlient.GetStream());
                TcpKlient.GetStream().Flush();
                komunikat.Transmited = true;
            }
            catch (Exception)
            {
                if (TcpKlient != null)
                {
                    try
                    {
                        DisconnectFromServer();
                    }
                    catch
                    { }
                }
            }
            messageToReturn.Close();
            message.Close();
        }
        /// <summary>
        /// Returns the empty Komunikat created here (TypTabeli.Pusta) when not connected, when the
        /// length prefix does not parse, or when no body bytes arrive.
        /// </summary>
        public Komunikat ReadDataKomunikat()
        {
            try
            {
            Connected=TcpKlient.Client.Connected;

        }
            catch
            {

            }

            Komunikat komunikatToReturn = new Komunikat(TypTabeli.Pusta);

            if (Connected == false)
                return komunikatToReturn;
            int bytesRead = 0;
            byte[] read_buffer = new byte[READ_BUFFER_SIZE];
            Int32 dataLen = 0;
            Boolean width = true;
            Int32 lastRead = 0;
            MemoryStream message = new MemoryStream();

            RunTimeoutChecker();
            _shouldDo = true;

            try
            {
                do
                {
		            bytesRead = TcpKlient.Client.Receive(read_buffer);
					if(bytesRead > 0)
						ResetTimeoutChecker();
		            
                    // The first chunk carries the ten-digit prefix; lastRead is the total length
                    // including it, and dataLen counts every byte received, prefix included.
                    // Example: prefix 0000010010 announces a 10,000-byte body; reads of 8192 and
                    // then 1818 bytes bring dataLen to 10010 and end the loop.
                    if (width)
                    {
                        try
                        {
                            // Parsing fails if fewer than ten digits arrive, or after a zero-byte
                            // read that leaves the buffer unfilled; only the zero-byte case also
                            // disconnects. The finally block still stops the timer after this
                            // return.
                            lastRead = Int32.Parse(System.Text.Encoding.ASCII.GetString(read_buffer, 0, 10));
                        }
                        catch
                        {
                            if (bytesRead == 0)
                                DisconnectFromServer();
                            komunikatToReturn = new Komunikat(TypTabeli.Pusta);
                            return komunikatToReturn;
                        }
                        message.Write(read_buffer, 10, bytesRead - 10);

                        width = false;
                    }
                    else
                    {
                        message.Write(read_buffer, 0, bytesRead);
                    }

                    dataLen += bytesRead;
                }
                while (dataLen < lastRead && _shouldDo == true);

                StopTimeoutChecker();

                if (message.Length == 0)
                    return komunikatToReturn;

                komunikatToReturn = new Komunikat(TypTabeli.Pusta);
                message.Position = 0;
                komunikatToReturn.Tabela.ReadXml(message);
                komunikatToReturn.Transmited = true;
            }
            catch (Exception)
            {
                // Any read or XML error drops the partial data and returns komunikatToReturn as it
                // stands, without Transmited being set here.
                message = new MemoryStream();
            }
            finally
            {
                StopTimeoutChecker();
            }
            message.Close();
            return komunikatToReturn;
        }
        private void ResetTimeoutChecker()
        {
            TimeoutChecker.GetInstance().ResetTimeout();
        }
        private void StopTimeoutChecker()
        {
            TimeoutChecker.GetInstance().StopTimer();
        }
        private void RunTimeoutChecker()
        {
            TimeoutChecker.GetInstance().Run();
        }
        /// <summary>
        /// Only Timeout is acted on; every other message is ignored.
        /// </summary>
        public void Update(Message message, object data)
        {
            switch(message)
            {
                case Message.Timeout:
                    _shouldDo = false;
                    // A blocked Receive does not see the flag: shutting the socket down ends it.
                    try
                    {
                        TcpKlient.Client.Shutdown(SocketShutdown.Both);
                    }
                    catch
                    { }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disconnects, telling the server, only when a live socket exists; otherwise nothing
        /// happens and DisconnectedEvent is not raised.
        /// </summary>
        public void CloseConnection()
        {
            if(TcpKlient!=null&&TcpKlient.Client!=null)
            if (TcpKlient.Client.Connected)
            {
                SendCommandAndDisconnectFromServer();
            }
        }

        public void AddObserver(IWatchingObject observer)
        {
            _obserwers.Add(observer);
        }

        public void DeleteObserver(IWatchingObject observer)
        {
            _obserwers.Remove(observer);
        }

        private void InformObserver(Message message, object data)
        {
            foreach (IWatchingObject observer in _obserwers)
                observer.Update(message, data);
        }
    }
}
