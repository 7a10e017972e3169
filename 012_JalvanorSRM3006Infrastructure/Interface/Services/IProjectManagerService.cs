using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;

namespace Jalvanor.SRM3006.Infrastructure.Interface.Services
{
    /// <summary>
    /// Chooses database files and folders with the user. Every method returns an empty string
    /// when the user cancels.
    /// </summary>
    public interface IProjectManagerService
    {
        /// <summary>
        /// The measurements held by the project.
        /// </summary>
        IDatabaseBase Database { get; }

        /// <summary>
        /// Asks for the file of a new database.
        /// </summary>
        string CreateNewDatabase();

        /// <summary>
        /// Asks for an existing database file.
        /// </summary>
        string GetOpenDatabasePath();

        /// <summary>
        /// The folder the dialogs of this kind start in, ending with a directory separator.
        /// </summary>
        string GetDefaultPath(OpenSaveType type);

        string ShowFolderBrowseDialog(OpenSaveType type);

        string ShowOpenFileDialog(string initialDirectory, string filter, string title, OpenSaveType type);

        string ShowSaveAsDialog(string folder, string fileName, string filter, string caption, string defaultExtension, OpenSaveType type, bool overwritePrompt);
    }
}
