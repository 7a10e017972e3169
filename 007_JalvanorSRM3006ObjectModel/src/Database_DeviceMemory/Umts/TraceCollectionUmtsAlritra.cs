/*
 * A UMTS trace collection that adds no fields to the generic base; it only supplies empty
 * instances of its own class.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts
{
    /// <summary>
    /// UMTS traces.
    /// </summary>
    [Serializable]
    public class TraceCollectionUmtsAlritra : TraceCollectionAlritra<ITraceUmtsAlritra, ITraceUmtsValueAlritra>, ITraceCollectionUmtsAlritra
    {
        /// <summary>
        /// Lets the generic base create a new collection of this class, for example as the starting
        /// point of a copy.
        /// </summary>
        protected override TraceCollectionAlritra<ITraceUmtsAlritra, ITraceUmtsValueAlritra> CreateNew()
        {
            return new TraceCollectionUmtsAlritra();
        }
    }
}
