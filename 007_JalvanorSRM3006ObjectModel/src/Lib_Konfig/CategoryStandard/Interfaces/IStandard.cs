using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces
{
    /// <summary>
    /// Measurement standard: short name and the limit tables for the electric (EField) and the
    /// magnetic field (HField).
    /// </summary>
    public interface IStandard : IItemLongNameBase, ICloneable, ICheckMinTableEntriesForTransfer, IGetTypeName
    {
        string ShortName { get; set; }

        IFieldPointEntryCollection HField { get; set; }

        IFieldPointEntryCollection EField { get; set; }

        bool TrySetShortName(string value);
    }
}
