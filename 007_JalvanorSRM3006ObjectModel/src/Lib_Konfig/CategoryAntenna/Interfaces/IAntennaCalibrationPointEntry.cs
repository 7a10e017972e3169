using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces
{
    /// <summary>
    /// Calibration value of an antenna at one frequency, in the unit AntennaFactorUnit.
    /// </summary>
    public interface IAntennaCalibrationPointEntry : IFrequencyEntry
    {
        float CalValue { get; }

        IUnitAntennaFactor AntennaFactorUnit { get; }
    }
}
