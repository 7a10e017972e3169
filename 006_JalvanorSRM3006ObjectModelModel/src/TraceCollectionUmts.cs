using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The traces of a UMTS dataset, with the scrambling code of each trace value and whether
    /// that code is selected on the device.
    /// </summary>
    [Serializable]
    public class TraceCollectionUmts : TraceCollection<ITraceUmtsAlritra, ITraceUmtsValueAlritra>, ITraceCollectionUmts
    {
        #region fields

        private readonly IList<short> _codes;
        private readonly IList<bool> _isSelected;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of an empty collection
        /// </summary>
        public TraceCollectionUmts(ITraceCollectionParamsUmts aTraceCollectionParamsUmts, IList<short> aCodes, IList<bool> aIsSelected)
            : base(aTraceCollectionParamsUmts)
        {
            _codes = aCodes;
            _isSelected = aIsSelected;
        }

        /// <summary>
        /// Constructor from the traces read from the device memory, in the order of the trace types.
        /// Codes and selection are those of the values of the first trace (all traces list the same
        /// codes).
        /// </summary>
        /// <param name="aTraceCollectionUmtsAlritra">traces read from the device memory</param>
        public TraceCollectionUmts(ITraceCollectionUmtsAlritra aTraceCollectionUmtsAlritra)
            : base(new TraceCollectionParamsUmts(aTraceCollectionUmtsAlritra.AverageProgress,
                                                 aTraceCollectionUmtsAlritra.SweepCounter,
                                                 aTraceCollectionUmtsAlritra.SweepTime))
        {
            _codes = new List<short>();
            _isSelected = new List<bool>();
            ITraceUmtsAlritra firstTraceAlritra = null;
            foreach (TraceTypes traceType in Enum.GetValues(typeof(TraceTypes)))
            {
                if (IsTraceAvailable(traceType, aTraceCollectionUmtsAlritra))
                {
                    ITraceUmtsAlritra traceUmtsAlritra = aTraceCollectionUmtsAlritra.GetTrace(traceType.GetTraceTypeAlritra());
                    Add(new TraceUmts(traceUmtsAlritra));
                    if (firstTraceAlritra == null)
                    {
                        firstTraceAlritra = traceUmtsAlritra;
                    }
                }
            }

            if (firstTraceAlritra != null)
            {
                foreach (ITraceUmtsValueAlritra traceValueAlritra in firstTraceAlritra.TraceValues)
                {
                    _codes.Add(traceValueAlritra.Code);
                    _isSelected.Add(traceValueAlritra.Selected);
                }
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Scrambling code of each trace value
        /// </summary>
        public IList<short> Codes
        {
            get { return _codes; }
        }

        /// <summary>
        /// Whether the code of each trace value is selected
        /// </summary>
        public IList<bool> IsSelected
        {
            get { return _isSelected; }
        }

        /// <summary>
        /// Parameters common to all traces
        /// </summary>
        public ITraceCollectionParamsUmts TraceCollectionParamsUmts
        {
            get { return (ITraceCollectionParamsUmts)_traceCollectionParams; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The trace of a trace type, null if the collection holds none
        /// </summary>
        public new ITraceUmts GetTrace(TraceTypes aTraceType)
        {
            return (ITraceUmts)base.GetTrace(aTraceType);
        }

        #endregion functions
    }
}
