using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A condensed safety evaluation dataset.
    /// </summary>
    [Serializable]
    public class SubMeasurementSafetyCon : SubMeasurement, ISubMeasurementSafetyCon
    {
        #region constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public SubMeasurementSafetyCon(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
            ISetupSafety aSetupSpecialized, ITraceCollectionSafetyCon aTraceCollectionSpecialized, bool aMeasurementOverdriven)
            : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
        {
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SubMeasurementSafetyCon(Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Setup of the dataset
        /// </summary>
        public ISetupSafety SetupSafetyCon
        {
            get { return (ISetupSafety)_setupCommon; }
        }

        /// <summary>
        /// Traces of the dataset
        /// </summary>
        public ITraceCollectionSafetyCon TraceCollectionSafetyCon
        {
            get { return (ITraceCollectionSafetyCon)_traceCollection; }
        }

        #endregion properties
    }
}
