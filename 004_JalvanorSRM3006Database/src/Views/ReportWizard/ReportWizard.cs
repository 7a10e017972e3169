using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using SRMWizard;

namespace Jalvanor.SRM3006.Database.Views.ReportWizard
{
    /// <summary>
    /// Report wizard: asks for the header and footer texts of the RTF report and for the file it is
    /// saved to. The caller reads _reportHeader, _reportBottom and _saveDestination after an OK
    /// result.
    /// </summary>
    public partial class ReportWizard : ALRITRA2007Form
    {
        #region fields

        private IProjectManagerService _pm;

        private readonly WizardHelper _wizHelper;

        /// <summary>
        /// Text written above the datasets of the report.
        /// </summary>
        public string _reportHeader = "";

        /// <summary>
        /// Text written below the datasets of the report.
        /// </summary>
        public string _reportBottom = "";

        /// <summary>
        /// Full path of the RTF file the report is saved to.
        /// </summary>
        public string _saveDestination = "";

        #endregion

        #region construction

        /// <summary>
        /// The report is proposed as a file named after the current time in the report directory.
        /// </summary>
        public ReportWizard(IProjectManagerService pm, string reportDirectory)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
            _pm = pm;

            InitializeComponent();
            wizard1.ButtonStyle = eWizardStyle.Default;

            _wizHelper = new WizardHelper(this, wizard1);
            _wizHelper.InitWizardForm();

            LocalizeForm();

            string folder = string.IsNullOrEmpty(reportDirectory) ? _pm.GetDefaultPath(OpenSaveType.MeasurementData) : reportDirectory;
            // The report service writes the logo and the chart images into the report directory,
            // so it is made here when missing, as GetDefaultPath makes its folders.
            Directory.CreateDirectory(folder);
            _lblSelectedFileName.Text = Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".rtf");
            CheckFinishButton();

            Closing += ReportWizard_Closing;
        }

        private void ReportWizard_Closing(object sender, CancelEventArgs e)
        {
            Closing -= ReportWizard_Closing;
            // A late click on the browse button does nothing once the form is closed.
            _pm = null;
        }

        private void LocalizeForm()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_ReportWizardTitle");
            TitleText = LanguagePicker.Instance.GetValueForID("ID_ReportWizardTitle");

            wizard1.FinishButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            wizard1.NextButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonNext");
            wizard1.BackButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonBack");
            wizard1.CancelButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

            wizardPageReportTexts.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ReportWizardPageTextsTitle");
            wizardPageReportTexts.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ReportWizardPageTextsDescription");
            _lblReportHeader.Text = LanguagePicker.Instance.GetValueForID("ID_ReportHeaderText");
            _lblReportBottom.Text = LanguagePicker.Instance.GetValueForID("ID_ReportFooterText");

            wizardPageSaveDestination.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ReportWizardPageFileTitle");
            wizardPageSaveDestination.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ReportWizardPageFileDescription");
            _lblFileName.Text = LanguagePicker.Instance.GetValueForID("ID_ReportFileName");
        }

        #endregion

        #region event handling methods

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            _reportHeader = _textBoxReportHeader.Text;
            _reportBottom = _textBoxReportBottom.Text;
            _saveDestination = _lblSelectedFileName.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnBrowseFile_Click(object sender, EventArgs e)
        {
            if (_pm == null)
            {
                return;
            }

            string filter = "Rich Text Format (*.rtf)|*.rtf|All files (*.*)|*.*";
            string caption = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            string file = _pm.ShowSaveAsDialog(Path.GetDirectoryName(_lblSelectedFileName.Text), _lblSelectedFileName.Text,
                                               filter, caption, "rtf", OpenSaveType.MeasurementData, true);
            // An empty result means the dialog was cancelled, so the previous file stays.
            if (file.Length > 0)
            {
                _lblSelectedFileName.Text = file;
            }
            CheckFinishButton();
        }

        private void wizardPageSaveDestination_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
        {
            CheckFinishButton();
        }

        /// <summary>
        /// The report can be saved only into an existing folder.
        /// </summary>
        private void CheckFinishButton()
        {
            string folder = Path.GetDirectoryName(_lblSelectedFileName.Text);
            wizardPageSaveDestination.FinishButtonEnabled = !string.IsNullOrEmpty(folder) && Directory.Exists(folder)
                ? eWizardButtonState.True
                : eWizardButtonState.False;
        }

        #endregion
    }
}
