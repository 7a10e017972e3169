using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Item with the TryParse pattern: a rejected TrySet.. stores its reason in LastError, which
    /// GetLastError returns until the next rejection overwrites it.
    /// </summary>
    [Serializable]
    public class ItemTryParseBase : ItemBase, ITryParsePattern
    {
        private string _lastError = string.Empty;

        protected string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }

        public string GetLastError()
        {
            return _lastError;
        }

        /// <summary>
        /// False, with the reason in LastError, for a text that is null, longer than maxChars or
        /// holds characters the device cannot take.
        /// </summary>
        protected bool CheckText(string text, int maxChars)
        {
            if (text == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (text.Length > maxChars)
            {
                LastError = string.Format(LanguagePicker.Instance.GetValueForID("ID_StringExceedsMaximumNumber"), maxChars);
                return false;
            }
            if (!InvalidCharacterChecker.CheckStringForInvalidCharacters(text))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidCharactersInString");
                return false;
            }
            return true;
        }
    }
}
