namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces
{
    /// <summary>
    /// Unit of a cable attenuation value; ToString gives its text.
    /// </summary>
    public interface IUnitCableAttenuationFactor
    {
    }
}
