/*
 * A level recorder trace that adds nothing to the generic trace base; it fixes the value type to
 * level recorder values and passes the trace type and overdriven flag straight to the base.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder
{
    /// <summary>
    /// A level recorder trace (one value per trace).
    /// </summary>
    [Serializable]
    public class TraceLevelRecorderAlritra : TraceAlritra<ITraceLevelRecorderValueAlritra>, ITraceLevelRecorderAlritra
    {
        public TraceLevelRecorderAlritra(TraceType traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }
    }
}
