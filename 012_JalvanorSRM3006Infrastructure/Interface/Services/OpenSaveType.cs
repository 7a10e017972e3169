namespace Jalvanor.SRM3006.Infrastructure.Interface.Services
{
    /// <summary>
    /// What a file dialog of the project manager is for; each kind has its own default folder.
    /// </summary>
    public enum OpenSaveType
    {
        /// <summary>Files read into the database (CSV import).</summary>
        FILE_DATABASE,
        /// <summary>Measurement data written out (CSV export).</summary>
        MeasurementData,
        /// <summary>Backups restored into the database.</summary>
        ForDb
    }
}
