using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration.LibraryBaseHelper
{
    /// <summary>
    /// Checks and look-ups shared by the category presenters. The checks return true when the
    /// value is fine and give the reason in errorText otherwise.
    /// </summary>
    internal static class CategoryPresenterHelper
    {
        /// <summary>
        /// tells where the items of the library are stored: in the configuration or in a
        /// library; empty without library
        /// </summary>
        internal static string GetStorageInformationString(ILibraryBase libraryBase)
        {
            if (libraryBase == null)
            {
                return String.Empty;
            }
            if (libraryBase is IConfiguration)
            {
                return LanguagePicker.Instance.GetValueForID("ID_ConfigurationText");
            }
            return LanguagePicker.Instance.GetValueForID("ID_LibraryText");
        }

        /// <summary>
        /// the library that holds the item, or null for no item or an item in no library
        /// </summary>
        internal static ILibraryBase GetLibraryBase<T>(T item) where T : IItemBase
        {
            if (item == null)
            {
                return null;
            }
            return item.Parent as ILibraryBase;
        }

        /// <summary>
        /// true when the long name holds more than blanks
        /// </summary>
        internal static bool IsLongnameGiven(string value, out string errorText)
        {
            return IsNameGiven(value, "ID_LongnameEmpty", out errorText);
        }

        /// <summary>
        /// true when the short name holds more than blanks
        /// </summary>
        internal static bool IsShortnameGiven(string value, out string errorText)
        {
            return IsNameGiven(value, "ID_ShortnameEmpty", out errorText);
        }

        /// <summary>
        /// true when the name holds more than blanks; otherwise errorText is the text of emptyTextId
        /// </summary>
        private static bool IsNameGiven(string value, string emptyTextId, out string errorText)
        {
            errorText = String.Empty;
            if (String.IsNullOrEmpty(value) || value.Trim().Length == 0)
            {
                errorText = LanguagePicker.Instance.GetValueForID(emptyTextId);
                return false;
            }
            return true;
        }

        /// <summary>
        /// true when there is an item to change
        /// </summary>
        internal static bool CheckForNullItemToChange(object item, out string errorText)
        {
            errorText = String.Empty;
            if (item == null)
            {
                errorText = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            return true;
        }
    }
}
