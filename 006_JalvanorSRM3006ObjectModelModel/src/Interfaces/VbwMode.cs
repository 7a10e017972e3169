namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Video bandwidth filter on or off.
    /// </summary>
    public enum VbwMode
    {
        On,
        Off
    }
}
