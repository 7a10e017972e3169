namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces
{
    /// <summary>
    /// Runs a command list against a communication interface.
    /// </summary>
    public interface ICommandListExecuter
    {
        event MessageHandler OnMessageSent;
        event MessageHandler OnMessageReceived;

        /// <summary>
        /// Text of the last failure (timeout, send error or rejected reply); empty if none.
        /// </summary>
        string LastErrorMessage { get; }

        /// <summary>
        /// Sends the commands in order; false when the interface is closed or a command timed out.
        /// </summary>
        bool StartExecuting();
    }
}
