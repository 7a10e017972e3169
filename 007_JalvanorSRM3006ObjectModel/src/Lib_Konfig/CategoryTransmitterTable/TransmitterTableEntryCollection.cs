using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    /// <summary>
    /// Transmitters of a table. A transmitter needs a centre frequency within 0 Hz to 6 GHz, a
    /// CBW that the device offers (AvailableCbwValueList), a name of at most 35 and an antenna
    /// short name of at most 10 characters that the device can take.
    /// </summary>
    [Serializable]
    public class TransmitterTableEntryCollection : TableEntryCollection<ITransmitterTableEntry>, ITransmitterTableEntryCollection
    {
        private const double MaxFrequencyHz = 6e9;
        private const int MaxCharsForTransmitterName = 35;
        private const int MaxCharsForAntennaShortName = 10;

        public bool TryAdd(ITransmitterTableEntry entry)
        {
            if (entry == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            double fcentHz = SrmUnitConverter.Convert(entry.Fcent, entry.UnitFcent, hertz);
            if (entry.UnitFcent == null || !(fcentHz >= 0 && fcentHz <= MaxFrequencyHz))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidFrequencyRange");
                return false;
            }
            if (entry.UnitCBW == null || !AvailableCbwValueList.IsAvailable(SrmUnitConverter.Convert(entry.TransmitterCBW, entry.UnitCBW, hertz)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidCbwValue");
                return false;
            }
            if (!CheckText(entry.TransmitterName, MaxCharsForTransmitterName) || !CheckText(entry.AntennaShortName, MaxCharsForAntennaShortName))
            {
                return false;
            }
            AddEntry(entry);
            return true;
        }
    }
}
