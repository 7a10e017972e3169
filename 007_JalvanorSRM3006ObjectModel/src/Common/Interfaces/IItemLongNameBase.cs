namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// A library item known by its long name; IsDataValid is false while its data is incomplete
    /// or was rejected (such items are shown red and filtered out before a transfer).
    /// </summary>
    public interface IItemLongNameBase : IItemBase, ITryParsePattern
    {
        string LongName { get; }

        bool IsDataValid { get; set; }
    }
}
