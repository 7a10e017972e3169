using System;
using System.IO;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.PM.Interfaces;

namespace Jalvanor.SRM3006.Infrastructure.Library.Services
{
    /// <summary>
    /// The project manager: it asks the user for database files and folders, starting in the
    /// folders of the user settings, and it holds the object model's project, the memory of the
    /// device. Every dialog method returns an empty string when the user cancels.
    /// </summary>
    public class ProjectManagerService : IProjectManagerService, IProjectManager
    {
        private DeviceMemory _deviceMemory;

        /// <summary>
        /// A file dialog filter for one kind of file, for example "CSV (*.csv)|*.csv".
        /// </summary>
        public static string CreateFilter(string name, string extension)
        {
            return name + " (*." + extension + ")|*." + extension;
        }

        #region IProjectManager

        /// <summary>
        /// The measurements of the project: those of the device memory.
        /// </summary>
        public IDatabaseBase Database
        {
            get { return DeviceMemory; }
        }

        /// <summary>
        /// The project's device memory; empty until the device is read.
        /// </summary>
        public IDeviceMemory DeviceMemory
        {
            get
            {
                if (_deviceMemory == null)
                {
                    _deviceMemory = new DeviceMemory();
                }
                return _deviceMemory;
            }
        }

        #endregion

        #region IProjectManagerService

        /// <summary>
        /// Asks where to create a new database, in the database folder, proposing the default
        /// database name.
        /// </summary>
        public string CreateNewDatabase()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = GetDefaultPath(OpenSaveType.FILE_DATABASE);
                dialog.FileName = Defaults.DefaultDbFileNameWithExtension;
                dialog.Filter = DatabaseFilter;
                dialog.DefaultExt = Defaults.DefaultDbExtension;
                dialog.AddExtension = true;
                dialog.OverwritePrompt = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : String.Empty;
            }
        }

        /// <summary>
        /// Asks for an existing database, starting in the folder of the database used last.
        /// </summary>
        public string GetOpenDatabasePath()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                string lastUsedDatabase = SRMUserSettings.Instance.LastUsedDatabase;
                dialog.InitialDirectory = String.IsNullOrEmpty(lastUsedDatabase)
                    ? GetDefaultPath(OpenSaveType.FILE_DATABASE)
                    : Path.GetDirectoryName(lastUsedDatabase);
                dialog.Filter = DatabaseFilter;
                dialog.CheckFileExists = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : String.Empty;
            }
        }

        /// <summary>
        /// The folder of the user settings for the kind of file, created when missing: the
        /// database folder for database files, the export folder for exported data and backups.
        /// It ends with a directory separator, so a file name can be appended.
        /// </summary>
        public string GetDefaultPath(OpenSaveType type)
        {
            string folder;
            switch (type)
            {
                case OpenSaveType.FILE_DATABASE:
                    folder = SRMUserSettings.Instance.SelectedDatabaseDirectory;
                    break;
                default:
                    folder = SRMUserSettings.Instance.SelectedFileExportDirectory;
                    break;
            }
            Directory.CreateDirectory(folder);
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }

        public string ShowFolderBrowseDialog(OpenSaveType type)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = GetDefaultPath(type);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : String.Empty;
            }
        }

        /// <summary>
        /// Asks for an existing file; without an initial folder the dialog starts in the default
        /// folder of the kind.
        /// </summary>
        public string ShowOpenFileDialog(string initialDirectory, string filter, string title, OpenSaveType type)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = String.IsNullOrEmpty(initialDirectory) ? GetDefaultPath(type) : initialDirectory;
                dialog.Filter = filter;
                dialog.Title = title;
                dialog.CheckFileExists = true;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : String.Empty;
            }
        }

        /// <summary>
        /// Asks for the file to save to, proposing the name of the given file.
        /// </summary>
        public string ShowSaveAsDialog(string folder, string fileName, string filter, string caption, string defaultExtension, OpenSaveType type, bool overwritePrompt)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = String.IsNullOrEmpty(folder) ? GetDefaultPath(type) : folder;
                dialog.FileName = String.IsNullOrEmpty(fileName) ? String.Empty : Path.GetFileName(fileName);
                dialog.Filter = filter;
                dialog.Title = caption;
                dialog.DefaultExt = defaultExtension;
                dialog.AddExtension = true;
                dialog.OverwritePrompt = overwritePrompt;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : String.Empty;
            }
        }

        #endregion

        private static string DatabaseFilter
        {
            get { return CreateFilter(LanguagePicker.Instance.GetValueForID("ID_DatabaseText"), Defaults.DefaultDbExtension); }
        }
    }
}
