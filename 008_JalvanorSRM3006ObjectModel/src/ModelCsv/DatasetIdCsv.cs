using System;
using System.IO;

using Jalvanor.SRM3006.ObjectModel.ModelCsv.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelCsv
{
    /// <summary>
    /// Handling of datasetId records
    /// </summary>
    [Serializable()]
    public class DatasetIdCsv : IDatasetIdCsv
    {
        /// <summary>
        /// csv file structure
        /// </summary>
        private const string _key = @"Dataset";
        /// <summary>
        /// Record key and field names that describe the dataset layout in the CSV file.
        /// </summary>
        private const string _valueIndex = @"Index";
        private const string _valueSubIndex = @"SubIndex";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="fs">IN: reference to the filestream</param>
        public DatasetIdCsv(ref Stream fs) { }

        #region IDatasetCsv Members

        /// <summary>
        /// This property always returns null; the constructor ignores the stream and reads nothing.
        /// </summary>
        public IDatasetId DatasetId
        {
            get { return null; }
        }

        #endregion
    }
}
