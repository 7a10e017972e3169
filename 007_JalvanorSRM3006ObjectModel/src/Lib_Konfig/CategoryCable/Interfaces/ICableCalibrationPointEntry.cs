using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces
{
    /// <summary>
    /// Attenuation of a cable at one frequency.
    /// </summary>
    public interface ICableCalibrationPointEntry : IFrequencyEntry
    {
        float Attenuation { get; }

        IUnitCableAttenuationFactor AttenuationUnit { get; }
    }
}
