/*
 * Keeps the services of a service table and guards their values. AddNew and TryAdd append entries,
 * and the TryChange.. methods alter an entry already in the table. Each Try.. method runs its
 * checks first and changes nothing when one fails, leaving the reason in LastError. Frequencies
 * and RBWs are converted to Hz before they are compared, so any frequency unit can be used.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable
{
    /// <summary>
    /// Services of a service table. A service needs a band within 0 Hz to 6 GHz whose lower edge
    /// lies below its upper edge, an RBW that the device offers (AvailableRbwValueList) and a name
    /// of at most 35 characters that the device can take.
    /// </summary>
    [Serializable]
    public class ServiceTableEntryCollection : TableEntryCollection<IServiceTableEntry>, IServiceTableEntryCollection
    {
        /// <summary>
        /// Upper limit in Hz, inclusive: a band ending at exactly 6 GHz passes.
        /// </summary>
        private const double MaxFrequencyHz = 6e9;
        private const int MaxCharsForServiceName = 35;

        /// <summary>
        /// Appends a service over the whole band of the device (9 kHz to 6 GHz) with an RBW of
        /// 1 MHz.
        /// </summary>
        public IServiceTableEntry AddNew()
        {
            // These defaults do not go through the checks but meet them: 9 kHz is 9000 Hz, at
            // least 0 and below 6e9 Hz, and 1 MHz is one of the offered RBWs.
            ServiceTableEntry entry = new ServiceTableEntry(
                9, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.KiloHertz),
                6, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.GigaHertz),
                1, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz),
                "New Service", RbwSetMode.BothManual);
            AddEntry(entry);
            return entry;
        }

        /// <summary>
        /// Takes a ServiceTableEntry whose values follow the rules of the table.
        /// </summary>
        public bool TryAdd(IServiceTableEntry entry)
        {
            // A null entry fails this test too, as does any other implementation of the interface,
            // which the later casts to ServiceTableEntry need.
            if (!(entry is ServiceTableEntry))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            // The checks run in this order and stop at the first that fails, so the later ones are
            // skipped.
            if (!CheckFrequencyRange(entry.FrequencyLow, entry.UnitFrequencyLow, entry.FrequencyHigh, entry.UnitFrequencyHigh)
                || !CheckRbw(entry.ServiceRBW, entry.UnitRBW)
                || !CheckText(entry.ServiceName, MaxCharsForServiceName))
            {
                return false;
            }
            AddEntry(entry);
            return true;
        }

        public bool TryChangeFrequencyRange(IServiceTableEntry entry, double frequencyLow, ICombinedSIUnit unitFrequencyLow, double frequencyHigh, ICombinedSIUnit unitFrequencyHigh)
        {
            // The entry is changed only after both checks pass, so a refused call leaves its old
            // band in place.
            if (!CheckEntryInCollection(entry) || !CheckFrequencyRange(frequencyLow, unitFrequencyLow, frequencyHigh, unitFrequencyHigh))
            {
                return false;
            }
            ((ServiceTableEntry)entry).SetFrequencyRange(frequencyLow, unitFrequencyLow, frequencyHigh, unitFrequencyHigh);
            return true;
        }

        public bool TryChangeServiceRBW(IServiceTableEntry entry, double rbw, ICombinedSIUnit unitRbw, RbwSetMode rbwSetMode)
        {
            // Only the RBW and its unit are checked; rbwSetMode is passed on as given.
            if (!CheckEntryInCollection(entry) || !CheckRbw(rbw, unitRbw))
            {
                return false;
            }
            ((ServiceTableEntry)entry).SetRbw(rbw, unitRbw, rbwSetMode);
            return true;
        }

        public bool TryChangeServiceName(IServiceTableEntry entry, string serviceName)
        {
            if (!CheckEntryInCollection(entry) || !CheckText(serviceName, MaxCharsForServiceName))
            {
                return false;
            }
            ((ServiceTableEntry)entry).SetServiceName(serviceName);
            return true;
        }

        private bool CheckFrequencyRange(double frequencyLow, ICombinedSIUnit unitFrequencyLow, double frequencyHigh, ICombinedSIUnit unitFrequencyHigh)
        {
            if (unitFrequencyLow == null || unitFrequencyHigh == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            double lowHz = SrmUnitConverter.ToHertz(frequencyLow, unitFrequencyLow);
            double highHz = SrmUnitConverter.ToHertz(frequencyHigh, unitFrequencyHigh);
            // The condition is a negated conjunction, so NaN, for which every comparison is false,
            // is refused as well. Example: 100 MHz to 50 MHz gives 1e8 < 5e7, which is false, so
            // it is refused; 0 Hz to 6 GHz passes.
            if (!(lowHz >= 0 && lowHz < highHz && highHz <= MaxFrequencyHz))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidFrequencyRange");
                return false;
            }
            return true;
        }

        private bool CheckRbw(double rbw, ICombinedSIUnit unitRbw)
        {
            // The unit is tested first, so the conversion never gets null. Example: 0.3 MHz
            // converts to about 300000 Hz and is accepted within the tolerance of IsAvailable; 4
            // kHz is not an offered value and is refused.
            if (unitRbw == null || !AvailableRbwValueList.IsAvailable(SrmUnitConverter.ToHertz(rbw, unitRbw)))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidRbwValue");
                return false;
            }
            return true;
        }
    }
}
