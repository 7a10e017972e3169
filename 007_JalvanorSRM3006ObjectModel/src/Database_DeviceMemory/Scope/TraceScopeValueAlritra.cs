/*
 * A single scope trace level. The constructor hands the float to the base trace value, which
 * stores it, and this class adds no state of its own.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope
{
    /// <summary>
    /// A level of a scope trace.
    /// </summary>
    [Serializable]
    public class TraceScopeValueAlritra : TraceValueAlritra, ITraceScopeValueAlritra
    {
        public TraceScopeValueAlritra(float value)
            : base(value)
        {
        }
    }
}
