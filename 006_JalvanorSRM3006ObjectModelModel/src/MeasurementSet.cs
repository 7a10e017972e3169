using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The measurement frames of one kind (measurement data or screenshots) of a store, keyed by
    /// their long dataset header.
    /// </summary>
    [Serializable]
    public class MeasurementSet : Dictionary<IDatasetHeaderLong, IMeasurementFrame>, IMeasurementSet
    {
        #region fields

        private readonly MeasurementFrameDataType _measurementDataType;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aMeasurementDataType">kind of the frames of the set</param>
        /// <param name="aDatasetHeaderLongComparer">comparer of the keys</param>
        public MeasurementSet(MeasurementFrameDataType aMeasurementDataType, IEqualityComparer<IDatasetHeaderLong> aDatasetHeaderLongComparer)
            : base(aDatasetHeaderLongComparer)
        {
            _measurementDataType = aMeasurementDataType;
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        protected MeasurementSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _measurementDataType = (MeasurementFrameDataType)info.GetValue("MeasurementDataType", typeof(MeasurementFrameDataType));
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Kind of the frames of the set
        /// </summary>
        public MeasurementFrameDataType MeasurementDataType
        {
            get { return _measurementDataType; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Puts a frame into the set under its long header; a frame already held under that header
        /// is replaced.
        /// </summary>
        /// <param name="aMeasurementFrame">the frame</param>
        /// <returns>true if the set did not hold the frame yet</returns>
        public bool Add(IMeasurementFrame aMeasurementFrame)
        {
            IDatasetHeaderLong key = aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong;
            bool isNew = !ContainsKey(key);
            this[key] = aMeasurementFrame;
            return isNew;
        }

        /// <summary>
        /// Serialization of the kind together with the entries
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("MeasurementDataType", _measurementDataType);
        }

        #endregion functions
    }
}
