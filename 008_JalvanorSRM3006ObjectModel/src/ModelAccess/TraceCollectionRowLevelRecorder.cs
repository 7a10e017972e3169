/*
 * Exposes the level values of one trace-collection row by delegating to a
 * TraceCollectionRowBaseLevelRecorder created for the same collection and row index. Each value
 * property returns the TraceValue of the matching base-recorder member, and each NF property
 * returns that member's NoiseFlag.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    #region class TraceCollectionRowLevelRecorder ++-- PUBLIC --++

    public class TraceCollectionRowLevelRecorder : ITraceCollectionRowLevelRecorder
    {
        private int _rowIndex;
        /// <summary>
        /// Set once in the constructor and never replaced, so every property reads from the same
        /// base recorder.
        /// </summary>
        private ITraceCollectionRowBaseLevelRecorder _traceCollectionRowBaseLevelRecorder;
        
        #region ctor


        /// Initializes a new instance of the class.
        public TraceCollectionRowLevelRecorder(ITraceCollectionLevelRecorder aTraceCollection, int aRowIndex)
        {
            _rowIndex = aRowIndex; 
            // Passing the same collection and row index makes the base recorder read the row this
            // instance stands for.
            _traceCollectionRowBaseLevelRecorder = new TraceCollectionRowBaseLevelRecorder(aTraceCollection, aRowIndex);
        }

        #endregion ctor

        #region ITraceCollectionRowLevelRecorder

        public float MaxPeak
        {
            // The base member is read again on each access and nothing is cached in this class, so
            // the result follows whatever the base recorder holds at that moment.
            get { return _traceCollectionRowBaseLevelRecorder.MaxPeak.TraceValue; }
        }

        public NoiseFlag MaxPeakNF
        {
            // Reads the same base member as MaxPeak, so a value and its flag come from one source.
            get { return _traceCollectionRowBaseLevelRecorder.MaxPeak.NoiseFlag; }
        }

        public float Peak
        {
            get { return _traceCollectionRowBaseLevelRecorder.Peak.TraceValue; }
        }

        public NoiseFlag PeakNF
        {
            get { return _traceCollectionRowBaseLevelRecorder.Peak.NoiseFlag; }
        }

        public float MaxRMS
        {
            get { return _traceCollectionRowBaseLevelRecorder.MaxRMS.TraceValue; }
        }

        public NoiseFlag MaxRMSNF
        {
            get { return _traceCollectionRowBaseLevelRecorder.MaxRMS.NoiseFlag; }
        }

        public float RMS
        {
            get { return _traceCollectionRowBaseLevelRecorder.RMS.TraceValue; }
        }

        public NoiseFlag RMSNF
        {
            get { return _traceCollectionRowBaseLevelRecorder.RMS.NoiseFlag; }
        }

        public float SpA
        {
            get { return _traceCollectionRowBaseLevelRecorder.SpA.TraceValue; }
        }

        public NoiseFlag SpANF
        {
            get { return _traceCollectionRowBaseLevelRecorder.SpA.NoiseFlag; }
        }

        public float Std
        {
            get { return _traceCollectionRowBaseLevelRecorder.Std.TraceValue; }
         }
        #endregion ITraceCollectionRowLevelRecorder
    }
    #endregion //TraceCollectionRowLevelRecorder ++-- PUBLIC --++
}
