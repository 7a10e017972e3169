/*
 * Opens a SerialPort on the chosen port name with fixed line settings and passes the bytes it
 * receives, decoded with the shared CommunicationFormatProvider encoding, to OnDataReceived
 * subscribers. SelectedPort must be set before Open, and _port is only filled once opening has
 * succeeded, so IsOpen, Write and BytesInRcvBuffer all see a closed link until then. Read and
 * write failures of the expected kinds end up as an OnUsbRemoved notification that carries the
 * selected port name. Close detaches the receive handler and disposes the port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Communication_Protocol
{
    /// <summary>
    /// The device on a serial port: the RS-232 socket or the USB cable, whose driver offers the
    /// device as a virtual COM port. 115200 baud, 8 data bits, no parity, one stop bit.
    /// </summary>
    public class ComPortCommunicationInterface : ICommunicationInterface, ICommunicationPortSelectable
    {
        /// <summary>
        /// Together with Parity.None and StopBits.One in Open these fix the line format; they are
        /// not configurable.
        /// </summary>
        private const int BaudRate = 115200;
        private const int DataBits = 8;

        private SerialPort _port;
        private string _selectedPort = string.Empty;
        private string _lastError = string.Empty;

        public event DataReceived OnDataReceived;
        public event UsbRemovedDelegate OnUsbRemoved;

        public string Name
        {
            get { return "COM"; }
        }

        public bool IsOpen
        {
            get { return _port != null && _port.IsOpen; }
        }

        public string LastError
        {
            get { return _lastError; }
        }

        public bool SupportsPortsSelection
        {
            get { return true; }
        }

        public IList<string> AvailablePorts
        {
            get
            {
                List<string> ports = new List<string>(SerialPort.GetPortNames());
                // Ordinal sorting compares char by char, so "COM10" comes before "COM3" because
                // '1' sorts before '3'.
                ports.Sort(StringComparer.OrdinalIgnoreCase);
                return ports;
            }
        }

        public string SelectedPort
        {
            get { return _selectedPort; }
            // Null is stored as empty so that Open's Length check cannot throw and reports "No COM
            // port selected." instead.
            set { _selectedPort = value ?? string.Empty; }
        }

        public bool Open()
        {
            // An open port is kept as it is, even if SelectedPort has been changed since it was
            // opened.
            if (IsOpen)
            {
                return true;
            }
            if (_selectedPort.Length == 0)
            {
                _lastError = "No COM port selected.";
                return false;
            }
            SerialPort port = new SerialPort(_selectedPort, BaudRate, Parity.None, DataBits, StopBits.One);
            port.Encoding = CommunicationFormatProvider.CharacterEncoding;
            port.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                // Only these four exception types count as a failed open; any other exception
                // propagates. In both cases _port is left untouched.
                if (!(ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is InvalidOperationException))
                {
                    throw;
                }
                // The port that failed to open is unhooked and disposed here because it never
                // reaches _port, so Close could not release it.
                port.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
                port.Dispose();
                _lastError = _selectedPort + ": " + ex.Message;
                return false;
            }
            _port = port;
            _lastError = string.Empty;
            return true;
        }

        public void Close()
        {
            // Clearing the field first makes Write and BytesInRcvBuffer treat the link as closed
            // from this point on.
            SerialPort port = _port;
            _port = null;
            if (port == null)
            {
                return;
            }
            port.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceived);
            try
            {
                port.Close();
            }
            catch (IOException)
            {
                // the port is gone already (USB cable pulled)
            }
            port.Dispose();
        }

        public bool Write(string data)
        {
            // Working on a local copy means a concurrent Close that nulls _port cannot make the
            // checked reference null before it is used.
            SerialPort port = _port;
            if (port == null || !port.IsOpen)
            {
                return false;
            }
            byte[] bytes = CommunicationFormatProvider.CharacterEncoding.GetBytes(data);
            try
            {
                port.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is InvalidOperationException || ex is TimeoutException))
                {
                    throw;
                }
                // A failed write is treated as a lost link and raises OnUsbRemoved, but _port
                // stays set until Close is called.
                RaiseUsbRemoved();
                return false;
            }
            return true;
        }

        public int BytesInRcvBuffer()
        {
            SerialPort port = _port;
            if (port == null || !port.IsOpen)
            {
                return 0;
            }
            return port.BytesToRead;
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so subscribers to OnDataReceived
        /// run on that thread and not on the caller's thread.
        /// </summary>
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = sender as SerialPort;
            if (port == null)
            {
                return;
            }
            char[] chars;
            try
            {
                int count = port.BytesToRead;
                // The event can fire after the bytes have already been read, in which case nothing
                // is delivered.
                if (count <= 0)
                {
                    return;
                }
                byte[] buffer = new byte[count];
                int read = port.Read(buffer, 0, count);
                // Only the read bytes are decoded, because Read may return fewer than count.
                chars = CommunicationFormatProvider.CharacterEncoding.GetChars(buffer, 0, read);
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is InvalidOperationException))
                {
                    throw;
                }
                RaiseUsbRemoved();
                return;
            }
            // Copying the delegate first keeps an unsubscribe between the null check and the call
            // from causing a null call.
            DataReceived handler = OnDataReceived;
            if (handler != null)
            {
                handler(chars);
            }
        }

        private void RaiseUsbRemoved()
        {
            UsbRemovedDelegate handler = OnUsbRemoved;
            if (handler != null)
            {
                // Subscribers get the port name, for example "COM3", and not the interface's Name.
                handler(_selectedPort);
            }
        }
    }
}
