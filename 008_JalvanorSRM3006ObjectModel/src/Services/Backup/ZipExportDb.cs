using System;
using System.IO;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;


namespace Jalvanor.SRM3006.ObjectModel.Services.Backup
{
    /// <summary>
    /// Holds one zip stream in a static field, so only one export can be open at a time. Each open
    /// replaces the previous stream without closing it.
    /// </summary>
    public static class ZipExportDb
    {
        #region Fields

         // Zip export file instance
        private static ZipOutputStream _fsZipExport;

        #endregion Fields

        #region Zip

        /// <summary>Open zip export file. Creates a ZipOutputStream for the zip file to be created and the Database Index file 
        ///         which shall be added to the new exported database file.zip 
        /// </summary>
        /// <param name="aZipFilenameDst"></param>
        /// <param name="aDatabaseIdxFilenameSrc"></param>
        /// <param name="aFsDatabaseSrc"></param>
        /// <returns></returns>
        public static bool openZipExportDb(string aZipFilenameDst, string aDatabaseIdxFilenameSrc, FileStream aFsDatabaseSrc)
        {
            try
            {
                // File.Create truncates an existing file at this path, so a previous archive of
                // the same name is overwritten.
                _fsZipExport = createZipFile(aZipFilenameDst);
                if (null == _fsZipExport)
                {
                    return false;
                }

                // Add db index file to zip
                addEntryToZip(aDatabaseIdxFilenameSrc, string.Empty, aFsDatabaseSrc);
            }
            catch (Exception)
            {
                // Resets the wait cursor so the form does not stay busy after a failed open.
                Cursor.Current = Cursors.Default;
                // The stream is null when createZipFile itself threw, so there is nothing to close
                // in that case.
                if (null != _fsZipExport)
                {
                    // close zip stream
                    closeZipFile();
                }
                return false;
            }

            // return true for successful opening of db export file
            return true;
        }

        /// <summary> Add Entry. Adds a file entry to the zip output stream
        /// </summary>
        /// <param name="entryFilename"></param>
        /// <param name="relpath"></param>
        /// <param name="aFsDatabaseSrc"></param>
        public static void addEntryToZip(string entryFilename, string relpath, FileStream aFsDatabaseSrc)
        {
            // Open the file to read from.
            FileStream fs;

            ZipEntry entry;

            if (! string.IsNullOrEmpty(relpath))
            {
                // A non-empty relpath puts the entry under that folder. Only the file name of
                // entryFilename is kept, so its source directory is never stored in the archive.
                entry = new ZipEntry(relpath + @"\" + Path.GetFileName(entryFilename));
            }
            else
            {
                entry = new ZipEntry(Path.GetFileName(entryFilename));
            }

            // PutNextEntry must come before any Write, because the data is written into the entry
            // that is currently open.
            _fsZipExport.PutNextEntry(entry);

            // A caller-supplied stream is read from its current position and is left open for the
            // caller. Only a stream opened here is closed afterwards.
            if (null != aFsDatabaseSrc)
            {
                fs = aFsDatabaseSrc;
            }
            else
            {
                fs = File.OpenRead(entryFilename);
            }

            // 4K is optimum
            byte[] buffer = new byte[4096];
            int sourceBytes;
            while (true)
            {
                // Read a buffer of data
                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                // Read returns 0 at end of stream, which ends the copy. An empty source gives an
                // entry with no data.
                if (sourceBytes <= 0)
                {
                    break;
                }

                // Write buffer to ZipEntry
                _fsZipExport.Write(buffer, 0, sourceBytes);
            }

            // Update information field about dimension and date
            var fileInformation = new FileInfo(entryFilename);
            // Size and date are taken from the file on disk, not from the bytes copied. For a
            // caller-supplied stream, entryFilename must therefore still name an existing file, or
            // FileInfo.Length throws.
            entry.Size = fileInformation.Length;
            entry.DateTime = fileInformation.LastWriteTimeUtc;

            if (null == aFsDatabaseSrc) 
            {
                fs.Close();
            }

            // Closing the entry completes its data before the next PutNextEntry or Finish.
            _fsZipExport.CloseEntry();
        }

        /// <summary>Close zip file. Closes the zip stream and the zip related file stream
        /// </summary>
        public static void closeZipFile()
        {
            // Must call IsStreamOwner before calling Finish.
            _fsZipExport.IsStreamOwner = true;

            // Finish writing zip
            _fsZipExport.Finish();

            // Finish file stream of zip extract
            _fsZipExport.Close();
        }

        /// <summary>Create zip file. Create the ZipOutputStream for the new exported zip file
        /// </summary>
        /// <param name="zipFileName"></param>
        /// <returns></returns>
        private static ZipOutputStream createZipFile(string zipFileName)
        {
            // The zip stream wraps the file stream; closeZipFile sets IsStreamOwner so that
            // closing the zip stream also closes the file.
            var outStream = new ZipOutputStream(File.Create(zipFileName));

            // Compression Level: 0-9
            // 0: no(Compression)
            // 9: maximum compression 
            outStream.SetLevel(3);

            // default password is empty
            outStream.Password = string.Empty;

            // zip64 support or not
            outStream.UseZip64 = UseZip64.Off;

            return outStream;
        }
        #endregion Zip
    }
}
