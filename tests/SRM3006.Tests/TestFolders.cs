using System;
using System.IO;

namespace SRM3006.Tests
{
    /// <summary>A new empty folder under the system's temporary folder for one test.</summary>
    internal static class TestFolders
    {
        public static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "srm3006-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
