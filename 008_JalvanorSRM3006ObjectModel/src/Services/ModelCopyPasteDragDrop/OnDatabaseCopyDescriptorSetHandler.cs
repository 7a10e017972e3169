namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop
{
    /// <summary>
    /// Tells whether the copy buffer holds something to paste
    /// </summary>
    public delegate void OnDatabaseCopyDescriptorSetHandler(bool aIsAvailable);
}
