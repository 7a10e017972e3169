using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Services.Restore
{
    /// <summary>
    /// Restore of a zip backup (as ZipExportDb writes it: the database index file at the root,
    /// the dataset and audio files under the database's data folder).
    /// </summary>
    public static class ZipImportDb
    {
        #region Zip

        /// <summary>Unpacks a zip backup into a folder, which is emptied first.
        /// </summary>
        /// <param name="aZipFilenameSrc">the zip backup</param>
        /// <param name="aDirectoryDst">the folder to unpack into</param>
        /// <returns>the index file of the unpacked database; null if the zip could not be unpacked
        /// or holds no database</returns>
        public static string StartZipImportDb(string aZipFilenameSrc, string aDirectoryDst)
        {
            try
            {
                if (Directory.Exists(aDirectoryDst))
                {
                    Directory.Delete(aDirectoryDst, true);
                }
                Directory.CreateDirectory(aDirectoryDst);

                using (ZipFile zipFile = new ZipFile(aZipFilenameSrc))
                {
                    foreach (ZipEntry entry in zipFile)
                    {
                        if (!entry.IsFile)
                        {
                            continue;
                        }

                        // ZipExportDb writes the folder of an entry with a backslash.
                        string[] entryPath = entry.Name.Split('\\', '/');
                        string filename = Path.Combine(aDirectoryDst, Path.Combine(entryPath));
                        Directory.CreateDirectory(Path.GetDirectoryName(filename));

                        using (Stream zipStream = zipFile.GetInputStream(entry))
                        using (FileStream fs = File.Create(filename))
                        {
                            zipStream.CopyTo(fs);
                        }
                    }
                }

                string[] databaseIdxFilenames = Directory.GetFiles(aDirectoryDst, "*." + Defaults.DefaultDbExtension);
                return databaseIdxFilenames.Length > 0 ? databaseIdxFilenames[0] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion Zip
    }
}
