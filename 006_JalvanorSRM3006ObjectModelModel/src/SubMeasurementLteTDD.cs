using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// An LTE TDD dataset: an LTE dataset whose setup also holds the up/down link configuration.
    /// </summary>
    [Serializable]
    public class SubMeasurementLteTDD : SubMeasurementLte, ISubMeasurementLteTDD
    {
        #region constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public SubMeasurementLteTDD(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo, ISetupLteTDD aSetupSpecialized,
            ITraceCollectionLte aTraceCollectionSpecialized, bool aMeasurementOverdriven, int aNoOfSignalsUsed)
            : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven, aNoOfSignalsUsed)
        {
        }

        /// <summary>
        /// Constructor from an LTE TDD dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SubMeasurementLteTDD(ISubMeasurementLteAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Setup of the dataset
        /// </summary>
        public new ISetupLteTDD SetupLte
        {
            get { return (ISetupLteTDD)_setupCommon; }
        }

        #endregion properties
    }
}
