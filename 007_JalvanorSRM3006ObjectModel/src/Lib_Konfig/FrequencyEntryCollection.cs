using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    /// <summary>
    /// Table of entries at single frequencies, kept sorted by frequency with one entry per
    /// frequency.
    /// </summary>
    [Serializable]
    public abstract class FrequencyEntryCollection<T> : TableEntryCollection<T>
        where T : IFrequencyEntry
    {
        /// <summary>
        /// Refuses null, an entry without frequency unit, a negative or non-finite frequency and
        /// a frequency that the table already holds (compared in Hz); otherwise inserts the entry
        /// at its place by frequency.
        /// </summary>
        protected bool TryAddFrequencyEntry(T entry)
        {
            if (entry == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (entry.FrequencyUnit == null || double.IsNaN(entry.Frequency) || double.IsInfinity(entry.Frequency) || entry.Frequency < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            double frequencyHz = ToHertz(entry);
            int index = 0;
            while (index < Count && ToHertz(this[index]) < frequencyHz)
            {
                index++;
            }
            if (index < Count && ToHertz(this[index]) == frequencyHz)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_EntryFrequencyExists");
                return false;
            }
            InsertEntry(index, entry);
            return true;
        }

        private static double ToHertz(T entry)
        {
            return SrmUnitConverter.ToHertz(entry.Frequency, entry.FrequencyUnit);
        }
    }
}
