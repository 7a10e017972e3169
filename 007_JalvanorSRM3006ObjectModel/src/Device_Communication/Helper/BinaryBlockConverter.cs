using System.Globalization;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Helper
{
    /// <summary>
    /// Takes the data out of a binary block of a reply: "#", one digit n, n digits giving the
    /// length L, then L chars, one per byte.
    /// </summary>
    internal static class BinaryBlockConverter
    {
        /// <summary>
        /// The bytes of the block, or null when the text is not one complete block.
        /// </summary>
        internal static byte[] GetBytes(string block)
        {
            if (block == null || block.Length < 2 || block[0] != '#')
            {
                return null;
            }
            int digits = block[1] - '0';
            if (digits < 1 || digits > 9 || block.Length < 2 + digits)
            {
                return null;
            }
            long length;
            if (!long.TryParse(block.Substring(2, digits), NumberStyles.None, CultureInfo.InvariantCulture, out length))
            {
                return null;
            }
            if (block.Length != 2 + digits + length)
            {
                return null;
            }
            return CommunicationFormatProvider.CharacterEncoding.GetBytes(block.Substring(2 + digits));
        }
    }
}
