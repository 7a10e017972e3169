/*
 * Builds the Database area of the shell: it registers the module's services, shows the main
 * database view and, when asked, adds Database buttons to the main toolbar. Those buttons are
 * bound to named commands, whose handlers here show the area, create or open a database after the
 * current dataset has been dealt with, and run zip backup and restore. The backup runs in two
 * steps that share state through fields: doZipExportDb gathers the file list and opens a progress
 * dialog, and that dialog's OnStart event runs doOutput, which writes each file and checks a
 * cancel flag that the dialog's Cancel button sets. Event subscriptions keep the button's checked
 * state, its localized texts and the workspace's visibility in step with the other modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Commands;
using DevComponents.DotNetBar;

using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Backup;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.BusinessObjects;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Database.Views.BaseViews;
using Jalvanor.SRM3006.Database.Views.ExportWizardZip;
using Jalvanor.SRM3006.Database.Views.ImportWizardZip;
using Jalvanor.SRM3006.Database.Utilities;

using DevComponentDockPanelWorkspace;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;

using Alritra.Logging;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Services.Interfaces;
namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Working controller representing the implementation for SRM3006's module infrastructure
    /// </summary>
    public class ModuleController : WorkItemController
    {
        #region Members

        /// <summary>
        /// Projectmanager Service that allows opening, saving and creating a new database
        /// </summary>
        private readonly IProjectManagerService _projectManager;

        /// <summary>
        /// Set once by AddViews during Run. DisableAllMenuButtons, NewDatabase and OpenDatabase
        /// call it directly, while ShowDatabase checks it for null first.
        /// </summary>
        private DatabaseMainView _databaseMainView;

        /// <summary>
        /// Pointer to Main menu button referring to Database
        /// </summary>
        private ButtonItem _mainDatabaseMenuItem;

        /// <summary>
        /// Pointer to the Open Database menu button
        /// </summary>
        private ButtonItem _subMenuOpenDatabase;

        /// <summary>
        /// Pointer to the New Database menu button
        /// </summary>
        private ButtonItem _subMenuNewDatabase;

        /// <summary>
        /// Created in ExtendMenu and bound to the "ZipExportDb" command, so a click runs
        /// doZipExportDb.
        /// </summary>
        private ButtonItem _subMenuBackupDatabase;

        /// <summary>
        /// Created in ExtendMenu and bound to the "ZipImportDb" command, so a click runs
        /// ZipImportDb.
        /// </summary>
        private ButtonItem _subMenuRestorDatabase;

        /// <summary>
        /// Export dialog created anew on each backup; its allDatasets and selectedZipFilename
        /// values steer which files go into the zip.
        /// </summary>
        ExportDbZipToCsvView _zipExpDb = null;

        /// <summary>
        /// Set only when a subset of datasets is exported; doOutput treats a non-null value as the
        /// signal to clean up the folders the partial export left behind.
        /// </summary>
        private string _zipExportDir = null;
        /// <summary>
        /// This field and the next two carry the backup state from doZipExportDb to doOutput, which
        /// runs later from the progress dialog's OnStart event.
        /// </summary>
        private ProgressDialogDataset _zipExportProgressDialog = null;
        private IList<string> _zipExpFilenamesOfInterest = null;
        private DialogResult _zipExportDialogResult;

        /// <summary>
        /// Reset to false before each progress dialog is shown, set by its Cancel button, and
        /// checked by doOutput before each file is written.
        /// </summary>
        private bool _isCanceled = false;

        #endregion

        /// <summary>
        /// The project manager is injected by the CompositeUI container because of the
        /// ServiceDependency attribute.
        /// </summary>
        public ModuleController([ServiceDependency] IProjectManagerService projectManager)
        {
            _projectManager = projectManager;

        }

        /// <summary>
        /// Registers the services and shows the view; the toolbar buttons are added later, only
        /// when an OnExtendMenu event for "Database" arrives.
        /// </summary>
        public override void Run()
        {
            /// Add all services used
            AddServices();

            /// Add all views used
            AddViews();
        }

        private void AddServices()
        {
            // AddNew creates each concrete service and registers it under its interface. Because
            // ObjectModelService is the type registered, the later casts from
            // Get<IObjectModelService> to ObjectModelService succeed.
            this.WorkItem.Services.AddNew<DatabaseCsvExportService, IDatabaseCsvExportService>();
            this.WorkItem.Services.AddNew<ObjectModelService, IObjectModelService>();
            this.WorkItem.Services.AddNew<CreateReportService, ICreateReportService>();
            
        }

        /// <summary>
        /// Initialize menu GUI components and connect to menu commands
        /// via MenuAdapters
        /// </summary>
        private void ExtendMenu()
        {
            // Each UIExtensionSite is looked up by name, gets a new ButtonItem, and has a command
            // adapter tie the button's Click to a named command. A click on the main button
            // therefore runs both _mainDatabaseMenuItem_Click and the ShowDatabase command
            // handler.
            UIExtensionSite mainMenu = this.WorkItem.UIExtensionSites["MainToolbar"];
            this._mainDatabaseMenuItem = new ButtonItem();
            this._mainDatabaseMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_MainDatabaseMenuItem");
            this._mainDatabaseMenuItem.Click += new EventHandler(_mainDatabaseMenuItem_Click);
            this._mainDatabaseMenuItem.MouseEnter += new EventHandler(_mainDatabaseMenuItem_MouseEnter);
            this._mainDatabaseMenuItem.MouseLeave += new EventHandler(_mainDatabaseMenuItem_MouseLeave);
            this._mainDatabaseMenuItem.ForeColor = Color.White;
            mainMenu.Add(this._mainDatabaseMenuItem);
            this.WorkItem.Commands["ShowDatabase"].AddCommandAdapter(new DevComponentsButtonItemCommandAdapter(_mainDatabaseMenuItem, "Click"));

            // The Open and New sub-buttons share the same localized text and differ only in the
            // site they are placed in and the command they trigger.
            UIExtensionSite mainMenuOpenItem = this.WorkItem.UIExtensionSites["MainToolbarOpenItemX"];
            this._subMenuOpenDatabase = new ButtonItem();
            this._subMenuOpenDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
            this._subMenuOpenDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.open_database;
            mainMenuOpenItem.Add(this._subMenuOpenDatabase);
            this.WorkItem.Commands["OpenDatabase"].AddCommandAdapter(new DevComponentsButtonItemCommandAdapter(_subMenuOpenDatabase, "Click"));

            UIExtensionSite mainMenuNewItem = this.WorkItem.UIExtensionSites["MainToolbarNewItemX"];
            this._subMenuNewDatabase = new ButtonItem();
            this._subMenuNewDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
            this._subMenuNewDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.new_Database;
            mainMenuNewItem.Add(this._subMenuNewDatabase);
            this.WorkItem.Commands["NewDatabase"].AddCommandAdapter(new DevComponentsButtonItemCommandAdapter(_subMenuNewDatabase, "Click"));

            UIExtensionSite mainMenuBackup = this.WorkItem.UIExtensionSites["MainToolbarBackRestore"];
            this._subMenuBackupDatabase = new ButtonItem();
            // The two localized strings are joined with no separator, and LocalizeThis rebuilds
            // the text the same way.
            this._subMenuBackupDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_Backup") + LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
            this._subMenuBackupDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.save_in_Database;
            mainMenuBackup.Add(this._subMenuBackupDatabase);
            this.WorkItem.Commands["ZipExportDb"].AddCommandAdapter(new DevComponentsButtonItemCommandAdapter(_subMenuBackupDatabase, "Click"));

            // Restore is added to the same "MainToolbarBackRestore" site as Backup.
            UIExtensionSite mainMenuRestore = this.WorkItem.UIExtensionSites["MainToolbarBackRestore"];
            this._subMenuRestorDatabase = new ButtonItem();
            this._subMenuRestorDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_Restore") + LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
            this._subMenuRestorDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.open_database;
            mainMenuRestore.Add(this._subMenuRestorDatabase);
            this.WorkItem.Commands["ZipImportDb"].AddCommandAdapter(new DevComponentsButtonItemCommandAdapter(_subMenuRestorDatabase, "Click"));


        }

        /// <summary>
        /// Only relevant for Shadow color
        /// </summary>
        private void _mainDatabaseMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // A checked button (the active area) stays black as set in DisableAllMenuButtons; only
            // an unchecked one goes back to white.
            if (!this._mainDatabaseMenuItem.Checked)
            {
                this._mainDatabaseMenuItem.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Only relevant for Shadow color
        /// </summary>
        private void _mainDatabaseMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this._mainDatabaseMenuItem.ForeColor = Color.Black;
        }

        /// <summary>
        /// Show Database area
        /// </summary>
        private void _mainDatabaseMenuItem_Click(object sender, EventArgs e)
        {
            // Fires two global topics in order: first the views leave edit mode, then
            // DisableAllMenuButtons with this button as sender, which this class handles itself to
            // mark the button as checked.
            WorkItem.EventTopics["OnEndEditModeInViews"].Fire(_mainDatabaseMenuItem, new EventArgs(), WorkItem, PublicationScope.Global);

            WorkItem.EventTopics["DisableAllMenuButtons"].Fire(_mainDatabaseMenuItem, new EventArgs(), WorkItem, PublicationScope.Global);


        }
        #region Event Handling

        /// <summary>
        /// Mark the database menu button as active or inactive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("DisableAllMenuButtons", ThreadOption.UserInterface)]
        public void DisableAllMenuButtons(object sender, EventArgs e)
        {
            // A sender other than this button means another area has been chosen, so this button
            // is unchecked and the database view is told to leave the front.
            if (sender.Equals(_mainDatabaseMenuItem))
            {
                _mainDatabaseMenuItem.Checked = true;
                _mainDatabaseMenuItem.ForeColor = Color.Black;
            }
            else
            {
                _mainDatabaseMenuItem.Checked = false;
                _mainDatabaseMenuItem.ForeColor = Color.White;
                _databaseMainView.LeaveFront();
            }
        }

        /// <summary>
        /// Extends Mainmenu items after Extenmenu event is received by Databasemodule.
        /// </summary>
        /// <param name="sender">objectsender may be from diffrent modules</param>
        /// <param name="e"></param>
        [EventSubscription("OnExtendMenu", ThreadOption.UserInterface)]
        public void OnExtendMenu(object sender, Infrastructure.Interface.EventArgs<string> e)
        {
            // Im folgenden wird zuerst überprüft, von wem der Extendmenu Event her kommt
            if (e.Data == "Database")
            {
                // The menu is built only for events carrying "Database"; until then all button
                // fields stay null, which LocalizeThis checks for.
                ExtendMenu();
            }
        }


        /// <summary>
        /// Update Localization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, Infrastructure.Interface.EventArgs<string> e)
        {
            // Any exception from localizing is caught and discarded, so it does not reach the
            // event publisher.
            try
            {
                LocalizeThis();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hide all views when CloseApplication-Event comes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("OnCloseApplication", ThreadOption.UserInterface)]
        [EventSubscription("OnHideAllViews", ThreadOption.UserInterface)]
        public void OnHideAllViews(object sender, EventArgs e)
        {
            // The workspace may not be registered; in that case there is nothing to hide.
            if (WorkItem.Workspaces["MainDatabaseDetailWorkspace"] == null)
                return;

            // Each smart part in the workspace's SmartParts collection is hidden, but none is
            // removed. Both the close-application and the hide-all topics lead here.
            ReadOnlyCollection<object> _col = WorkItem.Workspaces["MainDatabaseDetailWorkspace"].SmartParts;

            foreach (object sP in _col)
            {
                WorkItem.Workspaces["MainDatabaseDetailWorkspace"].Hide(sP);
            }
        }
                    
        #endregion
        /// <summary>
        /// Inherited method to implement adding new forms to a workspace
        /// and subscribe to events published from workspaces
        /// </summary>
        private void AddViews()
        {
            // ShowViewInWorkspace adds the main view to "LayoutWorkspace" and returns it, and the
            // result is kept for the command handlers.
            Logger.WriteGeneral("Loading Database Module...");

            //Hauptbereich
            _databaseMainView = ShowViewInWorkspace<DatabaseMainView>("LayoutWorkspace");

            Logger.WriteGeneral("Added Database Views");

        }

        /// <summary>
        /// Method that localizes all GUI components in this module
        /// using English and German language.
        /// </summary>
        private void LocalizeThis()
        {
            // All five buttons are created together in ExtendMenu, so a non-null main button means
            // the four sub-buttons exist as well.
            if (_mainDatabaseMenuItem != null)
            {
                //mneno menu texte
                this._mainDatabaseMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_MainDatabaseMenuItem");
                //Texte in Untermenu
                this._subMenuOpenDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
                this._subMenuNewDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
                this._subMenuBackupDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_Backup") + LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
                this._subMenuRestorDatabase.Text = LanguagePicker.Instance.GetValueForID("ID_Restore") + LanguagePicker.Instance.GetValueForID("ID_DatabaseText");
            }


        }
        #region Command Handling

        /// <summary>
        /// Show Database View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("ShowDatabase")]
        public void ShowDatabase(object sender, EventArgs e)
        {
            // Inform all other modules
            WorkItem.EventTopics["OnAreaSelectionChanged"].Fire(this, new Infrastructure.Interface.EventArgs<string>("Database"), WorkItem, PublicationScope.Global);

            // Fires OnAreaSelectionChanged with "Database" before bringing the view forward, so
            // the other modules learn of the area change first.
            if (_databaseMainView != null)
            {
                _databaseMainView.BringToFront();
                _databaseMainView.Refresh();
            }
        }

        /// <summary>
        /// New database file and proceed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("NewDatabase")]
        public void NewDatabase(object sender, EventArgs e)
        {
            // saveDatasetCurrent(true) returns the user's choice about unsaved changes. Yes and No
            // both go on to create a database, Cancel stops, and any other result falls through
            // with no action.
            IObjectModelService modelservice = WorkItem.Services.Get<IObjectModelService>();

           
            //check ob der letzte Datensatz auch gespeichert wurde
            DialogResult _saveop = modelservice.saveDatasetCurrent(true);
            switch (_saveop)
            {
                case DialogResult.Yes:
                case DialogResult.No:
                    {
                        // An empty path means no database was created, and the view is not
                        // notified.
                        String _filepath = _projectManager.CreateNewDatabase();

                        if (_filepath.Length > 0)
                        {
                            this._databaseMainView.OnNewDatabase(_filepath);
                        }
                    }
                    break;
                case DialogResult.Cancel:
                    break;
            }
        }

        /// <summary>
        /// Opening database file and proceed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("OpenDatabase")]
        public void OpenDatabase(object sender, EventArgs e)
        {
            // Follows the same save-check rules as NewDatabase: Yes or No goes on, Cancel stops.
            IObjectModelService modelservice = WorkItem.Services.Get<IObjectModelService>();

          
            //check ob der letzte Datensatz auch gespeichert wurde
            DialogResult _saveop = modelservice.saveDatasetCurrent(true);
            switch (_saveop)
            {
                case DialogResult.Yes:
                case DialogResult.No:
                    {
                        // An empty path means no file was chosen, and the view is left unchanged.
                        String _databasePath = _projectManager.GetOpenDatabasePath();

                        if (_databasePath.Length > 0)
                        {
                            this._databaseMainView.OnOpenDatabase(_databasePath);
                        }
                    }
                    break;
                case DialogResult.Cancel:
                    break;
            }
        }

        /// <summary>
        /// Collects the files to back up and shows a modal progress dialog; the writing itself
        /// happens in doOutput.
        /// </summary>
        [CommandHandler("ZipExportDb")]
        public void doZipExportDb(object sender, EventArgs e)
        {
            // Cast to the concrete service registered in AddServices.
            ObjectModelService modelservice = (ObjectModelService)WorkItem.Services.Get<IObjectModelService>();

            _zipExpDb = new ExportDbZipToCsvView(_projectManager);

            // The result is stored in a field because doOutput checks it again later.
            _zipExportDialogResult = _zipExpDb.ShowDialog();
            int _numberOfFilesToExport = 0;

            // The directory and file list are reset on each run so values from an earlier backup
            // are not reused.
            _zipExportDir = null;
            _zipExpFilenamesOfInterest = new List<string>();
            string[] _fileNames;

            switch (_zipExportDialogResult)
            {
                case DialogResult.OK:
                    string _databaseFileName = SRMUserSettings.Instance.LastUsedDatabase;
                    string _backupDir = Path.GetDirectoryName(_databaseFileName);

                    // Partial export: a global topic asks for the selected entries, and the count
                    // is then read from the service. A count of zero shows a message and returns
                    // before any zip is opened.
                    if (_zipExpDb.allDatasets == false)
                    {
                        WorkItem.EventTopics["RequestEntriesOfInterestDatabase"].Fire(this, new EventArgsObjectModel(Notifications.RequestEntriesOfInterestDatabase, "RequestEntriesOfInterestDatabase"), WorkItem, PublicationScope.Global);
                        IList<ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow> _entriesOfInterest = modelservice.EntriesOfInterestDatabase;
                        _numberOfFilesToExport = modelservice.NoOfEntries;

                        if (_numberOfFilesToExport == 0)
                        {
                            string _msg = LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1a") + " "
                                        + "\"" + LanguagePicker.Instance.GetValueForID("ID_DatabaseTitle") + "\". "
                                        + LanguagePicker.Instance.GetValueForID("ID_msgNoDatasetSelected1b");

                            MessageBoxView invalidMsg = new MessageBoxView(_msg);
                            invalidMsg.ShowDialog();

                            return;
                        }

                        // The target zip name is handed to the service before OnZipExport fires.
                        modelservice.DatabaseIdxZipExportFileName = _zipExpDb.selectedZipFilename;

                        // If any OnZipExport handler throws, the backup is abandoned and no
                        // message is shown.
                        try
                        {
                            WorkItem.EventTopics["OnZipExport"].Fire(this, new EventArgsDatabase(Notifications.OnZipExportDb, "ZipExportDb"), WorkItem, PublicationScope.Global);
                        }
                        catch
                        {
                            return;
                        }

                        // A null destination index file after the event means nothing was produced
                        // to back up, so the backup stops.
                        if (modelservice.DatabaseIdxDstFileName == null)
                        {
                            return;
                        }

                        ZipExportDb.openZipExportDb(_zipExpDb.selectedZipFilename, modelservice.DatabaseIdxDstFileName, null);
                        // Built from the destination index file: for example, "C:\Exp\Sel.idx"
                        // gives "C:\Exp\Sel" followed by Defaults.DefaultDbDir. Every file in that
                        // folder is then listed.
                        _zipExportDir = Path.GetDirectoryName(modelservice.DatabaseIdxDstFileName)
                            + "\\" + Path.GetFileNameWithoutExtension(modelservice.DatabaseIdxDstFileName)
                            + Defaults.DefaultDbDir;
                        _fileNames = Directory.GetFiles(_zipExportDir);
                        // Reset because the loop below counts only the files it keeps.
                        _numberOfFilesToExport = 0;
                    }
                    else
                    {
                        // Full export: the zip is opened against the last used database and the
                        // active index, and the files come from that database's index
                        // subdirectory.
                        ZipExportDb.openZipExportDb(_zipExpDb.selectedZipFilename, SRMUserSettings.Instance.LastUsedDatabase, modelservice.FsDatabaseIdxActive);
                        _fileNames = Directory.GetFiles(modelservice.PersistencyManager.getDatabaseIdxSubdir(_databaseFileName));
                        
                    }

                    // Path.GetExtension returns the extension with its leading dot, so it is
                    // compared with "." plus the default extension. The test is case-sensitive.
                    // Only dataset and audio files are kept, and the count ends up equal to the
                    // list's size.
                    foreach (string _fileName in _fileNames)
                    {
                        if ((Path.GetExtension(_fileName) == "." + Defaults.DefaultDatasetExtension)
                            || (Path.GetExtension(_fileName) == "." + Defaults.DefaultAudioFileExtension))
                        {
                            _zipExpFilenamesOfInterest.Add(_fileName);
                            _numberOfFilesToExport++;
                        }
                    }

                    // The dialog is sized to the number of files kept.
                    _zipExportProgressDialog = new ProgressDialogDataset(_numberOfFilesToExport);

                    _isCanceled = false;
                    _zipExportProgressDialog.Text = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");

                    // für den Output Dialog EventHandler 
                    _zipExportProgressDialog.OnStart += new System.EventHandler(myProgressDialog_OnStart);


                    // Cancel only sets _isCanceled; doOutput notices it before the next file and
                    // stops there.
                    _zipExportProgressDialog.ButtonCancel.Click += new EventHandler(myProgressDialog_OnCancel);
                    _zipExportProgressDialog.ButtonCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

                    // Modal: this call returns only after doOutput closes the dialog.
                    _zipExportProgressDialog.ShowDialog();

                    break;

                default: break;
            }
        }

        /// <summary>
        /// Sets the flag that doOutput checks before each file.
        /// </summary>
        private void myProgressDialog_OnCancel(object sender, EventArgs e)
        {
            _isCanceled = true;
        }

        /// <summary>
        /// Starts writing the zip backup when the progress dialog is shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myProgressDialog_OnStart(object sender, EventArgs e)
        {
            doOutput();
        }

        /// <summary>
        /// Writes the selected files into the zip backup. After the export a
        /// confirmation dialog is shown.
        /// </summary>
        private bool doOutput()
        {
            // Tracks success only to pick the final message; the method returns true either way.
            bool _retVal = true;

            ObjectModelService modelservice = (ObjectModelService)WorkItem.Services.Get<IObjectModelService>();

           
            // doOutput is reached only from the OK branch, so this check holds whenever the
            // dialog's OnStart runs.
            if (_zipExportDialogResult == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Generate relative path of zip file
                    string _databaseFileName = SRMUserSettings.Instance.LastUsedDatabase;
                    string _dbFileName = Path.GetFileName(_databaseFileName);
                    // Removes the extension and its dot. For example, if DefaultDbExtension were
                    // three characters, "Name.abc" would lose four characters and become "Name".
                    // The file name is assumed to end in that extension.
                    string _dbFileNameWithoutExt = _dbFileName.Substring(0, _dbFileName.Length - (Defaults.DefaultDbExtension.Length + 1));
                    // Used as the folder inside the zip under which every entry is stored.
                    string _dbFolderName = _dbFileNameWithoutExt + Defaults.DefaultDbDir;

                    // A 1-based position reported to the progress dialog after each file.
                    int _cnt = 1;
                    foreach (string _fileName in _zipExpFilenamesOfInterest)
                    {
                        // On cancel, the files already added stay in the zip, the loop stops and
                        // failure is reported, but the zip is still closed below.
                        if (!_isCanceled)
                        {
                            //Add the actual file to the zip file
                            ZipExportDb.addEntryToZip(_fileName, _dbFolderName, null);

                            _zipExportProgressDialog.Setprogress(Path.GetFileName(_fileName), _cnt);
                        }
                        else
                        {
                            _retVal = false;
                            break;
                        }

                        _cnt++;
                    }

                    // Closed after the loop whether it finished or was cancelled; the catch block
                    // closes it again if an exception occurs.
                    ZipExportDb.closeZipFile();

                    // Runs only after a partial export. It walks up through the parents of the
                    // export folder, starting with the folder's own parent, until one ends with
                    // Defaults.DefaultZipExportDir or the drive root is reached.
                    if (_zipExportDir != null)
                    {
                        string _root = Directory.GetDirectoryRoot(_zipExportDir);
                        string _path = _zipExportDir;
                        bool _isZUEexport = false;
                        // The loop stops at the root, so GetParent is never called on the root
                        // itself.
                        while (_path != _root)
                        {
                            _path = Directory.GetParent(_path).ToString();
                            if (_path.EndsWith(Defaults.DefaultZipExportDir))
                            {
                                _isZUEexport = true;
                                break;
                            }
                        }

                        // When that ancestor is found, every subdirectory inside it is deleted
                        // recursively. A failure on one directory is caught and the next is still
                        // tried.
                        if (_isZUEexport)
                        {
                            string[] _directories = Directory.GetDirectories(_path);
                            foreach (string _dir in _directories)
                            {
                                try
                                {
                                    Directory.Delete(_dir, true);
                                }
                                catch (Exception _e)
                                {
                                    string _errorMsg = _e.Message;
                                }
                            }
                        }
                    }
                }
                catch (Exception _e)
                {
                    // Any other exception closes the zip, marks the backup as failed and restores
                    // the cursor.
                    string _msg = _e.Message;
                    ZipExportDb.closeZipFile();

                    _retVal = false;

                    Cursor.Current = Cursors.Default;
                }

                // Closed on every path, which lets the ShowDialog call in doZipExportDb return.
                _zipExportProgressDialog.Close();
                Cursor.Current = Cursors.Default;

                // A cancelled or failed backup shows the failure message with a Stop icon;
                // otherwise the success message is shown.
                if (_retVal)
                {

                    string _titleText = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");
                    string _msg = LanguagePicker.Instance.GetValueForID("ID_BackupSuccess");
                    MessageBoxView _successMsg = new MessageBoxView(_msg, _titleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _successMsg.ShowDialog();
                }
                else
                {
                    string _titleText = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");
                    string _msg = LanguagePicker.Instance.GetValueForID("ID_BackupFailure");
                    MessageBoxView _successMsg = new MessageBoxView(_msg, _titleText, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    _successMsg.ShowDialog();
                }
            }

            return true;
        }


        /// <summary>
        /// All restore work, from picking the zip file onward, takes place inside
        /// ImportZipToDbView, which receives the project manager and the WorkItem.
        /// </summary>
        [CommandHandler("ZipImportDb")]
        public void ZipImportDb(object sender, EventArgs e)
        {
            IObjectModelService modelservice = WorkItem.Services.Get<IObjectModelService>();

            ImportZipToDbView _zpId = new ImportZipToDbView(this._projectManager, WorkItem);
            _zpId.ShowDialog();
        }

        #endregion

    }
}
