namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Keys of the antenna factor units: gain (dBi), electric antenna factor (dB/m) and transfer
    /// impedance (dBOhm).
    /// </summary>
    public enum AntennaFactorUnitKeys
    {
        DezibelIsotropic,
        DezibelPerMeter,
        DezibelOhms
    }
}
