namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// Fixed names of the database files. A database is an index file "name.srmdb" beside a data
    /// folder "nameData" that holds one file per dataset and voice comment.
    /// </summary>
    public static class Defaults
    {
        /// <summary>
        /// Extension of the database index file, without the dot. It has five letters, so that
        /// with the dot it is six characters, as the database info panel counts.
        /// </summary>
        public const string DefaultDbExtension = "srmdb";

        /// <summary>
        /// Appended to the database name (without extension) to name its data folder.
        /// </summary>
        public const string DefaultDbDir = "Data";

        /// <summary>
        /// Extension of a dataset file in the data folder, without the dot.
        /// </summary>
        public const string DefaultDatasetExtension = "srmds";

        /// <summary>
        /// Extension of a voice comment file in the data folder, without the dot.
        /// </summary>
        public const string DefaultAudioFileExtension = "wav";

        /// <summary>
        /// Name of the folder under which a partial backup gathers its temporary database; the
        /// backup deletes the folders below it when done.
        /// </summary>
        public const string DefaultZipExportDir = "ZipExport";

        /// <summary>
        /// File name of a database that the program creates by itself (the device memory's
        /// temporary database).
        /// </summary>
        public const string DefaultDbFileNameWithExtension = "Database." + DefaultDbExtension;
    }
}
