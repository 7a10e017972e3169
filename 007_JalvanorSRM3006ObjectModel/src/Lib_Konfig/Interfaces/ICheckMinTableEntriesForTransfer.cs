using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// Items whose tables need a minimum number of entries before the device accepts them. On
    /// false, failedItems names what is short of entries.
    /// </summary>
    public interface ICheckMinTableEntriesForTransfer
    {
        bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems);
    }
}
