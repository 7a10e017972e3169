/*
 * Sends MEAS_STOP with no associated item and succeeds when base validation passes and the reply
 * yields exactly one field.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData.SetCommands
{
    class MeasurementStopCmd : Command
    {
        private const int FieldLength = 1;

        public MeasurementStopCmd()
            :base(null)
        {
            Tx = "MEAS_STOP" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            if (Fields.Length != FieldLength)
                return false;

            return true;
        }
    }
}
