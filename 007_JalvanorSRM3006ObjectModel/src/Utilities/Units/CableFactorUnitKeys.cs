namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Keys of the cable attenuation units.
    /// </summary>
    public enum CableFactorUnitKeys
    {
        Dezibel
    }
}
