namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// A text message of the communication (a command sent or a reply received).
    /// </summary>
    public delegate void MessageHandler(string message);

    /// <summary>
    /// Data received from the device, one char per received byte.
    /// </summary>
    public delegate void DataReceived(char[] data);

    /// <summary>
    /// The named link to the device went away (USB plug pulled, connection closed).
    /// </summary>
    public delegate void UsbRemovedDelegate(string name);

    /// <summary>
    /// A link to the device. Bytes go out and come in one char per byte, in the code page of the
    /// executer's receive cache (1252), so the lengths of binary blocks hold.
    /// </summary>
    public interface ICommunicationInterface
    {
        event DataReceived OnDataReceived;
        event UsbRemovedDelegate OnUsbRemoved;

        /// <summary>
        /// Text shown for the interface in the interface selection.
        /// </summary>
        string Name { get; }

        bool IsOpen { get; }

        /// <summary>
        /// Why the last Open failed; empty after a successful Open.
        /// </summary>
        string LastError { get; }

        bool Open();

        void Close();

        /// <summary>
        /// Sends the text; false when the link is not open or the write failed.
        /// </summary>
        bool Write(string data);

        /// <summary>
        /// Number of received bytes not yet delivered through OnDataReceived.
        /// </summary>
        int BytesInRcvBuffer();
    }
}
