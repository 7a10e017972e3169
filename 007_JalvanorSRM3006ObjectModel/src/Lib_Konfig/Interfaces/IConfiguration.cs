namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// The library of the items used in measuring, checked before it goes to the device.
    /// </summary>
    public interface IConfiguration : ILibraryBase, ICheckMinTableEntriesForTransfer
    {
    }
}
