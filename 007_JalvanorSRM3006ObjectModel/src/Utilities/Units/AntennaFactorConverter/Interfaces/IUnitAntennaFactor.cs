namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces
{
    /// <summary>
    /// Unit of an antenna calibration value (gain, electric antenna factor, transfer impedance); ToString gives its text. AntennaFactorConverter converts between them at a frequency.
    /// </summary>
    public interface IUnitAntennaFactor
    {
    }
}
