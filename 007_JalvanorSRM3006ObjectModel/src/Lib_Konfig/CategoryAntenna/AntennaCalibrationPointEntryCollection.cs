using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna
{
    [Serializable]
    public class AntennaCalibrationPointEntryCollection : FrequencyEntryCollection<IAntennaCalibrationPointEntry>, IAntennaCalibrationPointEntryCollection
    {
        /// <summary>
        /// Besides the frequency rules of the table, the point needs a unit and a finite value.
        /// </summary>
        public bool TryAdd(IAntennaCalibrationPointEntry entry)
        {
            if (entry != null && (entry.AntennaFactorUnit == null || float.IsNaN(entry.CalValue) || float.IsInfinity(entry.CalValue)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            return TryAddFrequencyEntry(entry);
        }
    }
}
