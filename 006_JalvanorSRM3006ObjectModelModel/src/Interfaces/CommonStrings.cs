namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Texts that the model shares.
    /// </summary>
    public static class CommonStrings
    {
        /// <summary>
        /// Name of the measuring device, given to the device info of every dataset read from it.
        /// </summary>
        public const string DeviceName = "SRM-3006";
    }
}
