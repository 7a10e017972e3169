namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces
{
    /// <summary>
    /// What a standard offers to its own copies: renaming without the library.
    /// </summary>
    public interface IStandardInternal : IStandard
    {
        bool TryRenameItem(string longname);
    }
}
