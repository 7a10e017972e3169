using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte
{
    /// <summary>
    /// LTE traces, one per signal and trace type.
    /// </summary>
    [Serializable]
    public class TraceCollectionLteAlritra : TraceCollectionAlritra<ITraceLteAlritra, ITraceLteValueAlritra>, ITraceCollectionLteAlritra
    {
        /// <summary>
        /// The number of traces the collection is sized for (see SetMaxCapacity).
        /// </summary>
        public int MaxTraces
        {
            get { return Traces.Capacity; }
        }

        protected override TraceCollectionAlritra<ITraceLteAlritra, ITraceLteValueAlritra> CreateNew()
        {
            return new TraceCollectionLteAlritra();
        }
    }
}
