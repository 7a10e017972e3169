/*
 * Represents a screenshot entry of the device memory that accepts only screenshot
 * sub-measurements. TryAddSubmeasurement refuses any other kind before the base can add it. The
 * typed SubMeasurementsAlritra view casts the stored list to the screenshot interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots
{
    /// <summary>
    /// A screenshot entry of the device memory; it accepts screenshot sub-measurements only.
    /// </summary>
    [Serializable]
    public class MeasurementNewScreenshotAlritra : MeasurementNewAlritra, IMeasurementNewScreenshotAlritra
    {
        public MeasurementNewScreenshotAlritra(IndexInfoAlritra info, string deviceSerial, MeasurementTypeAlritra type)
            : base(info, deviceSerial, type)
        {
        }

        IList<ISubMeasurementScreenshotAlritra> IMeasurementNewScreenshotAlritra.SubMeasurementsAlritra
        {
            // Builds a new list on every call, so changes to the returned list do not reach the
            // entry. The cast succeeds for items added through TryAddSubmeasurement, which checks
            // their type.
            get { return SubMeasurementsAlritra.Cast<ISubMeasurementScreenshotAlritra>().ToList(); }
        }

        public override bool TryAddSubmeasurement(ISubMeasurementAlritra subMeasurement)
        {
            // A null argument also fails here, because the is test is false for null.
            if (!(subMeasurement is ISubMeasurementScreenshotAlritra))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            return base.TryAddSubmeasurement(subMeasurement);
        }
    }
}
