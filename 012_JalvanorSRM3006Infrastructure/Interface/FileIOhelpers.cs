using System;
using System.Diagnostics;
using System.IO;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    public static class FileIOhelpers
    {
        private const int ErrorSharingViolation = 32;
        private const int ErrorLockViolation = 33;

        /// <summary>
        /// True when the exception reports a file that another process holds open (a sharing or
        /// lock violation).
        /// </summary>
        public static bool isFileLocked(Exception exception)
        {
            IOException ioException = exception as IOException;
            if (ioException == null)
            {
                return false;
            }
            int errorCode = ioException.HResult & 0xFFFF;
            return errorCode == ErrorSharingViolation || errorCode == ErrorLockViolation;
        }

        /// <summary>
        /// Opens a file or an address in the program that the desktop associates with it. Mono
        /// starts a document only as a program, so on Linux the desktop's opener (xdg-open) is
        /// started with it; an empty target fails as Process.Start does.
        /// </summary>
        public static void OpenWithShell(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix && target.Length > 0)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }
    }
}
