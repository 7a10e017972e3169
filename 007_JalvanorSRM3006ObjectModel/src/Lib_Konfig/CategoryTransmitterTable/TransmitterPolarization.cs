namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    /// <summary>
    /// Polarization of a transmitter; NO_PARA when the table gives none.
    /// </summary>
    public enum TransmitterPolarization
    {
        NO_PARA,
        HORIZONTAL,
        VERTICAL
    }
}
