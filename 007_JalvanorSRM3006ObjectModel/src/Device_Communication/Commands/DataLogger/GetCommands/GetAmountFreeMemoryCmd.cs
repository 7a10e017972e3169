/*
 * Queries the device's free logger memory and passes the parsed integer to the supplied
 * DataSetFreeMemoryDTO, which may still reject it.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    internal class GetAmountFreeMemoryCmd : Command
    {
        private const int LengthOfResponse = 2;
        private const int IndexOfMemory = 0;
        private readonly DataSetFreeMemoryDTO _dto;
        
        int _valueMem;

        public GetAmountFreeMemoryCmd(DataSetFreeMemoryDTO dto) :
            base()
        {
            if (dto == null)
                throw new ArgumentException();
            _dto = dto;
            Tx = "DL_MEMORY?" + EndOfCommand;
        }

        public override bool validate()
        {
            if (!base.validate())
                return false;

            // The reply must hold exactly two fields, and the first one carries the memory amount.
            if (Fields.Length != LengthOfResponse)
                return false;

            // Wert 1 : Speicher
            if(!int.TryParse(Fields[IndexOfMemory], out _valueMem))
                return Failed(IndexOfMemory);

            // A value the DTO rejects goes to Failed at the same index as unparsable text, so the
            // caller cannot tell the two apart.
            return _dto.TrySetFreeMemory(_valueMem) || Failed(IndexOfMemory);
        }
    }
}
