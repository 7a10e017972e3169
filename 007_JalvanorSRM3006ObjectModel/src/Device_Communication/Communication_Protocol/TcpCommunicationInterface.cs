/*
 * Connects a TcpClient to the host and port taken from SRMUserSettings, waiting at most
 * ConnectTimeout, and then starts one background thread per connection. That thread reads the
 * stream and passes each decoded chunk to OnDataReceived. _client and _stream are set and cleared
 * together under _lock. The reader compares its own client with _client to tell a close by the
 * device from a local Close, and only in the first case calls Close and raises OnUsbRemoved. Write
 * sends encoded text on the stream and only returns false on failure; it leaves the removal notice
 * to the reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Communication_Protocol
{
    /// <summary>
    /// The device's remote command server on the LAN (TCP). Host and port come from the user
    /// settings (RemoteServerHost, RemoteServerPort) when the link is opened. A connection closed
    /// by the device is reported through OnUsbRemoved.
    /// </summary>
    public class TcpCommunicationInterface : ICommunicationInterface, ICommunicationPortSelectable
    {
        /// <summary>
        /// Milliseconds to wait for the connect in Open.
        /// </summary>
        private const int ConnectTimeout = 3000;
        /// <summary>
        /// Upper bound of one chunk: each Read delivers between 1 and 8192 bytes as one
        /// OnDataReceived call.
        /// </summary>
        private const int ReceiveBufferSize = 8192;

        private readonly object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private string _lastError = string.Empty;
        /// <summary>
        /// Set at every Open; used in error texts and in the removal notification.
        /// </summary>
        private string _endPoint = string.Empty;

        public event DataReceived OnDataReceived;
        public event UsbRemovedDelegate OnUsbRemoved;

        public string Name
        {
            get { return "LAN"; }
        }

        public bool IsOpen
        {
            get
            {
                TcpClient client = _client;
                // TcpClient.Connected reflects the last socket operation, so a link the device
                // dropped can still read true until a read or write fails.
                return client != null && client.Connected;
            }
        }

        public string LastError
        {
            get { return _lastError; }
        }

        public bool SupportsPortsSelection
        {
            get { return false; }
        }

        public IList<string> AvailablePorts
        {
            get { return new List<string>(); }
        }

        /// <summary>
        /// A LAN link has no ports to choose; host and port are settings.
        /// </summary>
        public string SelectedPort
        {
            get { return string.Empty; }
            set { }
        }

        public bool Open()
        {
            if (IsOpen)
            {
                return true;
            }
            // The settings are read again at each Open, so changed settings take effect at the
            // next connection.
            string host = SRMUserSettings.Instance.RemoteServerHost;
            int port = SRMUserSettings.Instance.RemoteServerPort;
            // With host "meter" and port 5000 this gives "meter:5000".
            _endPoint = host + ":" + port;
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult connecting = client.BeginConnect(host, port, null, null);
                // When the connect is not done within 3000 ms, the client is closed, which
                // abandons the pending attempt, and Open returns false.
                if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    client.Close();
                    _lastError = _endPoint + ": no answer.";
                    return false;
                }
                // A refused or failed connect surfaces here as a SocketException and is handled by
                // the catch below.
                client.EndConnect(connecting);
            }
            catch (Exception ex)
            {
                // Only these exception types become a false result; any other exception
                // propagates.
                if (!(ex is SocketException || ex is ArgumentException || ex is ObjectDisposedException))
                {
                    throw;
                }
                client.Close();
                _lastError = _endPoint + ": " + ex.Message;
                return false;
            }
            // Turning off Nagle's algorithm sends short command strings at once instead of holding
            // them back to be combined.
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            lock (_lock)
            {
                _client = client;
                _stream = stream;
            }
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Name = "SRM3006 LAN receive";
            // The client is handed to the thread so that each loop stays tied to its own
            // connection even after a reconnect replaces _client.
            reader.Start(client);
            _lastError = string.Empty;
            return true;
        }

        public void Close()
        {
            TcpClient client;
            lock (_lock)
            {
                // The fields are cleared under the lock and the client is closed after it. Closing
                // ends a blocked Read in ReadLoop, which then finds _client no longer its own and
                // reports nothing.
                client = _client;
                _client = null;
                _stream = null;
            }
            if (client != null)
            {
                client.Close();
            }
        }

        public bool Write(string data)
        {
            NetworkStream stream = _stream;
            // Both the stream and Connected must be valid; a stream left from a dropped link is
            // not written to.
            if (stream == null || !IsOpen)
            {
                return false;
            }
            byte[] bytes = CommunicationFormatProvider.CharacterEncoding.GetBytes(data);
            try
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is ObjectDisposedException))
                {
                    throw;
                }
                // Write failures only return false; the link loss is reported by ReadLoop once its
                // Read fails.
                return false;
            }
            return true;
        }

        public int BytesInRcvBuffer()
        {
            TcpClient client = _client;
            if (client == null)
            {
                return 0;
            }
            try
            {
                // Available counts bytes that have arrived but are not yet read; a concurrent
                // Close can dispose the client, which yields 0 here.
                return client.Available;
            }
            catch (ObjectDisposedException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs on its own thread for one connection and hands every received packet on.
        /// </summary>
        private void ReadLoop(object state)
        {
            TcpClient client = (TcpClient)state;
            byte[] buffer = new byte[ReceiveBufferSize];
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    // Read blocks until data arrives; 0 means the peer has closed the connection.
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                    {
                        break;
                    }
                    DataReceived handler = OnDataReceived;
                    if (handler != null)
                    {
                        handler(CommunicationFormatProvider.CharacterEncoding.GetChars(buffer, 0, read));
                    }
                }
            }
            catch (Exception ex)
            {
                // These exceptions end the loop in the same way as a normal close; any other type
                // propagates.
                if (!(ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException))
                {
                    throw;
                }
            }
            // Closed by the device, not by Close: the link is gone.
            if (_client == client)
            {
                // Close clears the fields and closes the client, so the handler below runs with
                // the link already shut; it receives for example "LAN meter:5000".
                Close();
                UsbRemovedDelegate handler = OnUsbRemoved;
                if (handler != null)
                {
                    handler(Name + " " + _endPoint);
                }
            }
        }
    }
}
