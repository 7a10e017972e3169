using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable
{
    [Serializable]
    public class CableCalibrationPointEntryCollection : FrequencyEntryCollection<ICableCalibrationPointEntry>, ICableCalibrationPointEntryCollection
    {
        /// <summary>
        /// Besides the frequency rules of the table, the point needs a unit and a finite value.
        /// </summary>
        public bool TryAdd(ICableCalibrationPointEntry entry)
        {
            if (entry != null && (entry.AttenuationUnit == null || float.IsNaN(entry.Attenuation) || float.IsInfinity(entry.Attenuation)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            return TryAddFrequencyEntry(entry);
        }
    }
}
