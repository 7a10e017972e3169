using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Library item known by its long name. A new name is first adjusted by
    /// GetModifiedLongnameValue (the base cuts it to MaxCharsForLongName characters), then checked
    /// for characters that the device's remote commands cannot carry.
    /// </summary>
    [Serializable]
    public abstract class ItemLongNameBase : ItemTryParseBase, IItemLongNameBase
    {
        private string _longName = string.Empty;
        private bool _isDataValid = true;

        /// <summary>
        /// A name that TryRenameItem rejects throws an ArgumentException with the reason.
        /// </summary>
        protected ItemLongNameBase(string longname)
        {
            if (!TryRenameItem(longname))
            {
                throw new ArgumentException(GetLastError());
            }
        }

        public string LongName
        {
            get { return _longName; }
        }

        public bool IsDataValid
        {
            get { return _isDataValid; }
            set { _isDataValid = value; }
        }

        public virtual int MaxCharsForLongName
        {
            get { return 35; }
        }

        protected virtual string GetModifiedLongnameValue(string longname)
        {
            if (longname.Length > MaxCharsForLongName)
            {
                return longname.Substring(0, MaxCharsForLongName);
            }
            return longname;
        }

        /// <summary>
        /// The same name again succeeds without a change notice.
        /// </summary>
        public bool TryRenameItem(string longname)
        {
            if (longname == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            longname = GetModifiedLongnameValue(longname);
            if (longname == _longName)
            {
                return true;
            }
            if (!InvalidCharacterChecker.CheckStringForInvalidCharacters(longname))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidCharactersInString");
                return false;
            }
            _longName = longname;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        /// <summary>
        /// Sets a text field of the item (short name, maker, ...) after the checks that a name
        /// gets: not null, at most maxChars characters, none the device cannot take. The same
        /// text again succeeds without a change notice.
        /// </summary>
        protected bool TrySetText(ref string field, string value, int maxChars)
        {
            if (value == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (value == field)
            {
                return true;
            }
            if (value.Length > maxChars)
            {
                LastError = string.Format(LanguagePicker.Instance.GetValueForID("ID_StringExceedsMaximumNumber"), maxChars);
                return false;
            }
            if (!InvalidCharacterChecker.CheckStringForInvalidCharacters(value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidCharactersInString");
                return false;
            }
            field = value;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        public override string ToString()
        {
            return _longName;
        }
    }
}
