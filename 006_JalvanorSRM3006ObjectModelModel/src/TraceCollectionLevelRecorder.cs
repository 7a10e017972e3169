/*
 * Level-recorder trace collection that can be filled from a device-memory record. The record's
 * averaging and sweep counters become the collection parameters, and then each available trace is
 * wrapped and added. Typed accessors cast the base class's trace and parameter objects back to
 * their level-recorder interfaces.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class TraceCollectionLevelRecorder: TraceCollection<ITraceLevelRecorderAlritra, ITraceLevelRecorderValueAlritra>, ITraceCollectionLevelRecorder
    {
        public TraceCollectionLevelRecorder(ITraceCollectionParamsLevelRecorder aTraceCollectionParamsLevelRecorder) : base (aTraceCollectionParamsLevelRecorder)
        {
        }
        public TraceCollectionLevelRecorder(ITraceCollectionLevelRecorderAlritra aTraceCollectionLevelRecorderAlritra) : 
                        base (new TraceCollectionParamsLevelRecorder(aTraceCollectionLevelRecorderAlritra.NumberSpatialAverages,
                                                                     aTraceCollectionLevelRecorderAlritra.AverageProgress,
                                                                     aTraceCollectionLevelRecorderAlritra.SweepCounter))
        {
            // Any exception ends the loop silently: traces added before it stay in the collection
            // and later ones are skipped.
            try
            {
                // Walks every TraceTypes value in declaration order, so traces are added in that
                // order and only when the record reports them as available.
                foreach (TraceTypes traceTypeAppl in Enum.GetValues(typeof(TraceTypes)))
                {
                    if (IsTraceAvailable(traceTypeAppl, aTraceCollectionLevelRecorderAlritra))
                    {
                        // Maps the application trace type to the record's own trace type before
                        // the lookup.
                        var traceLevelRecorderAlritra = aTraceCollectionLevelRecorderAlritra.GetTrace(traceTypeAppl.GetTraceTypeAlritra());
                        ITraceLevelRecorder traceLevelRecorder = new TraceLevelRecorder(traceLevelRecorderAlritra);
                        Add(traceLevelRecorder);
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ITraceLevelRecorder GetTrace(TraceTypes aTraceType)
        {
            return (ITraceLevelRecorder)base.GetTrace(aTraceType);
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ITraceCollectionParamsLevelRecorder TraceCollectionParamsLevelRecorder
        {
            // Returns the parameter object passed to the base constructor, cast to the
            // level-recorder interface.
            get { return (ITraceCollectionParamsLevelRecorder)_traceCollectionParams; }
        }
    }
}
