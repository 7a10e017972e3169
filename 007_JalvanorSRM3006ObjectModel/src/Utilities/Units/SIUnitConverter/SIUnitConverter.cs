using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter
{
    /// <summary>
    /// Converts a value between two SI prefixes, e.g. 2.5 (mega) to 2500000 (no prefix).
    /// </summary>
    internal static class SIUnitConverter
    {
        internal static double Convert(double value, ISIPrefix from, ISIPrefix to)
        {
            if (from == null || to == null)
            {
                return value;
            }
            if (from.Factor == to.Factor)
            {
                return value;
            }
            return value * from.Factor / to.Factor;
        }
    }
}
