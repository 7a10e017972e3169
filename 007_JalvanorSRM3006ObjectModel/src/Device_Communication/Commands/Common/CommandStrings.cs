namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common
{
    /// <summary>
    /// Command words of the data logger and option commands that more than one place refers to
    /// (the status bar counts the dataset reads by GetDatasetCmd).
    /// </summary>
    public static class CommandStrings
    {
        /// <summary>
        /// The index of the data logger: "DL_INDEX?".
        /// </summary>
        public const string GetIndexCmd = "DL_INDEX?";

        /// <summary>
        /// Type, storing mode, date and time of one sub-dataset: "DL_INFO? index,subindex".
        /// </summary>
        public const string GetInfoSubCmd = "DL_INFO?";

        /// <summary>
        /// The complete record of one sub-dataset: "DL_DATA? index, subindex".
        /// </summary>
        public const string GetDatasetCmd = "DL_DATA?";

        /// <summary>
        /// A stored screenshot as a binary block: "DL_SCREEN? index".
        /// </summary>
        public const string GetScreenshotCmd = "DL_SCREEN?";

        /// <summary>
        /// The device options and their states: "OPT?".
        /// </summary>
        public const string GetOptionsCmd = "OPT?";

        /// <summary>
        /// Activates an option with its code: "OPT_ACT "name",code".
        /// </summary>
        public const string ActivateOptionCmd = "OPT_ACT";

        /// <summary>
        /// Deactivates an option: "OPT_DEACT "name"".
        /// </summary>
        public const string DeactivateOptionCmd = "OPT_DEACT";
    }
}
