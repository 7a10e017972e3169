using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces
{
    /// <summary>
    /// Scope sub-measurement: center frequency, RBW, VBW, y axis, trigger data, the traces and the
    /// overdriven flags of the additional data.
    /// </summary>
    public interface ISubMeasurementScopeAlritra : ISubMeasurementAlritra, IYDataAlritra
    {
        ITraceCollectionScopeAlritra TraceCollection { get; }

        double FrequencyCenter { get; }

        /// <summary>
        /// Sets the center frequency; a negative value is refused.
        /// </summary>
        bool TrySetFrequencyCenter(double fcent);

        double Rbw { get; }

        bool TrySetRbw(double rbw);

        OnOff Vbwmode { get; }

        double Vbw { get; }

        bool TrySetVbw(OnOff mode, double vbw);

        TriggerMode Triggermode { get; }

        float TriggerLevel { get; }

        /// <summary>
        /// Trigger delay in percent of the time span.
        /// </summary>
        float TriggerDelay { get; }

        TriggerEdge Triggeredge { get; }

        DateTime TriggerDate { get; }

        double TimeSpan { get; }

        double TimeResolution { get; }

        /// <summary>
        /// Sets all trigger data together; a negative time span or resolution is refused.
        /// </summary>
        bool TrySetTriggerData(TriggerMode mode, float level, float delay, TriggerEdge edge, DateTime date, double timeSpan, double timeResolution);

        /// <summary>
        /// Overdriven flag of each additional value, in the order read.
        /// </summary>
        List<bool> AdditionalOverdrivenData { get; }

        bool TryAddAdditionalOverdrivenData(bool overdriven);
    }
}
