namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// Items that can name their category in the current language.
    /// </summary>
    public interface IGetTypeName
    {
        string GetTypeName();
    }
}
