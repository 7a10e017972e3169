namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces
{
    /// <summary>
    /// A note attached to a dataset.
    /// </summary>
    public interface IAttachedNoteModel
    {
        /// <summary>
        /// Text of the note
        /// </summary>
        string NoteText { get; }

        /// <summary>
        /// Sets the text
        /// </summary>
        void SetValues(string aNoteText);
    }
}
