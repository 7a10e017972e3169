/*
 * A single LTE trace level: the float is kept by the shared value base, and this class only ties
 * it to the LTE value interface so LTE traces and collections can hold it.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte
{
    /// <summary>
    /// A level of an LTE trace.
    /// </summary>
    [Serializable]
    public class TraceLteValueAlritra : TraceValueAlritra, ITraceLteValueAlritra
    {
        public TraceLteValueAlritra(float value)
            : base(value)
        {
        }
    }
}
