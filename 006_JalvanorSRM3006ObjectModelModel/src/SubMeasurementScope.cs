using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A scope (time domain) dataset.
    /// </summary>
    [Serializable]
    public class SubMeasurementScope : SubMeasurement, ISubMeasurementScope
    {
        #region constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public SubMeasurementScope(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
            ISetupScope aSetupSpecialized, ITraceCollectionScope aTraceCollectionSpecialized, bool aMeasurementOverdriven)
            : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
        {
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SubMeasurementScope(Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Setup of the dataset
        /// </summary>
        public ISetupScope SetupScope
        {
            get { return (ISetupScope)_setupCommon; }
        }

        /// <summary>
        /// Traces of the dataset
        /// </summary>
        public ITraceCollectionScope TraceCollectionScope
        {
            get { return (ITraceCollectionScope)_traceCollection; }
        }

        #endregion properties
    }
}
