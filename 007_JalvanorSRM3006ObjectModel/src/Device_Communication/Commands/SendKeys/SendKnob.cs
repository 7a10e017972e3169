/*
 * Sends a rotary knob action named by the caller as SEND_ROT_KNOB text, and accepts a reply only
 * when Rx has a length of exactly one.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SendKeys
{
    public class SendKnob : Command
    {
        private const int lengthOfResponse = 1;

        public SendKnob(string key)
        {
            this.Tx = "SEND_ROT_KNOB " + key + this.EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate()) return false;

            if (this.Rx.Length != lengthOfResponse)
                return false;

            return true;
        }
    }
}
