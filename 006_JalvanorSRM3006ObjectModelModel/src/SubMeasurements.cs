using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The measurement datasets of a store, keyed by their dataset header.
    /// </summary>
    [Serializable]
    public class SubMeasurements : Dictionary<IDatasetHeader, ISubMeasurement>, ISubMeasurements
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aDatasetComparer">comparer of the keys</param>
        public SubMeasurements(IEqualityComparer<IDatasetHeader> aDatasetComparer)
            : base(aDatasetComparer)
        {
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        protected SubMeasurements(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Adds a dataset under its header
        /// </summary>
        /// <param name="aKeyValuePair">header and dataset</param>
        public void Add(KeyValuePair<IDatasetHeader, ISubMeasurement> aKeyValuePair)
        {
            Add(aKeyValuePair.Key, aKeyValuePair.Value);
        }
    }
}
