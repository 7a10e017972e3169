/*
 * Sends STN_CLR_ALL and accepts the reply when base validation passes and Rx is exactly one
 * character long.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration
{
    class SetClearAllStandardsCmd : Command
    {
        private const int lengthOfResponse = 1;

        public SetClearAllStandardsCmd()
            : base()
        {
            Tx = "STN_CLR_ALL" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            // An empty reply or one of any other length counts as failure.
            if (Rx.Length != lengthOfResponse)
                return false;

            return true;
        }
    }
}
