using System;
using System.Diagnostics;
using System.IO;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// A trace listener, named in app.config, that writes the program's log to a file in the
    /// user's own application data folder (SRM3006 below LocalApplicationData), which the user can
    /// always write, wherever the program is installed.
    /// </summary>
    public class UserFolderTraceListener : TextWriterTraceListener
    {
        public UserFolderTraceListener(string fileName)
            : base(GetPath(fileName))
        {
        }

        private static string GetPath(string fileName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SRM3006");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
