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
        /// The same name again succeeds without a change notice. GetModifiedLongnameValue has
        /// already cut the name to MaxCharsForLongName, so of TrySetText's checks only the
        /// characters can fail.
        /// </summary>
        public bool TryRenameItem(string longname)
        {
            if (longname == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            return TrySetText(ref _longName, GetModifiedLongnameValue(longname), MaxCharsForLongName);
        }

        /// <summary>
        /// Sets a text field of the item (short name, maker, ...) after the checks that a name
        /// gets: not null, at most maxChars characters, none the device cannot take. The same
        /// text again succeeds without a change notice.
        /// </summary>
        protected bool TrySetText(ref string field, string value, int maxChars)
        {
            if (value != null && value == field)
            {
                return true;
            }
            if (!CheckText(value, maxChars))
            {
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
