/*
 * Adds two settings to the generic spectrum trace collection: the number of spatial averages and
 * the frequency step between values. Both are changed only through TrySet methods that refuse
 * negative input and set LastError. Clone and Equals extend the base versions with these two
 * fields.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum
{
    /// <summary>
    /// Spectrum traces with the number of spatial averages and the frequency step.
    /// </summary>
    [Serializable]
    public class TraceCollectionSpectrumAlritra : TraceCollectionAlritra<ITraceSpectrumAlritra, ITraceSpectrumValueAlritra>, ITraceCollectionSpectrumAlritra
    {
        /// <summary>
        /// Starts at 0, which TrySetNumberSpatialAverages also accepts; only negative counts are
        /// refused.
        /// </summary>
        private long _numberSpatialAverages;
        /// <summary>
        /// Starts at 0. A step of 0 is accepted, while a negative step such as -12.5 is refused and
        /// leaves the old value.
        /// </summary>
        private double _deltaFrequency;

        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }

        public bool TrySetNumberSpatialAverages(long numberSpatialAverages)
        {
            if (numberSpatialAverages < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _numberSpatialAverages = numberSpatialAverages;
            return true;
        }

        public double DeltaFrequency
        {
            get { return _deltaFrequency; }
        }

        public bool TrySetDeltaFrequency(double deltaFrequency)
        {
            if (deltaFrequency < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _deltaFrequency = deltaFrequency;
            return true;
        }

        /// <summary>
        /// Supplies an empty instance of this class to the generic base. The cast in Clone needs
        /// base.Clone to return this class.
        /// </summary>
        protected override TraceCollectionAlritra<ITraceSpectrumAlritra, ITraceSpectrumValueAlritra> CreateNew()
        {
            return new TraceCollectionSpectrumAlritra();
        }

        public override object Clone()
        {
            TraceCollectionSpectrumAlritra clonedItem = (TraceCollectionSpectrumAlritra)base.Clone();
            // The base Clone copies the traces; these two fields are copied here.
            clonedItem._numberSpatialAverages = _numberSpatialAverages;
            clonedItem._deltaFrequency = _deltaFrequency;
            return clonedItem;
        }

        /// <summary>
        /// The as-cast turns null and other classes into false. Equal collections must also agree
        /// on the spatial-average count and the frequency step.
        /// </summary>
        public override bool Equals(object obj)
        {
            TraceCollectionSpectrumAlritra other = obj as TraceCollectionSpectrumAlritra;
            return other != null && base.Equals(obj) && other._numberSpatialAverages == _numberSpatialAverages &&
                   other._deltaFrequency.Equals(_deltaFrequency);
        }

        /// <summary>
        /// Only the base hash is used. The two extra fields take part in Equals but not in the
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
