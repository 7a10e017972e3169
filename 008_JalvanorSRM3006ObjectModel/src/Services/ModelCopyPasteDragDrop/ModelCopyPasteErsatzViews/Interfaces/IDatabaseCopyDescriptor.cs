using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop.ModelCopyPasteErsatzViews.Interfaces
{
    /// <summary>
    /// What was copied (or dragged) from a list, standing in for the list's selection: the kind
    /// and name of the source, the rows of the measurements copied from a database and the
    /// measurements copied from the device memory.
    /// </summary>
    public interface IDatabaseCopyDescriptor
    {
        DatabaseType Type { get; }

        /// <summary>
        /// The index file of the source database; null for the device memory
        /// </summary>
        string SourceDescription { get; }

        /// <summary>
        /// The rows (subindex 0) of the measurements copied from a database
        /// </summary>
        IDatabaseIdx DatabaseIdx { get; }

        /// <summary>
        /// The measurements copied from the device memory
        /// </summary>
        List<IMeasurementNewAlritra> MeasurementNewAlritraIdx { get; }
    }
}
