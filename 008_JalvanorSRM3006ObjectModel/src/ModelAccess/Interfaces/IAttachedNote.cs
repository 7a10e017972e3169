namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The note attached to the shown dataset.
    /// </summary>
    public interface IAttachedNote
    {
        /// <summary>
        /// Text of the note
        /// </summary>
        string NoteText { get; }

        /// <summary>
        /// Sets the text
        /// </summary>
        void SetValues(string aNoteText);

        /// <summary>
        /// Raised when the text changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
