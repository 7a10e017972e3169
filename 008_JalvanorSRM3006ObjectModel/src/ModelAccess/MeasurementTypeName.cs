using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Display name of a measurement type in the current language, read from the language text
    /// "ID_MeasurementTypeName.&lt;member name&gt;".
    /// </summary>
    public static class MeasurementTypeName
    {
        /// <summary>
        /// Prefix of the language IDs
        /// </summary>
        private const string IdPrefix = "ID_MeasurementTypeName.";

        /// <summary>
        /// Display name of a measurement type
        /// </summary>
        /// <param name="aMeasurementType">the measurement type</param>
        /// <returns>the localized name</returns>
        public static string Name(MeasurementType aMeasurementType)
        {
            return LanguagePicker.Instance.GetValueForID(IdPrefix + aMeasurementType.ToString());
        }

        /// <summary>
        /// Display name of a measurement type as the device memory reports it; it is first
        /// mapped by MeasurementTypeConvert, so Safety_Condensed is named like SafetyCon.
        /// </summary>
        /// <param name="aMeasurementTypeAlritra">the measurement type of the device memory</param>
        /// <returns>the localized name</returns>
        public static string Name(MeasurementTypeAlritra aMeasurementTypeAlritra)
        {
            return Name(MeasurementTypeConvert.GetMeasurementType(aMeasurementTypeAlritra));
        }
    }
}
