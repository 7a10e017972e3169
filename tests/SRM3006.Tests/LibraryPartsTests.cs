/*
 * Tests library parts without the window: a firmware update package is built from a SHA1 checksum,
 * a metafile and a zip, then unzipped into another folder and read back. A metafile with neither a
 * readme nor firmware information is refused. A logger write, with a context item set, reaches a
 * Trace listener. The firmware tests write their files in a folder from TestFolders.Create.
 */
using System;
using System.Diagnostics;
using System.IO;
using Jalvanor.SRM3006.FwUpdateUtils;
using Xunit;

namespace SRM3006.Tests
{
    public class LibraryPartsTests
    {
        [Fact]
        public void FirmwarePackageIsWrittenZippedAndReadBack()
        {
            string dir = TestFolders.Create();
            string fw = Path.Combine(dir, "fw.bin");
            string readme = Path.Combine(dir, "readme.txt");
            File.WriteAllBytes(fw, new byte[] { 1, 2, 3, 4 });
            File.WriteAllText(readme, "notes");
            // The same checksum call is made again below on the unzipped files and the versions
            // read back, so an equal result shows that the contents and versions came through the
            // round trip unchanged.
            string checksum = Convert.ToBase64String(FwUpdateMetafileChecksumHelper.CreateSHA1Checksum(
                "SRM-3006", readme, null, null, "1.2.3.4", fw, "2.0.0.0", "3.0.0.0"));
            string meta = Path.Combine(dir, FwUpdateMetafile.metaFilename);
            Assert.True(new FwUpdateMetafile(meta).WriteFile("SRM-3006", checksum, "readme.txt", null,
                new Fileinformation("fw.bin", new Version(1, 2, 3, 4)), new Version(2, 0, 0, 0), new Version(3, 0, 0, 0)));

            string zip = Path.Combine(dir, "update.zip");
            Assert.True(new FwUpdateZipper().CreateZip(zip, meta, readme, null, fw));
            string outDir = Path.Combine(dir, "out");
            Assert.True(new FwUpdateZipper().UnzipFile(zip, outDir));

            string model, sum, readMeName; Fileinformation bl, fwInfo; Version tools, ts;
            Assert.True(new FwUpdateMetafile(Path.Combine(outDir, FwUpdateMetafile.metaFilename)).ReadFile(
                out model, out sum, out readMeName, out bl, out fwInfo, out tools, out ts));
            Assert.Equal("SRM-3006", model);
            Assert.Equal(checksum, sum);
            Assert.Equal("fw.bin", fwInfo.FileName);
            Assert.Equal(new Version(1, 2, 3, 4), fwInfo.FileVersion);
            Assert.Null(bl);
            // Comparing the bytes shows that zipping and unzipping keep the firmware content as
            // written.
            Assert.Equal(File.ReadAllBytes(fw), File.ReadAllBytes(Path.Combine(outDir, "fw.bin")));
            Assert.Equal(checksum, Convert.ToBase64String(FwUpdateMetafileChecksumHelper.CreateSHA1Checksum(
                model, Path.Combine(outDir, "readme.txt"), null, null, fwInfo.FileVersion.ToString(4),
                Path.Combine(outDir, "fw.bin"), "2.0.0.0", "3.0.0.0")));
        }

        [Fact]
        public void FirmwarePackageWithoutFilesIsRefused()
        {
            string meta = Path.Combine(TestFolders.Create(), FwUpdateMetafile.metaFilename);
            // With an empty readme name and null firmware information, WriteFile returns false and
            // must leave no metafile behind.
            Assert.False(new FwUpdateMetafile(meta).WriteFile("SRM-3006", "x", "", null, null, new Version(), new Version()));
            Assert.False(File.Exists(meta));
        }

        [Fact]
        public void LoggerWriteReachesTheLog()
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            // The listener is removed in finally, so a failing write does not leave this writer
            // attached for later tests.
            Trace.Listeners.Add(listener);
            try
            {
                Alritra.Logging.Logger.SetContextItem("user", "tester");
                Alritra.Logging.Logger.Write("device answered", new Alritra.Logging.CategoriesCollection(),
                    Alritra.Logging.Priority.Medium, 7, TraceEventType.Warning, "Comm", null);
                Alritra.Logging.Logger.FlushContextItems();
            }
            finally { Trace.Listeners.Remove(listener); }
            string text = log.ToString();
            Assert.Contains("device answered", text);
            // The context item set before the write is expected in the same output, as
            // "user=tester".
            Assert.Contains("user=tester", text);
        }
    }
}
