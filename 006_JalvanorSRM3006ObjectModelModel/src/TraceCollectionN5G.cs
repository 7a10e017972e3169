using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The traces of a 5G NR dataset, with the cell id, the selection and the number of antennas
    /// of each cell.
    /// </summary>
    [Serializable]
    public class TraceCollectionN5G : TraceCollection<ITraceN5GAlritra, ITraceValueN5GAlritra>, ITraceCollectionN5G
    {
        #region fields

        private readonly IList<short> _cellId;
        private readonly IList<bool> _isSelected;
        private readonly IList<short> _noOfAntennas;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of an empty collection
        /// </summary>
        public TraceCollectionN5G(ITraceCollectionParamsN5G aTraceCollectionParamsN5G, IList<short> aCellId, IList<bool> aIsSelected,
            IList<short> aNoOfAntennas)
            : base(aTraceCollectionParamsN5G)
        {
            _cellId = aCellId;
            _isSelected = aIsSelected;
            _noOfAntennas = aNoOfAntennas;
        }

        /// <summary>
        /// Constructor from the traces and the cell values read from the device memory, the traces
        /// in the order of the trace types.
        /// </summary>
        /// <param name="aTraceCollectionN5GAlritra">traces read from the device memory</param>
        /// <param name="aSubMeasurementN5GAlritra">dataset read from the device memory (cell values)</param>
        public TraceCollectionN5G(ITraceCollectionN5GAlritra aTraceCollectionN5GAlritra, ISubMeasurementN5GAlritra aSubMeasurementN5GAlritra)
            : base(new TraceCollectionParamsN5G(aTraceCollectionN5GAlritra.AverageProgress,
                                                aTraceCollectionN5GAlritra.SweepCounter,
                                                aTraceCollectionN5GAlritra.SweepTime))
        {
            foreach (TraceTypes traceType in Enum.GetValues(typeof(TraceTypes)))
            {
                if (IsTraceAvailable(traceType, aTraceCollectionN5GAlritra))
                {
                    Add(new TraceN5G(aTraceCollectionN5GAlritra.GetTrace(traceType.GetTraceTypeAlritra())));
                }
            }

            _cellId = new List<short>();
            _isSelected = new List<bool>();
            _noOfAntennas = new List<short>();
            foreach (ITraceCommonValueN5GAlritra commonValue in aSubMeasurementN5GAlritra.CommonValues)
            {
                _cellId.Add(commonValue.CellId);
                _isSelected.Add(commonValue.IsSelected);
                _noOfAntennas.Add(commonValue.NoOfAntennas);
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Cell id of each cell
        /// </summary>
        public IList<short> CellId
        {
            get { return _cellId; }
        }

        /// <summary>
        /// Whether each cell is selected
        /// </summary>
        public IList<bool> IsSelected
        {
            get { return _isSelected; }
        }

        /// <summary>
        /// Number of antennas of each cell
        /// </summary>
        public IList<short> NoOfAntennas
        {
            get { return _noOfAntennas; }
        }

        /// <summary>
        /// Parameters common to all traces
        /// </summary>
        public ITraceCollectionParamsN5G TraceCollectionParamsN5G
        {
            get { return (ITraceCollectionParamsN5G)_traceCollectionParams; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The trace of a trace type, null if the collection holds none
        /// </summary>
        public new ITraceN5G GetTrace(TraceTypes aTraceType)
        {
            return (ITraceN5G)base.GetTrace(aTraceType);
        }

        #endregion functions
    }
}
