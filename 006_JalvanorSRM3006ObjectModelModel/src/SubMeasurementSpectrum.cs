using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A spectrum dataset.
    /// </summary>
    [Serializable]
    public class SubMeasurementSpectrum : SubMeasurement, ISubMeasurementSpectrum
    {
        #region constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public SubMeasurementSpectrum(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
            ISetupSpectrum aSetupSpecialized, ITraceCollectionSpectrum aTraceCollectionSpecialized, bool aMeasurementOverdriven)
            : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
        {
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SubMeasurementSpectrum(Database_DeviceMemory.Spectrum.Interfaces.ISubMeasurementSpectrumAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Setup of the dataset
        /// </summary>
        public ISetupSpectrum SetupSpectrum
        {
            get { return (ISetupSpectrum)_setupCommon; }
        }

        /// <summary>
        /// Traces of the dataset
        /// </summary>
        public ITraceCollectionSpectrum TraceCollectionSpectrum
        {
            get { return (ITraceCollectionSpectrum)_traceCollection; }
        }

        #endregion properties
    }
}
