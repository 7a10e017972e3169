/*
 * Collects the LTE traces of one sub-measurement, together with per-cell data held in three
 * parallel lists: cell id, selection flag and antenna count. When built from stored data, it adds
 * each available trace in TraceTypes enum order, then adds one list entry per common-value record,
 * so index i of every list describes the same cell. If reading throws, the collection keeps
 * whatever was added so far and appends one placeholder cell.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class TraceCollectionLte : TraceCollection<ITraceLteAlritra, ITraceLteValueAlritra>, ITraceCollectionLte
    {
        #region Member
        /// <summary>
        /// The properties hand out these three parallel lists as they are, not copies, so any
        /// change a caller makes affects this collection.
        /// </summary>
        protected readonly System.Collections.Generic.IList<short> _cellId;
        protected readonly System.Collections.Generic.IList<bool> _isSelected;
        protected readonly System.Collections.Generic.IList<short> _noOfAntennas;
        #endregion

        #region Constructors
        public TraceCollectionLte(ITraceCollectionParamsLte aTraceCollectionParamsLte, System.Collections.Generic.IList<short> aCellId, System.Collections.Generic.IList<bool> aIsSelected, System.Collections.Generic.IList<short> aNoOfAntennas)
            : base(aTraceCollectionParamsLte)
        {
            _cellId = aCellId;
            _isSelected = aIsSelected;
            _noOfAntennas = aNoOfAntennas;
        }

        /// <summary>
        /// The base collection's params are built from the stored average progress, sweep counter
        /// and sweep time before the constructor body runs.
        /// </summary>
        public TraceCollectionLte(ITraceCollectionLteAlritra aTraceCollectionLteAlritra, ISubMeasurementLteAlritra aSubMeasurementLteAlritra)
			: base(new TraceCollectionParamsLte(aTraceCollectionLteAlritra.AverageProgress, aTraceCollectionLteAlritra.SweepCounter, aTraceCollectionLteAlritra.SweepTime))
        {
            ITraceLte lTraceLte = null;
            // The lists are created before the trace loop, so the fallback below can fill them
            // when that loop throws.
            _cellId = new System.Collections.Generic.List<short>();
            _isSelected = new System.Collections.Generic.List<bool>();
            _noOfAntennas = new System.Collections.Generic.List<short>();
            try
            {
                foreach (TraceTypes stype in Enum.GetValues(typeof(TraceTypes)))
                {
                    // Trace types that the stored collection does not hold are skipped, so the
                    // collection may hold fewer traces than TraceTypes has members.
                    if (IsTraceAvailable(stype, aTraceCollectionLteAlritra))
                    {
                        ITraceLteAlritra lTrace = aTraceCollectionLteAlritra.GetTrace(TraceTypeConvert.GetTraceTypeAlritra(stype));
                        lTraceLte = new TraceLte( lTrace );
                        this.Add(lTraceLte);
                    }
                }
                foreach (var lCommon in aSubMeasurementLteAlritra.CommonValues)
                {
                    _cellId.Add(lCommon.CellId);
                    _isSelected.Add(lCommon.IsSelected);
                    _noOfAntennas.Add(lCommon.NoOfAntennas);
                }
            }
            catch(Exception e)
            {
                string mss = e.Message;
                // Adds a placeholder cell: id 0, not selected, 0 antennas. It is appended after
                // any entries already added, so the three lists stay equal in length. If the trace
                // loop threw, no common values were read at all.
                _cellId.Add(0);
                _isSelected.Add(false);
                _noOfAntennas.Add(0);
            }
        }
        #endregion Constructors

        #region ITraceCollectionLte properties
        public System.Collections.Generic.IList<short> CellId 
        { 
            get { return _cellId; } 
        }

        public ITraceLte GetTrace(TraceTypes aTraceType) 
        {
            return (ITraceLte)base.GetTrace(aTraceType);
        }
        
        public System.Collections.Generic.IList<bool> IsSelected 
        { 
            get { return _isSelected; } 
        }

        public System.Collections.Generic.IList<short> NoOfAntennas 
        { 
            get { return _noOfAntennas; } 
        }

        public ITraceCollectionParamsLte TraceCollectionParamsLte 
        { 
            get { return (ITraceCollectionParamsLte)_traceCollectionParams; } 
        }
        #endregion ITraceCollectionLte properties
    }
}
