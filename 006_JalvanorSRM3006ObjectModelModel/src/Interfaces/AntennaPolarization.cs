namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Polarization of an antenna (no values are told apart yet).
    /// </summary>
    public enum AntennaPolarization
    {
    }
}
