namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Kind of store that a dataset belongs to.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>No store chosen.</summary>
        NotAvailable,
        Database,
        /// <summary>The memory of the connected device.</summary>
        DeviceMemory,
        /// <summary>Datasets read in from CSV files or a ZIP backup.</summary>
        DbImport,
        /// <summary>Datasets copied from a database for pasting.</summary>
        DbPaste,
        /// <summary>The device link itself, before any memory was read.</summary>
        DeviceMemoryConnection,
        /// <summary>The SRM database a copy taken from the device memory is re-targeted to.</summary>
        SrmDatabase
    }
}
