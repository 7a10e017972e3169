using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard
{
    [Serializable]
    public class FieldPointEntryCollection : FrequencyEntryCollection<IFieldPointEntry>, IFieldPointEntryCollection
    {
        /// <summary>
        /// Besides the frequency rules of the table, the limit needs a unit and a finite value.
        /// </summary>
        public bool TryAdd(IFieldPointEntry entry)
        {
            if (entry != null && (entry.LimitUnit == null || double.IsNaN(entry.LimitValue) || double.IsInfinity(entry.LimitValue)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            return TryAddFrequencyEntry(entry);
        }

        /// <summary>
        /// A table with copies of the entries.
        /// </summary>
        public object Clone()
        {
            FieldPointEntryCollection clone = new FieldPointEntryCollection();
            foreach (IFieldPointEntry entry in this)
            {
                clone.AddEntry(new FieldPointEntry(entry.Frequency, entry.FrequencyUnit, entry.LimitValue, entry.LimitUnit, entry.Formula));
            }
            return clone;
        }

        /// <summary>
        /// Equal when the other table holds entries with the same values and units in the same
        /// order.
        /// </summary>
        public override bool Equals(object obj)
        {
            IFieldPointEntryCollection other = obj as IFieldPointEntryCollection;
            if (other == null || other.Count != Count)
            {
                return false;
            }
            for (int i = 0; i < Count; i++)
            {
                IFieldPointEntry mine = this[i];
                IFieldPointEntry theirs = other[i];
                if (mine.Frequency != theirs.Frequency || mine.FrequencyUnit != theirs.FrequencyUnit
                    || mine.LimitValue != theirs.LimitValue || mine.Formula != theirs.Formula
                    || (mine.LimitUnit == null ? theirs.LimitUnit != null : theirs.LimitUnit == null || mine.LimitUnit.GetType() != theirs.LimitUnit.GetType()))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
