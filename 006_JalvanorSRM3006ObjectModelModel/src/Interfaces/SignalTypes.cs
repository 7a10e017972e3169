namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Signal a trace belongs to (LTE and 5G NR); Basic for the plain statistics.
    /// </summary>
    public enum SignalTypes
    {
        Basic,
        Pss,
        Sss,
        Rs0,
        Rs1,
        Rs2,
        Rs3,
        RsAvg,
        RsMax,
        RsSum,
        Sss0,
        Sss1,
        Sss2,
        Sss3,
        Sss4,
        Sss5,
        Sss6,
        Sss7,
        SssMax,
        SssSum,
        Unknown
    }
}
