namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// World unit (antenna unit A to D and their IQ variants).
    /// </summary>
    public enum WorldUnit
    {
        A,
        B,
        C,
        D,
        IQ_A,
        IQ_B,
        IQ_D
    }
}
