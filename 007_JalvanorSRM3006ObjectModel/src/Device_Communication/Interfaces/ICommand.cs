namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// One remote command: the text sent to the device (Tx), the reply read back (Rx) and the check
    /// of that reply. CommandListExecuter sends Tx, feeds every received packet to
    /// getMessageReadState until the reply is complete and then calls validate.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// The command text, ending with the command terminator.
        /// </summary>
        string Tx { get; }

        /// <summary>
        /// The whole reply as received; validate cleans it.
        /// </summary>
        string Rx { get; set; }

        /// <summary>
        /// Reply timeout in milliseconds.
        /// </summary>
        int Timeout { get; }

        /// <summary>
        /// True when the reply is a binary block (#, length digits, data).
        /// </summary>
        bool BinaryResponseExpected { get; }

        ErrorCode ErrorCode { get; }

        /// <summary>
        /// The error number the device returned (0 = no error).
        /// </summary>
        int ErrorCodeId { get; }

        /// <summary>
        /// 1-based position of the reply field that failed the check; negative when none failed.
        /// </summary>
        int ParameterErrorIndex { get; }

        /// <summary>
        /// The text received in the field that failed the check, if any.
        /// </summary>
        string ParameterErrorName { get; }

        /// <summary>
        /// Prepares the command for a (new) send: the reply state is reset.
        /// </summary>
        void initialize();

        /// <summary>
        /// Tells from the packets received so far whether the reply is complete.
        /// </summary>
        MessageReadState getMessageReadState(char[] data);

        /// <summary>
        /// Checks Rx and takes over its values; false when the reply is not accepted.
        /// </summary>
        bool validate();
    }
}
