/*
 * Defines an abstract, serializable configuration item that carries a short name and two
 * collections of field-point entries, one E-field and one H-field. A change inside either
 * collection is re-raised as the item's own change notification, and the subscription moves
 * whenever a collection is replaced. Short names are adjusted by an overridable hook and then
 * checked for length and allowed characters. Clone builds the copy through a subclass factory and
 * copies collections, short name, parent and long name. UserStandard forces a "USR_" prefix on
 * long names and a "U_" prefix on short names before the base rules apply.
 */
using System;
using System.Collections.Generic;
using Alritra.Logging;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard
{
    [Serializable]
    public abstract class Standard : ItemLongNameBase, IStandardInternal
    {
        #region private fields

        private string _shortName;
        private IFieldPointEntryCollection _hField;
        private IFieldPointEntryCollection _eField;
        #endregion

        #region abstract methods
        /// <summary>
        /// Used by Clone so that a copy has the same derived type as the original.
        /// </summary>
        protected abstract IStandard CreateNew();

        #endregion

        #region construction, finalisation
        public Standard()
            : this("New Standard")
        {
        }

        /// <summary>
        /// The short name and both collections go through their property setters. This runs the
        /// short-name rules and subscribes to the collections' change events. For UserStandard,
        /// "Standard" becomes "U_Standard", which is exactly 10 characters.
        /// </summary>
        public Standard(string longname) :
            base(longname)
        {
            ShortName = "Standard";
            HField = new FieldPointEntryCollection();
            EField = new FieldPointEntryCollection();
        }
        #endregion

        #region properties of IStandard

        public string ShortName
        {
            get { return _shortName; }
            set
            {
                // TrySetShortName reports failure through LastError. This setter turns that
                // failure into an ArgumentException.
                if (!TrySetShortName(value))
                {
                    throw new System.ArgumentException(GetLastError());
                }
            }
        }

        public short NumberEFieldPoints
        {
            get
            {
                return (short)EField.Count;
            }
        }

        public short NumberHFieldPoints
        {
            get
            {
                return (short)HField.Count;
            }
        }

        public IFieldPointEntryCollection HField
        {
            get
            {
                return _hField;
            }
            // Detaches the old collection's change event before attaching the new one, so a
            // replaced collection no longer raises changes for this item. A null collection is
            // accepted and simply not subscribed.
            set
            {
                DeRegisterForCalibrationTableEvents(HField);
                _hField = value;
                RegisterForCalibrationTableEvents(HField);
                NotifyItemChanged(this, new ItemEventArgs(this));
            }
        }

        public IFieldPointEntryCollection EField
        {
            get
            {
                return _eField;
            }
            set
            {
                DeRegisterForCalibrationTableEvents(EField);
                _eField = value;
                RegisterForCalibrationTableEvents(EField);
                NotifyItemChanged(this, new ItemEventArgs(this));
            }
        }
        #endregion

        void RegisterForCalibrationTableEvents(IFieldPointEntryCollection calibrationCollection)
        {
            if (calibrationCollection == null)
            {
                return;
            }
            calibrationCollection.OnItemChanged += new ItemChangedEventHandler(calibrationCollection_OnItemChanged);
        }

        private void DeRegisterForCalibrationTableEvents(IFieldPointEntryCollection calibrationCollection)
        {
            if (calibrationCollection == null)
            {
                return;
            }
            calibrationCollection.OnItemChanged -= new ItemChangedEventHandler(calibrationCollection_OnItemChanged);
        }

        /// <summary>
        /// The sender stays the collection, while the event arguments name this standard as the
        /// changed item.
        /// </summary>
        void calibrationCollection_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, new ItemEventArgs(this));
        }

        #region methods of IStandard

        /// <summary>
        /// The copy's parts are set first and then it is renamed to this item's long name. The
        /// results of both the rename and the short-name copy are not checked.
        /// </summary>
        public object Clone()
        {
            IStandard s = CreateNew();
            SetSameSingleParts(s);
            s.IsDataValid = true;
            (s as IStandardInternal).TryRenameItem(LongName);
            return s;
        }

        /// <summary>
        /// Both collections are cloned through their own Clone methods. The Parent reference is
        /// shared with the original.
        /// </summary>
        protected void SetSameSingleParts(IStandard s)
        {
            s.EField = (IFieldPointEntryCollection)EField.Clone();
            s.HField = (IFieldPointEntryCollection)HField.Clone();
            string x = ShortName;
            s.TrySetShortName(x);
            s.Parent = this.Parent;
        }

        /// <summary>
        /// Compares long name, short name and both collections through their own Equals. Parent and
        /// IsDataValid are not compared. A null argument throws on the first access.
        /// </summary>
        public bool Equals(IStandard other)
        {
            if (other.LongName != this.LongName)
            {
                return false;
            }
            if (other.ShortName != this.ShortName)
            {
                return false;
            }
            if (!other.EField.Equals(this.EField))
            {
                return false;
            }
            if (!other.HField.Equals(this.HField))
            {
                return false;
            }
            return true;
        }

        #endregion
        #region methods of IStandardInternal

        public override int MaxCharsForLongName
        {
            get
            {
                return 35;
            }
        }

        public int MaxCharsForShortname
	    {
            get
            {
                return 10;
            }
	    }

        
        /// <summary>
        /// A value equal to the current name returns true before any modification or notification.
        /// Otherwise the value is first adjusted by GetModifiedShortName and then length-checked,
        /// so a prefix added by a subclass counts toward the limit of 10. A null value that differs
        /// from the current name throws at the length check in the base class.
        /// </summary>
        public bool TrySetShortName(string value)
        {
            if (value == _shortName)
            {
                return true;
            }
            value = GetModifiedShortName(value);
            if (value.Length > MaxCharsForShortname)
            {
                LastError = string.Format (LanguagePicker.Instance.GetValueForID("ID_StringExceedsMaximumNumber"), MaxCharsForShortname);
                return false;
            }

            if (!InvalidCharacterChecker.CheckStringForInvalidCharacters(value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidCharactersInString"); 
                return false;
            }
            _shortName = value;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        /// <summary>
        /// Shortname darf eine Länge von MaxCharsForShortname haben und muß entsprechend bis dorthin 
        /// ggf. gekürzt werden. Hier die Möglichkeit vorhanden, dies in abgeleiteten Klassen anders
        /// zu handhaben, z. B. bei Anwenderstandards.
        /// </summary>
        /// <param name="shortname">Zu modifizierender Shortname.</param>
        /// <returns>Modifizierter String.</returns>
        protected virtual string GetModifiedShortName(string shortname)
        {
            return shortname;
        }
        #endregion
        #region methods of ICheckMinTableEntriesForTransfer
        /// <summary>
        /// Returns true, with failedItems left null, when at least one of the two collections
        /// passes. Only when both fail does it return false, with both collections' failure lists
        /// combined.
        /// </summary>
        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            failedItems = null;
            List<IMinCheckDto> faileditemsehelper;
            List<IMinCheckDto> failedItemshhelper;
            bool ef = EField.CheckMinTableEntriesForTransfer(out faileditemsehelper, LanguagePicker.Instance.GetValueForID ("ID_MinCheckTypeStandardEFieldEntryCollection"), LongName);
            bool hf = HField.CheckMinTableEntriesForTransfer(out failedItemshhelper, LanguagePicker.Instance.GetValueForID("ID_MinCheckTypeStandardHFieldEntryCollection"), LongName);
            if (ef || hf)
            {
                return true;
            }
            failedItems = new List<IMinCheckDto>();
            if (!ef)
            {
                failedItems.AddRange(faileditemsehelper);
            }
            if (!hf)
            {
                failedItems.AddRange(failedItemshhelper);
            }
            return false;
        }
        #endregion
        #region methods of IGetTypeName
        public string GetTypeName()
        {
            return LanguagePicker.Instance.GetValueForID("ID_TypeStandard");
        }
        #endregion
    }

    [Serializable]
    public class UserStandard : Standard
    {
        #region fields

        /// <summary>
        /// Prefixes enforced by the overrides below. The short-name prefix takes 2 of the 10
        /// allowed characters.
        /// </summary>
        public static readonly string UserPraefix = "USR_";
        public static readonly string UserPraefixShortName = "U_";
        #endregion

        #region construction

        public UserStandard()
            : base()
        {
        }

        public UserStandard(string longname)
            : base(longname)
        {
        }
        #endregion

        #region overriden methods
        /// <summary>
        /// Returns the allowed long name based on the given argument (trunked, prefix intruduced, etc.).
        /// </summary>
        /// <param name="longname">Longname to make allowed.</param>
        /// <returns>Allowed longname.</returns>
        protected override string GetModifiedLongnameValue(string longname)
        {
            if (longname.Length < UserPraefix.Length)
            {
                longname = UserPraefix + longname;
            }
            else
            {
                if (longname.Substring(0, UserPraefix.Length) != UserPraefix)
                {
                    longname = UserPraefix + longname;
                }
            }
            return base.GetModifiedLongnameValue(longname);
        }

        /// <summary>
        /// A name shorter than "U_" gets the prefix, so "A" becomes "U_A". A name without the
        /// prefix gets it plus at most its first 8 characters, so "Calibration" becomes
        /// "U_Calibrat". A name already starting with "U_" is left as it is, and if longer than 10
        /// characters it is rejected by TrySetShortName.
        /// </summary>
        protected override string GetModifiedShortName(string shortname)
        {
            if (shortname.Length < UserPraefixShortName.Length)
            {
                shortname = UserPraefixShortName + shortname;
            }
            else
            {
                if (shortname.Substring(0, UserPraefixShortName.Length) != UserPraefixShortName)
                {
                    shortname = UserPraefixShortName + shortname.Substring(0,shortname.Length >  (MaxCharsForShortname - UserPraefixShortName.Length) ? MaxCharsForShortname - UserPraefixShortName.Length : shortname.Length);
                }
            }
            return base.GetModifiedShortName(shortname);
        }

        /// <summary>
        /// Lets Clone produce a UserStandard. The copied long name already carries the "USR_"
        /// prefix, so renaming the copy adds no second prefix.
        /// </summary>
        protected override IStandard CreateNew()
        {
            return new UserStandard();
        }
        #endregion
    }
}
