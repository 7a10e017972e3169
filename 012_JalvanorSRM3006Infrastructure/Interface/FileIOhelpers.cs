using System;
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
    }
}
