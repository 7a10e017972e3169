using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    /// <summary>
    /// The channel bandwidths the device measures a transmitter with: its resolution bandwidths
    /// (AvailableRbwValueList). Each call gives a new list, smallest value first.
    /// </summary>
    public static class AvailableCbwValueList
    {
        public static List<AvailableCbwValueEntry> GetAvailableCbwValueList()
        {
            List<AvailableCbwValueEntry> list = new List<AvailableCbwValueEntry>();
            foreach (AvailableRbwValueEntry rbw in AvailableRbwValueList.GetAvailableRbwValueList())
            {
                list.Add(new AvailableCbwValueEntry(rbw.RbwValue, rbw.RbwUnit));
            }
            return list;
        }

        /// <summary>
        /// The device's values plus the automatic CBW at its place by size, when it is none of
        /// them (see AvailableRbwValueList).
        /// </summary>
        public static List<AvailableCbwValueEntry> GetAvailableCbwValueList(double autoCbwValue, ICombinedSIUnit autoCbwUnit)
        {
            List<AvailableCbwValueEntry> list = new List<AvailableCbwValueEntry>();
            foreach (AvailableRbwValueEntry rbw in AvailableRbwValueList.GetAvailableRbwValueList(autoCbwValue, autoCbwUnit))
            {
                list.Add(new AvailableCbwValueEntry(rbw.RbwValue, rbw.RbwUnit));
            }
            return list;
        }

        /// <summary>
        /// The largest value not above cbwHz (in Hz); the smallest value when cbwHz lies below all.
        /// </summary>
        public static AvailableCbwValueEntry GetNearestEntryFromBottom(double cbwHz)
        {
            List<AvailableCbwValueEntry> list = GetAvailableCbwValueList();
            AvailableCbwValueEntry nearest = list[0];
            foreach (AvailableCbwValueEntry entry in list)
            {
                if (SrmUnitConverter.ToHertz(entry.CbwValue, entry.CbwUnit) <= cbwHz)
                {
                    nearest = entry;
                }
            }
            return nearest;
        }

        internal static bool IsAvailable(double valueHz)
        {
            return AvailableRbwValueList.IsAvailable(valueHz);
        }
    }
}
