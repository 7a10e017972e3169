using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Carries the text of a communication error.
    /// </summary>
    public class CommunicationManagerEventArgs : EventArgs
    {
        private readonly string _message;

        public CommunicationManagerEventArgs(string message)
        {
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }
    }
}
