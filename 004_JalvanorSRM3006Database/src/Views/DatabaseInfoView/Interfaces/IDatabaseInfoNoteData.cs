/*
 * Supplies the info panel text and the note text, both read-only.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces
{
    public interface IDatabaseInfoNoteData
    {
        string InfoPanelStrings { get; }

        string NoteText { get; }
    }  // interface
}  // namespace
