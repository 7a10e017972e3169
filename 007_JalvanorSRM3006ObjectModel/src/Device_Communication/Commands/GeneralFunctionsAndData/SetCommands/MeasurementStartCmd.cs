namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData.SetCommands
{
    /// <summary>
    /// Sends MEAS_START, the counterpart of MEAS_STOP; the reply must consist of exactly one field.
    /// </summary>
    class MeasurementStartCmd : Command
    {
        private const int FieldLength = 1;

        public MeasurementStartCmd()
            : base()
        {
            Tx = "MEAS_START" + EndOfCommand;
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
