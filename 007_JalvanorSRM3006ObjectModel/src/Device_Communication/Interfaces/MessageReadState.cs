namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// State of a reply while it is being received.
    /// </summary>
    public enum MessageReadState
    {
        /// <summary>
        /// More data is expected.
        /// </summary>
        Incomplete,
        /// <summary>
        /// The terminator of the reply has been received.
        /// </summary>
        Complete,
        /// <summary>
        /// A binary block ran past its declared length.
        /// </summary>
        Overflow,
        /// <summary>
        /// The data cannot be a reply (a malformed block header).
        /// </summary>
        Error
    }
}
