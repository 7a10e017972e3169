using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using SRMWizard;

namespace Jalvanor.SRM3006.Database.Views.ExportWizardZip
{
    /// <summary>
    /// Backup wizard: asks whether all datasets of the open database or only the checked ones are
    /// backed up, and the zip file they go to. The caller reads allDatasets and
    /// selectedZipFilename after an OK result.
    /// </summary>
    public partial class ExportDbZipToCsvView : ALRITRA2007Form
    {
        #region fields

        private IProjectManagerService _pm;

        private readonly WizardHelper _wizHelper;

        /// <summary>
        /// True backs up the whole database, false only the checked datasets.
        /// </summary>
        public bool allDatasets = true;

        /// <summary>
        /// Full path of the zip file the backup is written to.
        /// </summary>
        public string selectedZipFilename = "";

        #endregion

        #region construction

        /// <summary>
        /// The backup is proposed as a zip named after the open database and the current time, in
        /// the default backup folder.
        /// </summary>
        public ExportDbZipToCsvView(IProjectManagerService pm)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
            _pm = pm;

            InitializeComponent();
            wizard1.ButtonStyle = eWizardStyle.Default;

            _wizHelper = new WizardHelper(this, wizard1);
            _wizHelper.InitWizardForm();

            LocalizeForm();

            _rbAllDatasets.Checked = true;
            string databaseName = string.IsNullOrEmpty(SRMUserSettings.Instance.LastUsedDatabase)
                ? string.Empty
                : Path.GetFileNameWithoutExtension(SRMUserSettings.Instance.LastUsedDatabase) + "_";
            _lblSelectedFileName.Text = Path.Combine(_pm.GetDefaultPath(OpenSaveType.ForDb),
                databaseName + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".zip");
            CheckFinishButton();

            Closing += ExportDbZipToCsvView_Closing;
        }

        private void ExportDbZipToCsvView_Closing(object sender, CancelEventArgs e)
        {
            Closing -= ExportDbZipToCsvView_Closing;
            // A late click on the browse button does nothing once the form is closed.
            _pm = null;
        }

        private void LocalizeForm()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");
            TitleText = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");

            wizard1.FinishButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            wizard1.NextButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonNext");
            wizard1.BackButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonBack");
            wizard1.CancelButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

            wizardPageSelectDatasets.PageTitle = LanguagePicker.Instance.GetValueForID("ID_BackupWizardPageDatasetsTitle");
            wizardPageSelectDatasets.PageDescription = LanguagePicker.Instance.GetValueForID("ID_BackupWizardPageDatasetsDescription");
            _rbAllDatasets.Text = LanguagePicker.Instance.GetValueForID("ID_BackupAllDatasets");
            _rbCheckedDatasets.Text = LanguagePicker.Instance.GetValueForID("ID_BackupCheckedDatasets");

            wizardPageSelectFile.PageTitle = LanguagePicker.Instance.GetValueForID("ID_BackupWizardPageFileTitle");
            wizardPageSelectFile.PageDescription = LanguagePicker.Instance.GetValueForID("ID_BackupWizardPageFileDescription");
            _lblFileName.Text = LanguagePicker.Instance.GetValueForID("ID_BackupFileName");
        }

        #endregion

        #region event handling methods

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            allDatasets = _rbAllDatasets.Checked;
            selectedZipFilename = _lblSelectedFileName.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnBrowseFile_Click(object sender, EventArgs e)
        {
            if (_pm == null)
            {
                return;
            }

            string filter = "Zip files (*.zip)|*.zip|All files (*.*)|*.*";
            string caption = LanguagePicker.Instance.GetValueForID("ID_BackupTitle");
            string file = _pm.ShowSaveAsDialog(Path.GetDirectoryName(_lblSelectedFileName.Text), _lblSelectedFileName.Text,
                                               filter, caption, "zip", OpenSaveType.ForDb, true);
            // An empty result means the dialog was cancelled, so the previous file stays.
            if (file.Length > 0)
            {
                _lblSelectedFileName.Text = file;
            }
            CheckFinishButton();
        }

        private void wizardPageSelectFile_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
        {
            CheckFinishButton();
        }

        /// <summary>
        /// The backup can be written only into an existing folder.
        /// </summary>
        private void CheckFinishButton()
        {
            string folder = Path.GetDirectoryName(_lblSelectedFileName.Text);
            wizardPageSelectFile.FinishButtonEnabled = !string.IsNullOrEmpty(folder) && Directory.Exists(folder)
                ? eWizardButtonState.True
                : eWizardButtonState.False;
        }

        #endregion
    }
}
