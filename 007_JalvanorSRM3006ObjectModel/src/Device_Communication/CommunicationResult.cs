/*
 * Records the outcome of a device communication step as a success flag plus a caption and text
 * message; marking it successful clears that message.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    public class MessageInfo
    {
        private string _caption = string.Empty;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        private string _text = string.Empty;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }

    public class CommunicationResult
    {
        private MessageInfo _message;

        public MessageInfo Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private bool _result;

        public bool Result
        {
            get { return _result; }
            set 
            {
                _result = value;
                // Success wipes any earlier caption and text, while failure keeps them; a null
                // message throws here.
                if (!value) return;
                _message.Caption = string.Empty;
                _message.Text = string.Empty;
            }
        }

        public CommunicationResult()
            : this(new MessageInfo(), false)
        {
        }
        public CommunicationResult(MessageInfo message, bool result)
        {
            // Message must be set before Result, since the Result setter writes into it.
            Message = message;
            Result = result;            
        }
    }
}
