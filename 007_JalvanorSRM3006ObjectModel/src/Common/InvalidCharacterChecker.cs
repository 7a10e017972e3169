namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Names go to the device inside double quotes, and its replies separate values by ',' and end
    /// with ';', so these characters and control characters cannot be part of a name.
    /// </summary>
    public static class InvalidCharacterChecker
    {
        private static readonly char[] InvalidCharacters = { '"', ',', ';' };

        /// <summary>
        /// True when the string holds no invalid character; an empty string is valid.
        /// </summary>
        public static bool CheckStringForInvalidCharacters(string value)
        {
            foreach (char c in value)
            {
                if (char.IsControl(c) || System.Array.IndexOf(InvalidCharacters, c) >= 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
