using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces
{
    /// <summary>
    /// Limit table of a standard, sorted by frequency. Equals compares the entries; Clone copies
    /// them.
    /// </summary>
    public interface IFieldPointEntryCollection : IItemBaseCollection<IFieldPointEntry>, ICloneable
    {
        bool TryAdd(IFieldPointEntry entry);

        bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems, string typeName, string itemName);
    }
}
