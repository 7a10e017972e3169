namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Process that outputs datasets from one store to another (or to a file).
    /// </summary>
    public enum DatasetOutputProcess
    {
        /// <summary>Save datasets of the device memory into the database.</summary>
        DeviceMemorySave,
        /// <summary>Delete datasets from the device memory.</summary>
        DeviceMemoryDelete,
        /// <summary>Clean up the device memory's temporary store.</summary>
        DeviceMemoryClean,
        /// <summary>Delete datasets from the database.</summary>
        DatabaseDelete,
        /// <summary>Paste copied datasets into the database.</summary>
        DatabasePaste,
        /// <summary>Rename datasets of the database.</summary>
        DatabaseRename,
        /// <summary>Clean up the database.</summary>
        DatabaseClean,
        /// <summary>Export datasets to CSV files.</summary>
        DatabaseExport,
        /// <summary>Import datasets from CSV files or a ZIP backup.</summary>
        DbImport,
        /// <summary>Back up datasets of the database into a ZIP file.</summary>
        ZipArchiveSrc,
        /// <summary>Restore datasets from a ZIP file.</summary>
        ZipArchiveDst,
        /// <summary>Write datasets into a report.</summary>
        WriteToWord,
        /// <summary>Read a dataset to show it.</summary>
        Reading,
        /// <summary>Count the datasets the database list would give.</summary>
        Check,
        /// <summary>Pick the rows of given measurements in the database list (as for a paste).</summary>
        Show,
        /// <summary>A process the device memory list gives no entries for.</summary>
        CreatingReport,
        /// <summary>A process the device memory list gives no entries for.</summary>
        Writing,
        /// <summary>A process the device memory list gives no entries for.</summary>
        Sending,
        /// <summary>A process the device memory list gives no entries for.</summary>
        Receiving,
        /// <summary>No process (the device memory list gives no entries).</summary>
        Nothing
    }
}
