/*
 * Gives a row of a level-recorder trace collection typed access to its statistic values. The
 * generic row logic comes from TraceCollectionRowBase, and this class changes only two things. The
 * factory override decides which concrete value type the row creates. Each statistic getter, plus
 * getValue, hides its base counterpart so that it returns ITraceValueLevelRecorder instead of
 * ITraceValue. The casts assume those values really are level-recorder values.
 */
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    //Zeile eines ObjectModel-Hilfsarrays
    public class TraceCollectionRowBaseLevelRecorder : TraceCollectionRowBase, ITraceCollectionRowBaseLevelRecorder
    {
        /// <summary>
        /// Passes the collection and row index straight to the base row, with no checks here.
        /// </summary>
        public TraceCollectionRowBaseLevelRecorder(ITraceCollectionLevelRecorder aTraceCollection, int aRowIndex)
            : base(aTraceCollection,aRowIndex)
        {}

        // wegen dem kovarianten Rückgabetyp muss hier ein "LevelRecorder" newable sein
        protected override ITraceValue CreateNew()
        {
            return new TraceValueLevelRecorder();
        }

        // LevelRecorder castet die Values hier noch auf den entsprechenden Typ
        public new ITraceValueLevelRecorder Act
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Act;
            }
        }

        public new ITraceValueLevelRecorder Avg
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Avg;
            }
        }

        public new ITraceValueLevelRecorder Max
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Max;
            }
        }

        public new ITraceValueLevelRecorder MaxPeak
        {
            get
            {
                return (ITraceValueLevelRecorder)base.MaxPeak;
            }
        }

        public new ITraceValueLevelRecorder MaxRMS
        {
            get
            {
                return (ITraceValueLevelRecorder)base.MaxRMS;
            }
        }

        public new ITraceValueLevelRecorder Min
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Min;
            }
        }

        public new ITraceValueLevelRecorder MnA
        {
            get
            {
                return (ITraceValueLevelRecorder)base.MnA;
            }
        }

        public new ITraceValueLevelRecorder MxA
        {
            get
            {
                return (ITraceValueLevelRecorder)base.MxA;
            }
        }

        public new ITraceValueLevelRecorder Peak
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Peak;
            }
        }

        public new ITraceValueLevelRecorder RMS
        {
            get
            {
                return (ITraceValueLevelRecorder)base.RMS;
            }
        }

        public new ITraceValueLevelRecorder SpA
        {
            get
            {
                return (ITraceValueLevelRecorder)base.SpA;
            }
        }

        public new ITraceValueLevelRecorder Std
        {
            get
            {
                return (ITraceValueLevelRecorder)base.Std;
            }
        }

        /// <summary>
        /// Applies the same narrowing to lookup by TraceTypes. The base resolves the value and the
        /// cast only adds the type, throwing InvalidCastException if the resolved value is of
        /// another kind.
        /// </summary>
        public new ITraceValueLevelRecorder getValue(TraceTypes aTraceType)
        {
            return  (ITraceValueLevelRecorder)base.getValue(aTraceType);
        }
    }
}
