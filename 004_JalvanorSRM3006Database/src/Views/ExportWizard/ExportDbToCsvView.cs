/*
 * Shows a five-page wizard that collects CSV export settings for measurement data: the output
 * path, the column separator, the decimal separator, the date and time format, and the GPS
 * coordinate format and altitude unit. The constructor builds the controls, localizes the texts,
 * preselects options from SRMUserSettings and fills the path label from the project manager
 * service. The file page keeps Next disabled until the folder of the chosen path exists. On
 * Finish, PerformExport copies the checked radio buttons into the public fields and the form
 * closes with DialogResult.OK. The form itself writes no CSV data and may only delete an existing
 * file the user chose to replace.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.Infrastructure.Library.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.UserControls;
using DevComponents.DotNetBar;
using SRMWizard;

namespace Jalvanor.SRM3006.Database.Views.ExportWizard
{
    /// <summary>
    /// CSV export wizard window.
    /// </summary>
	public class ExportDbToCsvView : ALRITRA2007Form
    {
        #region fields

        /// <summary>
        /// Supplies default paths and dialogs. It is set to null when the form closes, after which
        /// the browse button does nothing.
        /// </summary>
        private IProjectManagerService _pm;

        // Helferklasse für die Anzeige eines Wizards. Diese Klasse muss vor der 
        // ersten Verwendung global instanziert werden.
        private readonly WizardHelper _wizHelper;

        /// <summary>
        /// ColumnSeperator from Export-Object
        /// </summary>
        public ColumnSeperator colSep;

        /// <summary>
        /// DecimalSeperator from Export-Object
        /// </summary>
        public DecimalSeperator decSep;

        /// <summary>
        /// Like colSep and decSep, these public fields hold the wizard's result. Within this class
        /// only PerformExport assigns them, so they keep their default values until Finish is
        /// clicked.
        /// </summary>
        public GPSFormat selGpsFormat;

        public GPSAltitude selGpsAltitude;
        public SRMDateFormat selDateFormat;
        public TimeFormat selTimeFormat;
        /// <summary>
        /// Holds the label text: a folder when radioButton7 is checked, or a full .csv path when
        /// radioButton6 is checked.
        /// </summary>
        public string selectedFolder;
        public bool oneFile;

        private IContainer components;
        private DevComponents.DotNetBar.Wizard wizard1;
        private WizardPage wizardPageSelectColumnSeparators;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Radio buttons that share a parent panel form one exclusive group, so checking one in
        /// code unchecks its siblings. The Set... methods rely on this to replace the designer
        /// state with the user settings.
        /// </summary>
        private RadioButton _semicolonColumnSeparator;
        private RadioButton _tabColumnSeparator;
        private RadioButton _commaColumnSeparator;
        private WizardPage wizardPageSelectDecimalSeparator;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton _dotDecimalSeparator;
        private RadioButton _commaDecimalSeparator;
        private WizardPage wizardPageSelectFile;
        private TableLayoutPanel tableLayoutPanel3;
        private ButtonX _btnBrowseFile;
        private System.Windows.Forms.Label _lblFilename;
        private System.Windows.Forms.Label _lblSelectedFolderName;
        private WizardPage wizardPageGpsOutput;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblGpsFormat;
        private RadioButton rbDMS;
        private RadioButton rbMinDec;
        private RadioButton rbDegDec;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblGpsAltitude;
        private RadioButton rbGpsAltitudeMeter;
        private RadioButton rbGpsAltitudeFoot;
        private RadioButton rbGpsAltitudeYard;
        private WizardPage wizardPagedateformat;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label2;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private TableLayoutPanel tableLayoutPanel8;
        private RadioButton radioButton6;
        private RadioButton radioButton7;

        /// <summary>
        /// Backs ExportToSingleFileEnabled. True keeps radioButton6 enabled.
        /// </summary>
        private bool _exportToSingleFileEnabled = true;

        // Existing file picked in the save dialog; it is replaced only when Finish is clicked.
        private string _fileToReplace;

        #endregion



        #region construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pm"></param>
        public ExportDbToCsvView(IProjectManagerService pm)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
            _pm = pm;

            // InitializeComponent must run before any control is touched. The ButtonStyle set next
            // overrides the Office2007 style that InitializeComponent assigns.
            InitializeComponent();

            wizard1.ButtonStyle = eWizardStyle.Default;

            _wizHelper = new WizardHelper(this, wizard1);
            _wizHelper.InitWizardForm();

            // LocalizeForm checks radioButton7, and its CheckedChanged handler reads _pm, so _pm
            // has to be assigned above first.
            LocalizeForm();

            radioButton7.Checked = true;
            _lblSelectedFolderName.Text = _pm.GetDefaultPath(OpenSaveType.MeasurementData);
            
            // It only depends on the path label and the mode radio buttons, which
            // SetUserSettingsAsDefault does not change, so running it first gives the same result.
            CheckFinishButton();
            SetUserSettingsAsDefault();

            RegisterEvents();
        }

        private void RegisterEvents()
        {
            Closing += ExportDbToCsvView_Closing;
        }

        private void DeRegisterEvents()
        {
            Closing -= ExportDbToCsvView_Closing;
        }

        /// <summary>
        /// Close event of form with deregisterevent 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExportDbToCsvView_Closing(object sender, CancelEventArgs e)
        {
            // Unsubscribes itself and drops the service reference, so a later browse click returns
            // early.
            DeRegisterEvents();
            _pm = null;
        }

        private void LocalizeForm()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_DBCsvExportWizardTitle");
            TitleText = LanguagePicker.Instance.GetValueForID("ID_DBCsvExportWizardTitle");

            // buttons
            wizard1.FinishButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            wizard1.NextButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonNext");
            wizard1.BackButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonBack");
            wizard1.CancelButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

            // columns
            wizardPageSelectColumnSeparators.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageColumnSeparatorTitle");
            wizardPageSelectColumnSeparators.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageColumnSeparatorDescription");
            _semicolonColumnSeparator.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageColumnSeparatorSemicolon");
            _tabColumnSeparator.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageColumnSeparatorTab");
            _commaColumnSeparator.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageColumnSeparatorComma");
            // decimal separators
            wizardPageSelectDecimalSeparator.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDezimalSeparatorTitle");
            wizardPageSelectDecimalSeparator.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDezimalSeparatorDescription");
            _dotDecimalSeparator.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDezimalSeparatorDot");
            _commaDecimalSeparator.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDezimalSeparatorComma");
            // timedate
            label1.Text = LanguagePicker.Instance.GetValueForID("ID_DateFormat");
            label2.Text = LanguagePicker.Instance.GetValueForID("ID_TimeFormat");
            radioButton1.Text = LanguagePicker.Instance.GetValueForID("ID_DateFormatMMDDYYYY");
            radioButton2.Text = LanguagePicker.Instance.GetValueForID("ID_DateFormatDDMMYYYY"); 
            radioButton3.Text = LanguagePicker.Instance.GetValueForID("ID_DateFormatYYYYMMDD");            
            radioButton4.Text = LanguagePicker.Instance.GetValueForID("ID_12Hours"); 
            radioButton5.Text = LanguagePicker.Instance.GetValueForID("ID_24Hours");                         
            wizardPagedateformat.PageTitle = LanguagePicker.Instance.GetValueForID("ID_DatabaseDateTimeHeaderText");

            // gps format
            wizardPageGpsOutput.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageGpsOutputTitle");
            wizardPageGpsOutput.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageGpsOutputDescription");
            lblGpsAltitude.Text = LanguagePicker.Instance.GetValueForID("ID_GPSAltitude");
            lblGpsFormat.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormat");

            rbGpsAltitudeFoot.Text = LanguagePicker.Instance.GetValueForID("ID_Foot");
            rbGpsAltitudeMeter.Text = LanguagePicker.Instance.GetValueForID("ID_MeterGps");
            rbGpsAltitudeYard.Text = LanguagePicker.Instance.GetValueForID("ID_Yard");

            rbDegDec.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatDegDec");
            rbMinDec.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatMinDec");
            rbDMS.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatDMS");

            radioButton6.Text = LanguagePicker.Instance.GetValueForID("ID_ExportCsvOneFile1");
            radioButton7.Text = LanguagePicker.Instance.GetValueForID("ID_ExportCsvOneFile2");
            // The first time radioButton7 becomes checked, radioButton7_CheckedChanged runs: it
            // fills the label with the default folder and updates the Next button. The
            // constructor's later assignment no longer changes the state.
            radioButton7.Checked = true;

			// filename
            wizardPageSelectFile.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ExportWizardPageFolderTitle");
            wizardPageSelectFile.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ExportWizardPageFolderDescription");
			_lblFilename.Text = LanguagePicker.Instance.GetValueForID("ID_ExportWizardPageFoldername");
        }

        private void SetUserSettingsAsDefault()
        {
            // Applies the current _exportToSingleFileEnabled to radioButton6. The property setter
            // repeats this when the flag changes after construction.
            CheckSelectedItems();

            SetDefaultColumnSeperator();
            SetDefaultDecimalSeperator();
            SetGpsFormatSettings();
            SetDateFormatSettings();
        }

        /// <summary>
        /// Disable possibility to export into single file. In this case is should be
        /// disabled because source folder contains already .csv files (which can't be
        /// result of ExportDbToCsv).
        /// </summary>
        public bool ExportToSingleFileEnabled
        {
            get { return _exportToSingleFileEnabled; }
            set
            {
                _exportToSingleFileEnabled = value;
                // Re-applies the enabled state at once, so setting the property after the form is
                // built still takes effect on radioButton6.
                CheckSelectedItems();
            }
        }

        private void CheckSelectedItems()
        {
            radioButton6.Enabled = _exportToSingleFileEnabled;
        }

        private void SetGpsFormatSettings()
        {
            // A stored value not handled below falls back to degree-decimal. The altitude switch
            // falls back to meter.
            switch (SRMUserSettings.Instance.SelectedGpsFormat)
            {
                case GPSFormat.DegreeDecimal:
                    rbDegDec.Checked = true;
                    break;

                case GPSFormat.DMS:
                    rbDMS.Checked = true;
                    break;

                case GPSFormat.MinutesDecimal:
                    rbMinDec.Checked = true;
                    break;

                default:
                    rbDegDec.Checked = true;
                    break;
            }

            switch (SRMUserSettings.Instance.SelectedGpsAltitude)
            {
                case GPSAltitude.Foot:
                    rbGpsAltitudeFoot.Checked = true;
                    break;

                case GPSAltitude.Meter:
                    rbGpsAltitudeMeter.Checked = true;
                    break;

                case GPSAltitude.Yard:
                    rbGpsAltitudeYard.Checked = true;
                    break;

                default:
                    rbGpsAltitudeMeter.Checked = true;
                    break;
            }
        }

        private void SetDefaultDecimalSeperator()
        {
			// Any other stored value selects dot.
			switch (SRMUserSettings.Instance.SelectedCsvDecimalSeperator)
			{
				case DecimalSeperator.Comma:
					_commaDecimalSeparator.Checked = true;
					break;

				case DecimalSeperator.Dot:
					_dotDecimalSeparator.Checked = true;
					break;
				default:
					_dotDecimalSeparator.Checked = true;
					break;
			}
        }

        private void SetDefaultColumnSeperator()
        {
			// Any other stored value selects comma.
			switch (SRMUserSettings.Instance.SelectedCsvColumnSeperator)
			{
				case ColumnSeperator.Comma:
					_commaColumnSeparator.Checked = true;
					break;

				case ColumnSeperator.Semicolon:
					_semicolonColumnSeparator.Checked = true;
					break;

				case ColumnSeperator.Tab:
					_tabColumnSeparator.Checked = true;
					break;
				default:
					_commaColumnSeparator.Checked = true;
					break;
			}
        }

        private void SetDateFormatSettings()
        {
            // Unknown date formats fall back to MMDDYYYY and unknown time formats fall back to
            // T12.
            switch (SRMUserSettings.Instance.SelectedDateFormat)
            {
                case SRMDateFormat.MMDDYYYY: //data saved as MMDDYYYY
                    radioButton1.Checked = true;
                    break;

                case SRMDateFormat.DDMMYYYY: // data saved as DDMMYYYY
                    radioButton2.Checked = true;
                    break;
                case SRMDateFormat.YYYYMMDD://data saved as YYYYMMDD
                    radioButton3.Checked = true;
                    break;
                default:
                    radioButton1.Checked = true;
                    break;
            }

            switch (SRMUserSettings.Instance.SelectedTimeFormat)
            {
                case TimeFormat.T12:
                    radioButton4.Checked = true;
                    break;
                case TimeFormat.T24:
                    radioButton5.Checked = true;
                    break;
                default:
                    radioButton4.Checked = true;
                    break;              
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Eventhandler for Finish button click.
        /// Collects the export settings and closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // On failure an error box is shown and the form stays open. Otherwise DialogResult is
            // set before Close, so the caller's ShowDialog returns OK.
            if (PerformExport() == false)
            {
                string errMsg = LanguagePicker.Instance.GetValueForID("ID_ExportDbToCsvFailed");
                Jalvanor.SRM3006.Infrastructure.Interface.MessageBoxView msg = new Jalvanor.SRM3006.Infrastructure.Interface.MessageBoxView(errMsg, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"),System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                msg.ShowDialog(this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Collects the selected export settings.
        /// </summary>
        private bool PerformExport()
        {
            // GetSelectedColumnSeperator throws ArgumentException when no column separator is
            // checked. That aborts Finish before any field is assigned.
            colSep = GetSelectedColumnSeperator();
            decSep = GetSelectedDecimalSeperator();
            selGpsFormat = GetSelectedGpsFormat();
            selGpsAltitude = GetSelectedGpsAltitude();
            selDateFormat = GetSelectedDateFormat();
            selTimeFormat = GetSelectedTimeFormat();
            selectedFolder = GetSelectedFoldername();
			// oneFile simply mirrors radioButton6 at the moment Finish is clicked.
			if (radioButton6.Checked == true)
			{
				oneFile = true;
			}
			else
			{
				oneFile = false;
			}

            // Deletes only the exact path remembered from the save dialog. Example: the user picks
            // an existing out.csv, switches to radioButton7 and then back.
            // radioButton6_CheckedChanged replaces the label with a new timestamped name, the
            // paths no longer match, and nothing is deleted.
            if (oneFile && _fileToReplace == selectedFolder && File.Exists(selectedFolder))
            {
                try
                {
                    File.Delete(selectedFolder);
                }
                catch (Exception)
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Checks foot, meter and yard in that order. When none is checked it returns Meter.
        /// </summary>
        private GPSAltitude GetSelectedGpsAltitude()
        {
            if (rbGpsAltitudeFoot.Checked)
            {
                return GPSAltitude.Foot;
            }

            if (rbGpsAltitudeMeter.Checked)
            {
                return GPSAltitude.Meter;
            }

            if (rbGpsAltitudeYard.Checked)
            {
                return GPSAltitude.Yard;
            }
            return GPSAltitude.Meter;
        }

        /// <summary>
        /// When none is checked it returns DMS.
        /// </summary>
        private GPSFormat GetSelectedGpsFormat()
        {
            if (rbDMS.Checked)
            {
                return GPSFormat.DMS;
            }

            if (rbMinDec.Checked)
            {
                return GPSFormat.MinutesDecimal;
            }

            if (rbDegDec.Checked)
            {
                return GPSFormat.DegreeDecimal;
            }
            return GPSFormat.DMS;
        }

        private string GetSelectedFoldername()
        {
            // The label text is the only place the chosen path is stored, so this returns exactly
            // what the user sees.
            return _lblSelectedFolderName.Text;
        }

        /// <summary>
        /// Dot wins when both are checked, and dot is also returned when neither is.
        /// </summary>
        private DecimalSeperator GetSelectedDecimalSeperator()
        {
            if (_dotDecimalSeparator.Checked)
            {
                return DecimalSeperator.Dot;
            }

            if (_commaDecimalSeparator.Checked)
            {
                return DecimalSeperator.Comma;
            }
            return DecimalSeperator.Dot;
        }

        /// <summary>
        /// Unlike the other getters, it has no fallback value and throws when nothing is checked.
        /// </summary>
        private ColumnSeperator GetSelectedColumnSeperator()
        {
            if (_commaColumnSeparator.Checked)
            {
                return ColumnSeperator.Comma;
            }

            if (_tabColumnSeparator.Checked)
            {
                return ColumnSeperator.Tab;
            }

            if (_semicolonColumnSeparator.Checked)
            {
                return ColumnSeperator.Semicolon;
            }
            throw new ArgumentException("Column Seperator not valid yet");
        }

        /// <summary>
        /// When none is checked it returns YYYYMMDD.
        /// </summary>
        private SRMDateFormat GetSelectedDateFormat()
        {
            if (radioButton1.Checked)
            {
                return SRMDateFormat.MMDDYYYY;
            }

            if (radioButton2.Checked)
            {
                return SRMDateFormat.DDMMYYYY;
            }

            if (radioButton3.Checked)
            {
                return SRMDateFormat.YYYYMMDD;
            }

            return SRMDateFormat.YYYYMMDD;
        }

        /// <summary>
        /// When neither is checked it returns T12.
        /// </summary>
        private TimeFormat GetSelectedTimeFormat()
        {
            if (radioButton4.Checked)
            {
                return TimeFormat.T12;
            }

            if (radioButton5.Checked)
            {
                return TimeFormat.T24;
            }

            return TimeFormat.T12;
        }

		/// <summary>
		/// Sets the Next button of the file page, which is the first page, so the user cannot leave
		/// that page until the target folder exists. Example: in one-file mode a label of
		/// exports\result.csv is reduced to exports, and that directory is tested. In folder mode
		/// the label itself is tested. With neither mode checked, dirExists stays false and Next is
		/// disabled.
		/// </summary>
		private void CheckFinishButton()
		{
			bool dirExists = false;
			if (radioButton6.Checked)
			{
                // remove filename from given path
				string folder = System.IO.Path.GetDirectoryName(_lblSelectedFolderName.Text);
				dirExists = Directory.Exists(folder);
			}
			if (radioButton7.Checked)
			{
				dirExists = Directory.Exists(_lblSelectedFolderName.Text);
			}

			if (dirExists)
			{
				wizardPageSelectFile.NextButtonEnabled = eWizardButtonState.True;
			}
			else
			{
				wizardPageSelectFile.NextButtonEnabled = eWizardButtonState.False;
			}
		}	
		#endregion

		#region event hanlding methods

		/// <summary>
		/// Opens a folder browser in folder mode or a save-as dialog in one-file mode. It then
		/// writes the result into the label and rechecks the Next button.
		/// </summary>
		private void _btnBrowseFile_Click(object sender, EventArgs e)
		{
			if (_pm == null)
			{
				// _pm is null once the form has handled Closing.
				return;
			}

			string filterString;
			
			if (radioButton7.Checked)
			{
				filterString = ProjectManagerService.CreateFilter("Dummy", "csv");
				
				string result = _pm.ShowFolderBrowseDialog(OpenSaveType.MeasurementData);

				// An empty result leaves the previous folder in the label.
				if (result != string.Empty)
				{
					_lblSelectedFolderName.Text = result;
				}
			}
			else
			{
				string file = _lblSelectedFolderName.Text;
				filterString = "CSV (comma-seperated values) Document (*.csv)|*.csv|All files (*.*)|*.*";
				string caption = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
				string folder = _pm.GetDefaultPath(OpenSaveType.MeasurementData);
				if (_pm != null)
				{
					file = _pm.ShowSaveAsDialog(folder, file, filterString, caption, "zip", OpenSaveType.MeasurementData, true);
					// An empty file name leaves both the label and _fileToReplace unchanged.
					if (file.Length > 0)
					{
						_lblSelectedFolderName.Text = file;
                        // An existing file at the chosen save path is remembered and deleted only
                        // on Finish. A failed delete is ignored and the path is still kept.
                        _fileToReplace = File.Exists(_lblSelectedFolderName.Text) ? _lblSelectedFolderName.Text : null;
					}
				}
			}

			CheckFinishButton();
		}

		/// <summary>
		/// Re-validates each time the file page is shown, so a folder created or removed in the
		/// meantime is picked up when the user returns with Back.
		/// </summary>
		private void wizardPageSelectFile_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
		{
			CheckFinishButton();
		}
		#endregion

		/// <summary>
		/// Runs on every Next click, whatever the current page. A comma column separator excludes a
		/// comma decimal separator, so comma decimal is disabled and dot is forced. Example:
		/// settings with comma columns and comma decimals end with dot after the first Next. Any
		/// other column separator re-enables comma decimal but leaves dot checked if it was forced.
		/// </summary>
		private void wizard1_NextButtonClick(object sender, CancelEventArgs e)
		{
			if (_commaColumnSeparator.Checked)
			{
				_commaDecimalSeparator.Enabled = false;
				_dotDecimalSeparator.Checked = true;
			}
			else
			{
				_commaDecimalSeparator.Enabled = true;
			}
		}

		/// <summary>
		/// Applies the same rule on Back, so the decimal options match the column separator
		/// whichever direction the user moves.
		/// </summary>
		private void wizard1_BackButtonClick(object sender, CancelEventArgs e)
		{
			if (_commaColumnSeparator.Checked)
			{
				_commaDecimalSeparator.Enabled = false;
				_dotDecimalSeparator.Checked = true;
			}
			else
			{
				_commaDecimalSeparator.Enabled = true;
			}
		}

		/// <summary>
		/// Switching to folder mode discards any file name and restores the default folder, then
		/// rechecks Next.
		/// </summary>
		private void radioButton7_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton7.Checked)
			{
				_lblSelectedFolderName.Text = _pm.GetDefaultPath(OpenSaveType.MeasurementData);
				CheckFinishButton();
			}
		}

		private void radioButton6_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton6.Checked)
			{
				// Builds a name such as yyyy-MM-dd_hhmmss.csv from the current time, using the
				// 12-hour hh pattern.
				string timestamp = String.Format("{0:yyyy}", DateTime.Now) + "-" +
										 String.Format("{0:MM}", DateTime.Now) + "-" +
										 String.Format("{0:dd}", DateTime.Now) + "_" +
										 String.Format("{0:hh}", DateTime.Now) +
										 String.Format("{0:mm}", DateTime.Now) +
										 String.Format("{0:ss}", DateTime.Now) +
										 ".csv";
				// The name is appended directly to the default path string with no separator
				// added. CheckFinishButton then tests the folder left after GetDirectoryName
				// strips the last part.
				_lblSelectedFolderName.Text = _pm.GetDefaultPath(OpenSaveType.MeasurementData) + timestamp;
				CheckFinishButton();
			}
		}

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the five pages in this order: file, column separator, decimal separator, date and
        /// time, GPS. It also wires the Back, Next, Finish, BeforePageDisplayed, browse and mode
        /// events. The file page starts with Back hidden and Next disabled, and each radio group
        /// sits in its own table layout panel.
        /// </summary>
        private void InitializeComponent()
        {
            wizard1 = new DevComponents.DotNetBar.Wizard();
            wizardPageSelectFile = new WizardPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            _lblSelectedFolderName = new System.Windows.Forms.Label();
            _lblFilename = new System.Windows.Forms.Label();
            _btnBrowseFile = new ButtonX();
            tableLayoutPanel8 = new TableLayoutPanel();
            radioButton6 = new RadioButton();
            radioButton7 = new RadioButton();
            wizardPageSelectColumnSeparators = new WizardPage();
            tableLayoutPanel1 = new TableLayoutPanel();
            _semicolonColumnSeparator = new RadioButton();
            _tabColumnSeparator = new RadioButton();
            _commaColumnSeparator = new RadioButton();
            wizardPageSelectDecimalSeparator = new WizardPage();
            tableLayoutPanel2 = new TableLayoutPanel();
            _dotDecimalSeparator = new RadioButton();
            _commaDecimalSeparator = new RadioButton();
            wizardPagedateformat = new WizardPage();
            tableLayoutPanel7 = new TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            radioButton4 = new RadioButton();
            radioButton5 = new RadioButton();
            groupBox3 = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton3 = new RadioButton();
            wizardPageGpsOutput = new WizardPage();
            groupBox2 = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            lblGpsAltitude = new System.Windows.Forms.Label();
            rbGpsAltitudeMeter = new RadioButton();
            rbGpsAltitudeFoot = new RadioButton();
            rbGpsAltitudeYard = new RadioButton();
            groupBox1 = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            lblGpsFormat = new System.Windows.Forms.Label();
            rbDMS = new RadioButton();
            rbMinDec = new RadioButton();
            rbDegDec = new RadioButton();
            wizard1.SuspendLayout();
            wizardPageSelectFile.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            wizardPageSelectColumnSeparators.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            wizardPageSelectDecimalSeparator.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            wizardPagedateformat.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            groupBox3.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            wizardPageGpsOutput.SuspendLayout();
            groupBox2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // wizard1
            // 
            wizard1.BackColor = Color.FromArgb(247, 247, 247);
            wizard1.ButtonStyle = eWizardStyle.Office2007;
            wizard1.Cursor = Cursors.Default;
            wizard1.Dock = DockStyle.Fill;
            wizard1.FinishButtonTabIndex = 3;
            wizard1.FooterStyle.BackColor = Color.Transparent;
            wizard1.FooterStyle.BorderBottomWidth = 1;
            wizard1.FooterStyle.BorderColor = Color.FromArgb(121, 157, 182);
            wizard1.FooterStyle.BorderLeftWidth = 1;
            wizard1.FooterStyle.BorderRightWidth = 1;
            wizard1.FooterStyle.BorderTop = eStyleBorderType.Etched;
            wizard1.FooterStyle.BorderTopWidth = 1;
            wizard1.FooterStyle.Class = "";
            wizard1.ForeColor = Color.FromArgb(15, 57, 129);
            wizard1.HeaderCaptionFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            wizard1.HeaderDescriptionVisible = false;
            wizard1.HeaderHeight = 90;
            wizard1.HeaderStyle.BackColor = Color.Transparent;
            wizard1.HeaderStyle.BackColorGradientAngle = 90;
            wizard1.HeaderStyle.BorderBottom = eStyleBorderType.Etched;
            wizard1.HeaderStyle.BorderBottomColor = Color.FromArgb(121, 157, 182);
            wizard1.HeaderStyle.BorderBottomWidth = 1;
            wizard1.HeaderStyle.BorderColor = SystemColors.Control;
            wizard1.HeaderStyle.BorderLeftWidth = 1;
            wizard1.HeaderStyle.BorderRightWidth = 1;
            wizard1.HeaderStyle.BorderTopWidth = 1;
            wizard1.HeaderStyle.Class = "";
            wizard1.HeaderStyle.TextAlignment = eStyleTextAlignment.Center;
            wizard1.HeaderStyle.TextColorSchemePart = eColorSchemePart.PanelText;
            wizard1.HelpButtonVisible = false;
            wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            wizard1.Location = new Point(0, 0);
            wizard1.Name = "wizard1";
            wizard1.Size = new Size(531, 377);
            wizard1.TabIndex = 0;
            wizard1.WizardPages.AddRange(new WizardPage[] {
                wizardPageSelectFile,
                wizardPageSelectColumnSeparators,
                wizardPageSelectDecimalSeparator,
                wizardPagedateformat,
                wizardPageGpsOutput});
            wizard1.BackButtonClick += new CancelEventHandler(wizard1_BackButtonClick);
            wizard1.NextButtonClick += new CancelEventHandler(wizard1_NextButtonClick);
            wizard1.FinishButtonClick += new CancelEventHandler(wizard1_FinishButtonClick);
            // 
            // wizardPageSelectFile
            // 
            wizardPageSelectFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wizardPageSelectFile.AntiAlias = false;
            wizardPageSelectFile.BackButtonVisible = eWizardButtonState.False;
            wizardPageSelectFile.BackColor = Color.Transparent;
            wizardPageSelectFile.Controls.Add(tableLayoutPanel3);
            wizardPageSelectFile.Location = new Point(7, 102);
            wizardPageSelectFile.Name = "wizardPageSelectFile";
            wizardPageSelectFile.NextButtonEnabled = eWizardButtonState.False;
            wizardPageSelectFile.NextButtonVisible = eWizardButtonState.True;
            wizardPageSelectFile.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            wizardPageSelectFile.PageDescription = "< Wizard step description >";
            wizardPageSelectFile.PageTitle = "< Wizard step title >";
            wizardPageSelectFile.Size = new Size(517, 217);
            wizardPageSelectFile.Style.Class = "";
            wizardPageSelectFile.StyleMouseDown.Class = "";
            wizardPageSelectFile.StyleMouseOver.Class = "";
            wizardPageSelectFile.TabIndex = 9;
            wizardPageSelectFile.BeforePageDisplayed += new WizardCancelPageChangeEventHandler(wizardPageSelectFile_BeforePageDisplayed);
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(_lblSelectedFolderName, 1, 1);
            tableLayoutPanel3.Controls.Add(_lblFilename, 0, 1);
            tableLayoutPanel3.Controls.Add(_btnBrowseFile, 2, 1);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel8, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(20, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 4;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 55.20362F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 44.79638F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new Size(497, 217);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // _lblSelectedFolderName
            // 
            _lblSelectedFolderName.AutoSize = true;
            _lblSelectedFolderName.Location = new Point(55, 97);
            _lblSelectedFolderName.Name = "_lblSelectedFolderName";
            _lblSelectedFolderName.Size = new Size(0, 13);
            _lblSelectedFolderName.TabIndex = 4;
            // 
            // _lblFilename
            // 
            _lblFilename.AutoSize = true;
            _lblFilename.Location = new Point(3, 97);
            _lblFilename.Name = "_lblFilename";
            _lblFilename.Size = new Size(46, 13);
            _lblFilename.TabIndex = 3;
            _lblFilename.Text = "filename";
            // 
            // _btnBrowseFile
            // 
            _btnBrowseFile.AccessibleRole = AccessibleRole.PushButton;
            _btnBrowseFile.BackColor = Color.FromArgb(247, 247, 247);
            _btnBrowseFile.ColorTable = eButtonColor.OrangeWithBackground;
            _btnBrowseFile.FocusCuesEnabled = false;
            _btnBrowseFile.Location = new Point(449, 100);
            _btnBrowseFile.Name = "_btnBrowseFile";
            _btnBrowseFile.Size = new Size(45, 23);
            _btnBrowseFile.TabIndex = 1;
            _btnBrowseFile.Text = "...";
            _btnBrowseFile.Click += new EventHandler(_btnBrowseFile_Click);
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(radioButton6, 0, 0);
            tableLayoutPanel8.Controls.Add(radioButton7, 0, 1);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(54, 2);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 3;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel8.Size = new Size(390, 93);
            tableLayoutPanel8.TabIndex = 5;
            // 
            // radioButton6
            // 
            radioButton6.AutoSize = true;
            radioButton6.Dock = DockStyle.Fill;
            radioButton6.Location = new Point(2, 2);
            radioButton6.Margin = new System.Windows.Forms.Padding(2);
            radioButton6.Name = "radioButton6";
            radioButton6.Size = new Size(386, 33);
            radioButton6.TabIndex = 0;
            radioButton6.TabStop = true;
            radioButton6.Text = "radioButton6";
            radioButton6.UseVisualStyleBackColor = true;
            radioButton6.CheckedChanged += new EventHandler(radioButton6_CheckedChanged);
            // 
            // radioButton7
            // 
            radioButton7.AutoSize = true;
            radioButton7.Dock = DockStyle.Fill;
            radioButton7.Location = new Point(2, 39);
            radioButton7.Margin = new System.Windows.Forms.Padding(2);
            radioButton7.Name = "radioButton7";
            radioButton7.Size = new Size(386, 33);
            radioButton7.TabIndex = 1;
            radioButton7.TabStop = true;
            radioButton7.Text = "radioButton7";
            radioButton7.UseVisualStyleBackColor = true;
            radioButton7.CheckedChanged += new EventHandler(radioButton7_CheckedChanged);
            // 
            // wizardPageSelectColumnSeparators
            // 
            wizardPageSelectColumnSeparators.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wizardPageSelectColumnSeparators.AntiAlias = false;
            wizardPageSelectColumnSeparators.BackColor = Color.Transparent;
            wizardPageSelectColumnSeparators.Controls.Add(tableLayoutPanel1);
            wizardPageSelectColumnSeparators.Location = new Point(7, 102);
            wizardPageSelectColumnSeparators.Name = "wizardPageSelectColumnSeparators";
            wizardPageSelectColumnSeparators.PageDescription = "< Wizard step description >";
            wizardPageSelectColumnSeparators.PageTitle = "< Wizard step title >";
            wizardPageSelectColumnSeparators.Size = new Size(517, 217);
            wizardPageSelectColumnSeparators.Style.Class = "";
            wizardPageSelectColumnSeparators.StyleMouseDown.Class = "";
            wizardPageSelectColumnSeparators.StyleMouseOver.Class = "";
            wizardPageSelectColumnSeparators.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(_semicolonColumnSeparator, 0, 1);
            tableLayoutPanel1.Controls.Add(_tabColumnSeparator, 0, 2);
            tableLayoutPanel1.Controls.Add(_commaColumnSeparator, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(517, 217);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // _semicolonColumnSeparator
            // 
            _semicolonColumnSeparator.AutoSize = true;
            _semicolonColumnSeparator.Location = new Point(23, 77);
            _semicolonColumnSeparator.Name = "_semicolonColumnSeparator";
            _semicolonColumnSeparator.Size = new Size(115, 17);
            _semicolonColumnSeparator.TabIndex = 0;
            _semicolonColumnSeparator.TabStop = true;
            _semicolonColumnSeparator.Text = "rbGpsAltitudeMeter";
            _semicolonColumnSeparator.UseVisualStyleBackColor = true;
            // 
            // _tabColumnSeparator
            // 
            _tabColumnSeparator.AutoSize = true;
            _tabColumnSeparator.Location = new Point(23, 100);
            _tabColumnSeparator.Name = "_tabColumnSeparator";
            _tabColumnSeparator.Size = new Size(85, 17);
            _tabColumnSeparator.TabIndex = 1;
            _tabColumnSeparator.TabStop = true;
            _tabColumnSeparator.Text = "radioButton2";
            _tabColumnSeparator.UseVisualStyleBackColor = true;
            // 
            // _commaColumnSeparator
            // 
            _commaColumnSeparator.AutoSize = true;
            _commaColumnSeparator.Location = new Point(23, 123);
            _commaColumnSeparator.Name = "_commaColumnSeparator";
            _commaColumnSeparator.Size = new Size(85, 17);
            _commaColumnSeparator.TabIndex = 2;
            _commaColumnSeparator.TabStop = true;
            _commaColumnSeparator.Text = "radioButton3";
            _commaColumnSeparator.UseVisualStyleBackColor = true;
            // 
            // wizardPageSelectDecimalSeparator
            // 
            wizardPageSelectDecimalSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wizardPageSelectDecimalSeparator.AntiAlias = false;
            wizardPageSelectDecimalSeparator.BackColor = Color.Transparent;
            wizardPageSelectDecimalSeparator.Controls.Add(tableLayoutPanel2);
            wizardPageSelectDecimalSeparator.Location = new Point(7, 102);
            wizardPageSelectDecimalSeparator.Name = "wizardPageSelectDecimalSeparator";
            wizardPageSelectDecimalSeparator.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            wizardPageSelectDecimalSeparator.PageDescription = "< Wizard step description >";
            wizardPageSelectDecimalSeparator.PageTitle = "< Wizard step title >";
            wizardPageSelectDecimalSeparator.Size = new Size(517, 217);
            wizardPageSelectDecimalSeparator.Style.Class = "";
            wizardPageSelectDecimalSeparator.StyleMouseDown.Class = "";
            wizardPageSelectDecimalSeparator.StyleMouseOver.Class = "";
            wizardPageSelectDecimalSeparator.TabIndex = 8;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(_dotDecimalSeparator, 0, 1);
            tableLayoutPanel2.Controls.Add(_commaDecimalSeparator, 0, 2);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(20, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(497, 217);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // _dotDecimalSeparator
            // 
            _dotDecimalSeparator.AutoSize = true;
            _dotDecimalSeparator.Location = new Point(3, 88);
            _dotDecimalSeparator.Name = "_dotDecimalSeparator";
            _dotDecimalSeparator.Size = new Size(115, 17);
            _dotDecimalSeparator.TabIndex = 0;
            _dotDecimalSeparator.TabStop = true;
            _dotDecimalSeparator.Text = "rbGpsAltitudeMeter";
            _dotDecimalSeparator.UseVisualStyleBackColor = true;
            // 
            // _commaDecimalSeparator
            // 
            _commaDecimalSeparator.AutoSize = true;
            _commaDecimalSeparator.Location = new Point(3, 111);
            _commaDecimalSeparator.Name = "_commaDecimalSeparator";
            _commaDecimalSeparator.Size = new Size(115, 17);
            _commaDecimalSeparator.TabIndex = 1;
            _commaDecimalSeparator.TabStop = true;
            _commaDecimalSeparator.Text = "rbGpsAltitudeMeter";
            _commaDecimalSeparator.UseVisualStyleBackColor = true;
            // 
            // wizardPagedateformat
            // 
            wizardPagedateformat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wizardPagedateformat.AntiAlias = false;
            wizardPagedateformat.BackColor = Color.Transparent;
            wizardPagedateformat.Controls.Add(tableLayoutPanel7);
            wizardPagedateformat.Controls.Add(groupBox3);
            wizardPagedateformat.Location = new Point(7, 102);
            wizardPagedateformat.Margin = new System.Windows.Forms.Padding(2);
            wizardPagedateformat.Name = "wizardPagedateformat";
            wizardPagedateformat.PageDescription = "< Wizard step description >";
            wizardPagedateformat.PageTitle = "< Wizard step title >";
            wizardPagedateformat.Size = new Size(517, 217);
            wizardPagedateformat.Style.Class = "";
            wizardPagedateformat.StyleMouseDown.Class = "";
            wizardPagedateformat.StyleMouseOver.Class = "";
            wizardPagedateformat.TabIndex = 11;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(label2, 0, 0);
            tableLayoutPanel7.Controls.Add(radioButton4, 1, 0);
            tableLayoutPanel7.Controls.Add(radioButton5, 1, 1);
            tableLayoutPanel7.Location = new Point(3, 116);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel7.Size = new Size(513, 86);
            tableLayoutPanel7.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(3, 0);
            label2.Name = "label2";
            label2.Size = new Size(41, 13);
            label2.TabIndex = 0;
            label2.Text = "label2";
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new Point(259, 3);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new Size(14, 13);
            radioButton4.TabIndex = 1;
            radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            radioButton5.AutoSize = true;
            radioButton5.Location = new Point(259, 50);
            radioButton5.Name = "radioButton5";
            radioButton5.Size = new Size(14, 13);
            radioButton5.TabIndex = 2;
            radioButton5.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(tableLayoutPanel6);
            groupBox3.Dock = DockStyle.Top;
            groupBox3.Location = new Point(0, 0);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(517, 100);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.Controls.Add(label1, 0, 0);
            tableLayoutPanel6.Controls.Add(radioButton1, 1, 0);
            tableLayoutPanel6.Controls.Add(radioButton2, 1, 1);
            tableLayoutPanel6.Controls.Add(radioButton3, 1, 2);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 16);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 3;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel6.Size = new Size(511, 81);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(41, 13);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(258, 3);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(14, 13);
            radioButton1.TabIndex = 1;
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(258, 30);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(14, 13);
            radioButton2.TabIndex = 2;
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(258, 57);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(14, 13);
            radioButton3.TabIndex = 3;
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // wizardPageGpsOutput
            // 
            wizardPageGpsOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wizardPageGpsOutput.AntiAlias = false;
            wizardPageGpsOutput.BackColor = Color.Transparent;
            wizardPageGpsOutput.Controls.Add(groupBox2);
            wizardPageGpsOutput.Controls.Add(groupBox1);
            wizardPageGpsOutput.Location = new Point(7, 102);
            wizardPageGpsOutput.Name = "wizardPageGpsOutput";
            wizardPageGpsOutput.PageDescription = "< Wizard step description >";
            wizardPageGpsOutput.PageTitle = "< Wizard step title >";
            wizardPageGpsOutput.Size = new Size(517, 217);
            wizardPageGpsOutput.Style.Class = "";
            wizardPageGpsOutput.StyleMouseDown.Class = "";
            wizardPageGpsOutput.StyleMouseOver.Class = "";
            wizardPageGpsOutput.TabIndex = 10;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tableLayoutPanel5);
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Location = new Point(0, 100);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(517, 100);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(lblGpsAltitude, 0, 0);
            tableLayoutPanel5.Controls.Add(rbGpsAltitudeMeter, 1, 0);
            tableLayoutPanel5.Controls.Add(rbGpsAltitudeFoot, 1, 1);
            tableLayoutPanel5.Controls.Add(rbGpsAltitudeYard, 1, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 16);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel5.Size = new Size(511, 81);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // lblGpsAltitude
            // 
            lblGpsAltitude.AutoSize = true;
            lblGpsAltitude.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblGpsAltitude.Location = new Point(3, 0);
            lblGpsAltitude.Name = "lblGpsAltitude";
            lblGpsAltitude.Size = new Size(85, 13);
            lblGpsAltitude.TabIndex = 0;
            lblGpsAltitude.Text = "lblGpsAltitude";
            // 
            // rbGpsAltitudeMeter
            // 
            rbGpsAltitudeMeter.AutoSize = true;
            rbGpsAltitudeMeter.Location = new Point(258, 3);
            rbGpsAltitudeMeter.Name = "rbGpsAltitudeMeter";
            rbGpsAltitudeMeter.Size = new Size(115, 17);
            rbGpsAltitudeMeter.TabIndex = 1;
            rbGpsAltitudeMeter.TabStop = true;
            rbGpsAltitudeMeter.Text = "rbGpsAltitudeMeter";
            rbGpsAltitudeMeter.UseVisualStyleBackColor = true;
            // 
            // rbGpsAltitudeFoot
            // 
            rbGpsAltitudeFoot.AutoSize = true;
            rbGpsAltitudeFoot.Location = new Point(258, 30);
            rbGpsAltitudeFoot.Name = "rbGpsAltitudeFoot";
            rbGpsAltitudeFoot.Size = new Size(109, 17);
            rbGpsAltitudeFoot.TabIndex = 2;
            rbGpsAltitudeFoot.TabStop = true;
            rbGpsAltitudeFoot.Text = "rbGpsAltitudeFoot";
            rbGpsAltitudeFoot.UseVisualStyleBackColor = true;
            // 
            // rbGpsAltitudeYard
            // 
            rbGpsAltitudeYard.AutoSize = true;
            rbGpsAltitudeYard.Location = new Point(258, 57);
            rbGpsAltitudeYard.Name = "rbGpsAltitudeYard";
            rbGpsAltitudeYard.Size = new Size(110, 17);
            rbGpsAltitudeYard.TabIndex = 3;
            rbGpsAltitudeYard.TabStop = true;
            rbGpsAltitudeYard.Text = "rbGpsAltitudeYard";
            rbGpsAltitudeYard.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel4);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(517, 100);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(lblGpsFormat, 0, 0);
            tableLayoutPanel4.Controls.Add(rbDMS, 1, 0);
            tableLayoutPanel4.Controls.Add(rbMinDec, 1, 1);
            tableLayoutPanel4.Controls.Add(rbDegDec, 1, 2);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 16);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.Size = new Size(511, 81);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblGpsFormat
            // 
            lblGpsFormat.AutoSize = true;
            lblGpsFormat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblGpsFormat.Location = new Point(3, 0);
            lblGpsFormat.Name = "lblGpsFormat";
            lblGpsFormat.Size = new Size(80, 13);
            lblGpsFormat.TabIndex = 0;
            lblGpsFormat.Text = "lblGpsFormat";
            // 
            // rbDMS
            // 
            rbDMS.AutoSize = true;
            rbDMS.Location = new Point(258, 3);
            rbDMS.Name = "rbDMS";
            rbDMS.Size = new Size(49, 17);
            rbDMS.TabIndex = 1;
            rbDMS.TabStop = true;
            rbDMS.Text = "DMS";
            rbDMS.UseVisualStyleBackColor = true;
            // 
            // rbMinDec
            // 
            rbMinDec.AutoSize = true;
            rbMinDec.Location = new Point(258, 30);
            rbMinDec.Name = "rbMinDec";
            rbMinDec.Size = new Size(71, 17);
            rbMinDec.TabIndex = 2;
            rbMinDec.TabStop = true;
            rbMinDec.Text = "rbMinDec";
            rbMinDec.UseVisualStyleBackColor = true;
            // 
            // rbDegDec
            // 
            rbDegDec.AutoSize = true;
            rbDegDec.Location = new Point(258, 57);
            rbDegDec.Name = "rbDegDec";
            rbDegDec.Size = new Size(74, 17);
            rbDegDec.TabIndex = 3;
            rbDegDec.TabStop = true;
            rbDegDec.Text = "rbDegDec";
            rbDegDec.UseVisualStyleBackColor = true;
            // 
            // ExportDbToCsvView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(247, 247, 247);
            ClientSize = new Size(531, 377);
            ControlBox = false;
            Controls.Add(wizard1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportDbToCsvView";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export (csv)";
            wizard1.ResumeLayout(false);
            wizardPageSelectFile.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            wizardPageSelectColumnSeparators.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            wizardPageSelectDecimalSeparator.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            wizardPagedateformat.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            groupBox3.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            wizardPageGpsOutput.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

	}
}
