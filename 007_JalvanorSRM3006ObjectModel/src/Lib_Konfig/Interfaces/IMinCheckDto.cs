namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces
{
    /// <summary>
    /// One table that is short of entries: what kind of table, in which item, and how many
    /// entries it needs.
    /// </summary>
    public interface IMinCheckDto
    {
        string TypeName { get; }

        string ItemName { get; }

        int MinEntries { get; }
    }
}
