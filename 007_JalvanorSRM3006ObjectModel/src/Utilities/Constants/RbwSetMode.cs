namespace Jalvanor.SRM3006.ObjectModel.Utilities.Constants
{
    /// <summary>
    /// How the RBW of a service table entry came about: read as stored for that entry
    /// (Individual, e.g. from the device) or set by hand for the entry (BothManual).
    /// </summary>
    public enum RbwSetMode
    {
        Individual,
        BothManual
    }
}
