using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    /// <summary>
    /// 5G NR traces, one per signal and trace type.
    /// </summary>
    [Serializable]
    public class TraceCollectionN5GAlritra : TraceCollectionAlritra<ITraceN5GAlritra, ITraceValueN5GAlritra>, ITraceCollectionN5GAlritra
    {
        /// <summary>
        /// The number of traces the collection is sized for (see SetMaxCapacity).
        /// </summary>
        public int MaxTraces
        {
            get { return Traces.Capacity; }
        }

        protected override TraceCollectionAlritra<ITraceN5GAlritra, ITraceValueN5GAlritra> CreateNew()
        {
            return new TraceCollectionN5GAlritra();
        }
    }
}
