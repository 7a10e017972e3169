using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Conversions written as value.Convert(..). Unlike SrmUnitConverter.Convert, the antenna
    /// factor conversion here takes the frequency in Hz.
    /// </summary>
    public static class SrmUnitConverterExtensions
    {
        public static double Convert(this double value, ICombinedSIUnit from, ICombinedSIUnit to)
        {
            return SrmUnitConverter.Convert(value, from, to);
        }

        public static double Convert(this double value, double frequencyHz, IUnitAntennaFactor from, IUnitAntennaFactor to)
        {
            return SrmUnitConverter.Convert(value, frequencyHz / 1e6, from, to);
        }
    }
}
