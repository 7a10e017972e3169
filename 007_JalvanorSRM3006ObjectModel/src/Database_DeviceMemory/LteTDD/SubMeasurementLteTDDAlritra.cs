/*
 * Extends the LTE sub-measurement with one extra setup value, the up and down link configuration
 * string. All LTE setup, traces and common values come from the base. Clone, Equals and CreateNew
 * are overridden so that the extra string is copied and compared, and the right type is produced.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD
{
    /// <summary>
    /// LTE TDD sub-measurement: an LTE sub-measurement with the up and down link configuration.
    /// </summary>
    [Serializable]
    public class SubMeasurementLteTDDAlritra : SubMeasurementLteAlritra, ISubMeasurementLteTDDAlritra
    {
        /// <summary>
        /// Starts empty rather than null; the setter accepts any value, including null.
        /// </summary>
        private string _upDownLinkConfig = string.Empty;

        public SubMeasurementLteTDDAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.LteTDD; }
        }

        /// <summary>
        /// Up and down link configuration as the device sends it.
        /// </summary>
        public string UpDownLinkConfig
        {
            get { return _upDownLinkConfig; }
            set { _upDownLinkConfig = value; }
        }

        protected override ISubMeasurementAlritra CreateNew()
        {
            return new SubMeasurementLteTDDAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            SubMeasurementLteTDDAlritra clonedItem = (SubMeasurementLteTDDAlritra)base.Clone();
            // Strings are immutable, so copying the reference is enough.
            clonedItem._upDownLinkConfig = _upDownLinkConfig;
            return clonedItem;
        }

        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementLteTDDAlritra theOther = other as SubMeasurementLteTDDAlritra;
            // Uses the string == operator, so equal text counts as equal; from this side, a plain
            // LTE sub-measurement never equals a TDD one.
            return theOther != null && base.Equals(other) && theOther._upDownLinkConfig == _upDownLinkConfig;
        }
    }
}
