using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable
{
    /// <summary>
    /// The resolution bandwidths of the device: 10 Hz to 20 MHz in 1-2-3-5 steps. Each call gives
    /// a new list, smallest value first.
    /// </summary>
    public static class AvailableRbwValueList
    {
        private static readonly double[] Steps = { 1, 2, 3, 5 };

        public static List<AvailableRbwValueEntry> GetAvailableRbwValueList()
        {
            List<AvailableRbwValueEntry> list = new List<AvailableRbwValueEntry>();
            foreach (double valueHz in GetAvailableValuesHz())
            {
                list.Add(CreateEntry(valueHz));
            }
            return list;
        }

        /// <summary>
        /// The device's values plus the automatic RBW at its place by size, when it is none of
        /// them. Without a unit or with a value not above 0 the automatic RBW is left out.
        /// </summary>
        public static List<AvailableRbwValueEntry> GetAvailableRbwValueList(double autoRbwValue, ICombinedSIUnit autoRbwUnit)
        {
            List<AvailableRbwValueEntry> list = GetAvailableRbwValueList();
            if (autoRbwUnit == null || !(autoRbwValue > 0))
            {
                return list;
            }
            double autoHz = SrmUnitConverter.ToHertz(autoRbwValue, autoRbwUnit);
            int index = 0;
            while (index < list.Count && SrmUnitConverter.ToHertz(list[index].RbwValue, list[index].RbwUnit) < autoHz)
            {
                index++;
            }
            if (index == list.Count || SrmUnitConverter.ToHertz(list[index].RbwValue, list[index].RbwUnit) != autoHz)
            {
                list.Insert(index, new AvailableRbwValueEntry(autoRbwValue, autoRbwUnit));
            }
            return list;
        }

        /// <summary>
        /// True when the value (in Hz) is one the device offers; rounding left by a unit
        /// conversion (0.3 MHz) is tolerated.
        /// </summary>
        internal static bool IsAvailable(double valueHz)
        {
            foreach (double available in GetAvailableValuesHz())
            {
                if (System.Math.Abs(available - valueHz) <= available * 1e-9)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The values in Hz, ascending.
        /// </summary>
        internal static List<double> GetAvailableValuesHz()
        {
            List<double> values = new List<double>();
            for (double decade = 10; decade <= 1e6; decade *= 10)
            {
                foreach (double step in Steps)
                {
                    values.Add(step * decade);
                }
            }
            values.Add(1e7);
            values.Add(2e7);
            return values;
        }

        /// <summary>
        /// The value in the largest unit that keeps it at 1 or more (300000 Hz: 300 kHz).
        /// </summary>
        private static AvailableRbwValueEntry CreateEntry(double valueHz)
        {
            ICombinedSIUnit unit = SrmUnitConverter.GetFrequencyUnit(valueHz);
            return new AvailableRbwValueEntry(SrmUnitConverter.Convert(valueHz, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz), unit), unit);
        }
    }
}
