namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Signal of an LTE or 5G trace as the device names it.
    /// </summary>
    public enum SignalType
    {
        Basic,
        Pss,
        Rs0,
        Rs1,
        Rs2,
        Rs3,
        RsAvg,
        RsMax,
        RsSum,
        Sss,
        SssMax,
        SssSum,
        Sss0,
        Sss1,
        Sss2,
        Sss3,
        Sss4,
        Sss5,
        Sss6,
        Sss7
    }
}
