namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Converts the setup values of a dataset read from the device memory into the model's values.
    /// The device memory keeps storing mode, averaging method, trigger and sensitivity in the
    /// model's own enums (the unit too), so those are taken over as they are; the video bandwidth, which the
    /// device memory keeps as on/off, becomes the model's video bandwidth mode.
    /// </summary>
    public static class SubMeasurementTypeConvert
    {
        /// <summary>
        /// Storing mode of the dataset
        /// </summary>
        public static StoringMode GetStoringMode(this StoringMode aStoringMode)
        {
            return aStoringMode;
        }

        /// <summary>
        /// Averaging method of the dataset
        /// </summary>
        public static AvgMethod GetAvgMethod(this AvgMethod aAvgMethod)
        {
            return aAvgMethod;
        }

        /// <summary>
        /// Video bandwidth mode of the dataset
        /// </summary>
        public static VbwMode GetVbwMode(this OnOff aVbwMode)
        {
            return aVbwMode == OnOff.On ? VbwMode.On : VbwMode.Off;
        }

        /// <summary>
        /// Trigger mode of the dataset
        /// </summary>
        public static TriggerMode GetTriggerMode(this TriggerMode aTriggerMode)
        {
            return aTriggerMode;
        }

        /// <summary>
        /// Trigger edge of the dataset
        /// </summary>
        public static TriggerEdge GetTriggerEdge(this TriggerEdge aTriggerEdge)
        {
            return aTriggerEdge;
        }

        /// <summary>
        /// Unit of the dataset as the device memory keeps it
        /// </summary>
        public static SRMUnit GetSRMUnitAlritra(this SRMUnit aUnit)
        {
            return aUnit;
        }

        /// <summary>
        /// Sensitivity of the dataset
        /// </summary>
        public static Sensitivity GetSensitivity(this Sensitivity aSensitivity)
        {
            return aSensitivity;
        }
    }
}
