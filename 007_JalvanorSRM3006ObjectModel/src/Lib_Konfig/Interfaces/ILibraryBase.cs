using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// A configuration library: the items of every category, each category with unique long
    /// names. Removing and renaming go through the library; a refusal leaves its reason in
    /// GetLastError. Clone gives a library with its own category lists holding the same items.
    /// </summary>
    public interface ILibraryBase : IItemBase, ITryParsePattern, ICloneable
    {
        IItemLongNameBaseCollection<IAntenna> Antennas { get; }

        IItemLongNameBaseCollection<ICable> Cables { get; }

        IItemLongNameBaseCollection<IServiceTable> ServiceTables { get; }

        IItemLongNameBaseCollection<IStandard> Standards { get; }

        IItemLongNameBaseCollection<ISetup> Setups { get; }

        IItemLongNameBaseCollection<IMeasurementRoutine> MeasurementRoutines { get; }

        IItemLongNameBaseCollection<ITransmitterTable> TransmitterTables { get; }

        void RemoveItem(IItemLongNameBase item);

        bool TryRemoveItems(List<IItemBase> items);

        bool TryRenameItem(IItemLongNameBase item, string value);
    }
}
