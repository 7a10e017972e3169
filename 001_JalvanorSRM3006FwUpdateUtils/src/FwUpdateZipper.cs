/*
 * Packs the update files into a zip archive and unpacks such an archive into a directory.
 * CreateZip opens a compressed output stream, adds the metafile and whichever of the readme,
 * bootloader and firmware files are named, then finishes the archive. UnzipFile first checks that
 * every entry resolves inside the target directory, and only then extracts.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Jalvanor.SRM3006.FwUpdateUtils
{
    public class FwUpdateZipper
    {
        public bool CreateZip(string zipFileName, string metafileFilename, string readmeFilename, string bootloaderFilename, string fwFilename)
        {
            ZipOutputStream zs = null;
            try
            {
                if (String.IsNullOrEmpty(metafileFilename))
                    return false;

                zs = CreateZipFile(zipFileName);
                if (zs == null)
                    return false;

                AddEntryToZip(zs, metafileFilename);

                if (!string.IsNullOrEmpty(readmeFilename))
                    AddEntryToZip(zs, readmeFilename);

                if (!string.IsNullOrEmpty(bootloaderFilename))
                    AddEntryToZip(zs, bootloaderFilename);

                if (!string.IsNullOrEmpty(fwFilename))
                    AddEntryToZip(zs, fwFilename);
                
                // The zip is only completed on the success path; after an exception the output
                // file is closed but left incomplete.
                CloseZipFile(zs);
                return true;
            }
            catch (Exception)
            {
                if (zs != null)
                {
                    try
                    {
                        // Makes Close also close the underlying file stream, so the output file is
                        // released.
                        zs.IsStreamOwner = true;
                        zs.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Finish writes the central directory; setting IsStreamOwner first makes Close release the
        /// underlying file as well.
        /// </summary>
        private void CloseZipFile(ZipOutputStream zs)
        {
            zs.IsStreamOwner = true; 
            zs.Finish();
            zs.Close();
        }

        private void AddEntryToZip(ZipOutputStream zs, string entryFilename)
        {
            // Entries are named by file name only, so source directories are flattened into the
            // archive root.
            ZipEntry entry = new ZipEntry(Path.GetFileName(entryFilename));
            zs.PutNextEntry(entry);

            FileStream fileStream = File.OpenRead(entryFilename);
            byte[] buffer = new byte[4096];
            while (true)
            {
                int bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                if (bytesRead <= 0) break;
                zs.Write(buffer, 0, bytesRead);
            }

            // Size and timestamp are taken from the file on disk and set before CloseEntry.
            FileInfo fi = new FileInfo(entryFilename);
            entry.Size = fi.Length;
            entry.DateTime = fi.LastWriteTimeUtc;
            fileStream.Close();
            zs.CloseEntry();
        }


        private ZipOutputStream CreateZipFile(string zipFileName)
        {
            ZipOutputStream oZipStream = new ZipOutputStream(File.Create(zipFileName)); // create zip stream
            // Level ranges from 0 (store) to 9. With Zip64 off, the archive is held to the classic
            // format's 4 GiB limits.
            oZipStream.SetLevel(3);
            oZipStream.Password = "";
            oZipStream.UseZip64 = UseZip64.Off;
            return oZipStream;
        }

        //解压缩zip文件
        public bool UnzipFile(string zipFilename, string targetDirectory)
        {
            try 
            {
                if (!EntriesStayInside(zipFilename, targetDirectory))
                    return false;

                FastZip fz = new FastZip();
                // Overwrites existing files without prompting and applies no file or directory
                // filters; the final true restores entry timestamps.
                fz.ExtractZip(zipFilename, targetDirectory, FastZip.Overwrite.Always, null, null, null, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves each entry name against the target directory and rejects the archive if any
        /// result lies outside it. Example with target C:\out: "fw.bin" gives C:\out\fw.bin and
        /// passes, while "../x.bin" gives C:\x.bin and fails. The trailing separator on the prefix
        /// keeps C:\outside from matching C:\out. An entry that resolves to the directory itself
        /// passes the second test. An empty target means the current directory.
        /// </summary>
        private bool EntriesStayInside(string zipFilename, string targetDirectory)
        {
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(targetDirectory) ? "." : targetDirectory);
            string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            using (ZipFile zf = new ZipFile(zipFilename))
            {
                foreach (ZipEntry entry in zf)
                {
                    string entryPath = Path.GetFullPath(Path.Combine(baseDir, entry.Name));
                    if (!entryPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(entryPath.TrimEnd(Path.DirectorySeparatorChar), baseDir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                        return false;
                }
            }
            return true;
        }
    }
}
