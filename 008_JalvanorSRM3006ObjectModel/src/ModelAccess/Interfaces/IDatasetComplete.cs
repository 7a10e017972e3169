namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// TODO
    /// </summary>
    public interface IDatasetComplete
    {
    }
}
