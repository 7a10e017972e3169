/*
 * Builds an MRT_CLR request that names a measurement routine by its long name in double quotes. A
 * reply is accepted only if the base check passes and it has exactly one field.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.MeasurementRoutines
{
    /// <summary>
    /// Command for clearing a measurement routine in the device
    /// </summary>
    internal class ClearMeasurementRoutineCmd : Command
    {
        // one arguments should be returned
        private const int FieldLength = 1;

        public ClearMeasurementRoutineCmd(IMeasurementRoutine routine) : base(routine)
        {
            // A null routine is rejected with ArgumentException before any request text is built.
            if (routine == null) throw new ArgumentException();
            this.Tx = "MRT_CLR \"" + routine.LongName + "\"" + this.EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate()) return false;

            if (this.Fields.Length != FieldLength) return false;

            return true;
        }
    }
}
