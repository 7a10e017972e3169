/*
 * A scope trace that adds nothing to the generic trace: the constructor only passes the trace type
 * and the overdriven flag to the base, which holds the scope values.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope
{
    /// <summary>
    /// A scope trace.
    /// </summary>
    [Serializable]
    public class TraceScopeAlritra : TraceAlritra<ITraceScopeValueAlritra>, ITraceScopeAlritra
    {
        public TraceScopeAlritra(TraceType traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }
    }
}
