using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Services
{
    /// <summary>
    /// The time axis of a scope measurement. A trace can hold more samples than the measurement's
    /// MaxNumberOfValues; the extra leading samples lie before time 0, the others follow each other
    /// at the time resolution. Example: 1200 samples, maximum 1000, resolution 0.5 s: sample 220 is
    /// at 10 s.
    /// </summary>
    public static class ScopeTime
    {
        public static double IndexToTime(int aIndex, ISubMeasurementScope aSubMeasurementScope)
        {
            ITraceCollectionScope traceCollection = aSubMeasurementScope.TraceCollectionScope;
            int indexOffset = traceCollection[0].Count - traceCollection.TraceCollectionParamsScope.MaxNumberOfValues;
            return (aIndex - indexOffset) * aSubMeasurementScope.SetupScope.TriggerData.TimeResolution;
        }
    }
}
