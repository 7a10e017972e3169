namespace Jalvanor.SRM3006.ObjectModel.Persistency.ImportLibraryBase
{
    /// <summary>
    /// Ids of the header lines of an import file, in the order they must appear; a line starts
    /// with its id (any case), then the value.
    /// </summary>
    public enum HeaderImportID
    {
        LONGNAME,
        SHORTNAME,
        MANUFACTURER,
        DEVICENAME,
        MODEL,
        SERIALNUMBER,
        CALIBRATIONDATE,
        FMIN,
        FMAX
    }
}
