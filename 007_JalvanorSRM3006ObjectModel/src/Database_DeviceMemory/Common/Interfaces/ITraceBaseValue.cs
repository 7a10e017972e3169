using System;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// One value of a trace.
    /// </summary>
    public interface ITraceBaseValue : ICloneable
    {
    }
}
