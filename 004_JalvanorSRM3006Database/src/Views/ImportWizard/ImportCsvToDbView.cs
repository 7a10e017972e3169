/*
 * Runs a three-page import wizard. The user picks folder or single-CSV mode, chooses a source
 * path, then ticks the datasets to import. Mode changes re-localize the second page and reset the
 * path label. Browsing fills that label and decides whether Next is enabled. Showing the last page
 * asks the ModelImporter for header rows and data-file tags, keeps the rows whose subindex count
 * matches their file count, and builds one checked tree node per row. The public
 * GetDataFilesToImport reads those nodes, so it yields entries only after the dataset page has
 * been shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Jalvanor.SRM3006.Database.Properties;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.ModelImport;
using DevComponents.AdvTree;

namespace Jalvanor.SRM3006.Database.Views.ImportWizard
{
    public class ImportCsvToDbView : ALRITRA2007Form
    {
        /// <summary>
        /// Supplies default paths and the folder and file dialogs; set to null when the form
        /// closes.
        /// </summary>
        private IProjectManagerService _pm = null;
        private ModelImporter _modelImporter;

        private readonly SRMWizard.WizardHelper _wizHelper;
        /// <summary>
        /// Rows from the last listing, keyed by index row; in folder mode the string values are
        /// handed back to the importer to resolve data files.
        /// </summary>
        private IDictionary<IDatabaseIdxRow, String> _listedHeaderFiles;
        /// <summary>
        /// One tree node per listed row; a node's checked and visible state decides whether its row
        /// is imported. Rebuilt each time the dataset page is shown.
        /// </summary>
        private IDictionary<IDatabaseIdxRow, Node> _listedNodes;
        /// <summary>
        /// Rows that passed the subindex check, in listing order; cleared and refilled each time
        /// the dataset page is shown.
        /// </summary>
        private IDatabaseIdx _listedDatabaseIdxRows;
        private CsvImportHandler _csvImportHandler;

        
        public ImportCsvToDbView(IProjectManagerService pm, ModelImporter aModelImporter, CsvImportHandler aCsvImportHandler)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);

            _pm = pm; 
            _modelImporter = aModelImporter;
            _csvImportHandler = aCsvImportHandler;
           
            // Must run before any control is touched, since the labels, radio buttons and wizard
            // pages are created here.
            InitializeComponent();
            _lblSelectedSourceName.Text = _pm.GetDefaultPath(OpenSaveType.FILE_DATABASE);

            wizard1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Default;
            _wizHelper = new SRMWizard.WizardHelper(this, wizard1);
            _wizHelper.InitWizardForm();
            LocalizeForm();

            // LocalizeForm has just replaced the label with a "none selected" text, so the default
            // database path is assigned again. The designer starts in folder mode, so page two
            // opens with this path preselected.
            _lblSelectedSourceName.Text = _pm.GetDefaultPath(OpenSaveType.FILE_DATABASE);
            _listedHeaderFiles = new Dictionary<IDatabaseIdxRow, String>();
            _listedNodes = new Dictionary<IDatabaseIdxRow, Node>();
           
            IVersionId lVersionId = new VersionId(1, 1, 0);
            // Holds the filtered rows; only its DatabaseIdxList and add are used here.
            _listedDatabaseIdxRows = new DatabaseIdx(lVersionId);
           
            RegisterEvents();

        }


       private void RegisterEvents()
       {
           this.Closing += new CancelEventHandler(ImportCsvToDbView_Closing);
       }

        private void DeRegisterEvents()
        {
            this.Closing -= new CancelEventHandler(ImportCsvToDbView_Closing);
        }

        /// <summary>
        /// Unhooks itself on closing and drops the project manager reference, so later uses of _pm
        /// see null.
        /// </summary>
        void ImportCsvToDbView_Closing(object sender, CancelEventArgs e)
        {
            // Unsubscribe events.
            DeRegisterEvents();
            _pm = null; 
        }



        /// <summary>
        /// Fetches every caption through LanguagePicker. Page two texts depend on the current mode,
        /// so this reruns when the folder radio button changes. It also overwrites the path label
        /// with a placeholder, so callers that want a real path must set it afterwards.
        /// </summary>
        private void LocalizeForm()
        {
            this.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardTitle");
            this.TitleText = LanguagePicker.Instance.GetValueForID("ID_ImportWizardTitle");

            wizard1.FinishButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            wizard1.NextButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonNext");
            wizard1.BackButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonBack");
            wizard1.CancelButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

            // page 1
            wizardPageModeChoice.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageModeTitle");
            wizardPageModeChoice.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageModeDescription");
            radioButtonFolder.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFolderMode");
            labelImportFolderDescription.Text =  LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFolderModeDescription");
            radioButtonSingleFile.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleFileMode");
            labelSingleFileDescription.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleCsvFileDescription");
            
            // page 2
            if (radioButtonFolder.Checked)
            {
                wizardPageDirectoryChoice.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFolderTitle");
                wizardPageDirectoryChoice.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFolderDescription");
                _lbImportSource.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFoldername");
                _lblSelectedSourceName.Text = LanguagePicker.Instance.GetValueForID("ID_NoFolderSelected");
            }
            else
            {
                wizardPageDirectoryChoice.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleCsvFileTitle");
                wizardPageDirectoryChoice.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleCsvFileDescription");
                _lbImportSource.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleCsvFileName");
                _lblSelectedSourceName.Text = LanguagePicker.Instance.GetValueForID("ID_NoSingleCsvFileSelected");

            }

            // Page 3, HeaderFile Choice
            wizardPageSelectDatasets.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDatasetsSelectionTitle");
            wizardPageSelectDatasets.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDatasetsSelectionDescription");
           
        }

        private void ImportCsvToDbView_Load(object sender, EventArgs e)
        {
            // Evaluates the Next button once, before the user has browsed.
            SetPageDirectoryChoiceNextButton();
        }



         private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
         {
             // The caller sees OK; closing then raises Closing, which runs
             // ImportCsvToDbView_Closing.
             DialogResult = DialogResult.OK;
             this.Close();
         }

        /// <summary>
        /// In folder mode, collects the header strings of the selected rows and lets the importer
        /// resolve their data files. In single-file mode, takes the importer's data-file tags and
        /// keeps only the selected rows. A row counts as selected only when its node is both
        /// checked and visible. Example: A checked and visible, B unchecked, C checked but hidden
        /// gives only A.
        /// </summary>
        public IDictionary <IDatabaseIdxRow, String[]> GetDataFilesToImport()
        {
            if (radioButtonFolder.Checked)
            {
                // All headerfiles with checked check box
                Dictionary<IDatabaseIdxRow, String> lHeadersFilesToImport = new Dictionary<IDatabaseIdxRow, string>();
                foreach (IDatabaseIdxRow lDatabaseIdxRow in _listedNodes.Keys)
                {
                    Node lScalingNode = _listedNodes[lDatabaseIdxRow];

                    if (lScalingNode.Checked == true && lScalingNode.Visible == true)
                    {
                        lHeadersFilesToImport.Add(lDatabaseIdxRow, _listedHeaderFiles[lDatabaseIdxRow]);
                    }
                }
                return _modelImporter.GetDataFilesToImport(lHeadersFilesToImport);
            }
            else
            {
                IDictionary<IDatabaseIdxRow, String[]> lDataFileToImport = _modelImporter.GetDataFileTags();
                Dictionary<IDatabaseIdxRow, String[]> lDataFileKey = new Dictionary<IDatabaseIdxRow, string[]>();
                foreach (IDatabaseIdxRow lDatabaseIdxRow in _listedNodes.Keys)
                {
                    Node lScalingNode = _listedNodes[lDatabaseIdxRow];

                    if (lScalingNode.Checked == true && lScalingNode.Visible == true)
                    {
                        // Rows in _listedNodes were filtered earlier by indexing GetDataFileTags
                        // with the same key. This lookup relies on the importer returning those
                        // keys again; a missing key raises KeyNotFoundException.
                        lDataFileKey.Add(lDatabaseIdxRow, lDataFileToImport[lDatabaseIdxRow]);
                    }
                }
                return lDataFileKey;
            }
        }

        /// <summary>
        /// Returns true as soon as any node is checked, hidden ones included, unlike
        /// GetDataFilesToImport. It returns false when nothing is listed.
        /// </summary>
        private bool HasCheckedNodes
        {
            get
            {
                foreach (Node lNode in _listedNodes.Values)
                {
                    if (lNode.Checked == true)
                        return true; 
                }
                return false;
            }
        }


        private String GetSelectedFoldername()
        {
            // May return a placeholder text instead of a path when nothing has been chosen yet.
            return _lblSelectedSourceName.Text; 
        }


        /// <summary>
        /// Next becomes Auto only when the label holds an existing directory in folder mode, or an
        /// existing file in single-file mode. Empty text and placeholder texts fail the check, so
        /// Next is then disabled.
        /// </summary>
        private void SetPageDirectoryChoiceNextButton()
        {
            bool lPathExists;
            if (radioButtonFolder.Checked)
            {
                String lPath = _lblSelectedSourceName.Text;
                lPathExists = ((lPath != String.Empty) && Directory.Exists(lPath));

            }
            else
            {
                String lPath = _lblSelectedSourceName.Text;
                lPathExists = ((lPath != String.Empty) && File.Exists(lPath));
            }
            wizardPageDirectoryChoice.NextButtonEnabled = lPathExists ? DevComponents.DotNetBar.eWizardButtonState.Auto : DevComponents.DotNetBar.eWizardButtonState.False;
        }


        private void _btnBrowseDirectory_Click(object sender, EventArgs e)
        {
            // Used as the starting directory of the single-file dialog.
            String lInitialDirectory = _pm.GetDefaultPath(OpenSaveType.FILE_DATABASE);
            if (_pm == null)
            {
                return; 
            }
            if(radioButtonFolder.Checked)
            {
                String lFolderPath = _pm.ShowFolderBrowseDialog(OpenSaveType.FILE_DATABASE);

                // A zero-length result from the dialog leaves the previous selection in place.
                if (lFolderPath.Length > 0)
                {
                    _lblSelectedSourceName.Text = lFolderPath;
                }
            }
            else
            {
                String lTitleMessage = LanguagePicker.Instance.GetValueForID("ID_ImportWizardOpenFileDialogTitle");
                // Standard file-dialog filter: display text and pattern separated by "|".
                String lFilter = "CSV (*.csv)|*.csv";

                String lCsvFilePath = _pm.ShowOpenFileDialog(lInitialDirectory, lFilter, lTitleMessage, OpenSaveType.FILE_DATABASE); 
                if(lCsvFilePath.Length > 0)
                {
                    _lblSelectedSourceName.Text = lCsvFilePath; 
                }
            }
            // Rechecks after every browse, so a newly picked existing path enables Next.
            SetPageDirectoryChoiceNextButton();
        }

        private void wizardPageSelectFolder_BeforePageDisplayed(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            // Rechecks when page two appears, since the mode may have changed on page one.
            SetPageDirectoryChoiceNextButton();
        }

     

        private void wizardPageSelectFiles_BeforePageDisplayed(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            // Clears old nodes first, so going back and forward does not keep rows from an earlier
            // source.
            _listedNodes.Clear();
            _importItemsList.PrepareToDisplayMeasurements();
           
            IDictionary<IDatabaseIdxRow, String[]> lDataFileKeys;

            if (radioButtonFolder.Checked)
            {
                // The rows and their data-file keys both come from the importer for the chosen
                // source, in the current mode.
                _listedHeaderFiles = _modelImporter.GetItemsListFromFolder(_lblSelectedSourceName.Text);
                lDataFileKeys = _modelImporter.GetDataFilesToImport(_listedHeaderFiles);
            }
            else
            {

                _listedHeaderFiles = _modelImporter.GetItemsListFromSingleFile(_lblSelectedSourceName.Text);
                lDataFileKeys = _modelImporter.GetDataFileTags();  
            }

            // With no header rows, nothing is listed, so no row can be selected.
            if (_listedHeaderFiles.Count > 0)
            {
                _listedDatabaseIdxRows.DatabaseIdxList.Clear();
                foreach (IDatabaseIdxRow lIdxRow in _listedHeaderFiles.Keys)
                {
                    // A row is kept only when its declared subindex count equals the number of
                    // data files found for it. For example, 3 subindices with 3 files is kept; 3
                    // with 2 is dropped. A row absent from lDataFileKeys raises
                    // KeyNotFoundException.
                    if (lIdxRow.NumberOfSubindicesAsInt == lDataFileKeys[lIdxRow].Length)
                    {
                        _listedDatabaseIdxRows.add(lIdxRow);
                    }
                }

                foreach (IDatabaseIdxRow lDatabaseIdxRow in _listedDatabaseIdxRows.DatabaseIdxList)
                {
                    AddMainNode(lDatabaseIdxRow);
                }
            }
        }


        /// <summary>
        /// Builds one checked node with columns: subindex count, measurement type, storing mode or
        /// "Image", voice icon, storing date and time, device serial number and comment. The node
        /// is added to the list control and recorded in _listedNodes.
        /// </summary>
        private Node AddMainNode(IDatabaseIdxRow aMeasurementFrameAsStrings)
        {
            Node lNode = new Node();
            lNode.Tag = aMeasurementFrameAsStrings;
            lNode.Style = new DevComponents.DotNetBar.ElementStyle();
            lNode.Style.TextColor = Color.Black;
            
            IDatasetId lDatasetId = new DatasetId(aMeasurementFrameAsStrings.DatasetId);
            String lIndex = "S.";
            // Screenshot rows get an "S." prefix, so dataset index 12 shows as "S.12"; other rows
            // show "12".
            lNode.Text = (aMeasurementFrameAsStrings.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot ? lIndex : "") + lDatasetId.Index.ToString();
            lNode.CheckBoxVisible = true;
            lNode.Checked = true;
            lNode.Name = aMeasurementFrameAsStrings.GetHashCode().ToString();

            Int32 lNumberOfSubIndices = aMeasurementFrameAsStrings.NumberOfSubindicesAsInt;
            
            // Zero subindices are shown as 1; the row's own value is unchanged.
            if (lNumberOfSubIndices == 0)
		    {
                lNumberOfSubIndices = 1;
            }

            Cell lSubRecordsCell = new Cell(lNumberOfSubIndices.ToString());
            lNode.Cells.Add(lSubRecordsCell);

            String lDoublet = "(" + aMeasurementFrameAsStrings.DoubletIndex + ")";
            // The doublet index is appended only when above zero. A Umts row with doublet 2 shows
            // "UMTS(2)"; doublet 0 shows "UMTS".
            Cell lMeasurementTypeCell = new Cell(MeasurementTypeName(aMeasurementFrameAsStrings.MeasurementTypeAsEnum) + (aMeasurementFrameAsStrings.DoubletIndexAsInt > 0 ? lDoublet : ""));
            lNode.Cells.Add(lMeasurementTypeCell);


            String lMeasurementDataType = aMeasurementFrameAsStrings.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot? "Image" : aMeasurementFrameAsStrings.StoringMode.ToString();
            Cell lModeCell = new Cell(lMeasurementDataType);
            lNode.Cells.Add(lModeCell);

            Cell lVoiceCell = new Cell(String.Empty);
            lNode.Cells.Add(lVoiceCell);
            // The stored flag is parsed with Convert.ToBoolean; only true adds the speaker image,
            // and the cell text stays empty either way.
            if (Convert.ToBoolean(aMeasurementFrameAsStrings.VoiceCommentAvailable))
            {
                lVoiceCell.Images.Image = Resources.Speaker;
            }

            DateTime lDt = aMeasurementFrameAsStrings.StoringDateTimeAsDateTime;
            IFormatProvider lCurrentFormat = SRMUserSettings.Instance.SRMDateTimeFormatProvider;
            // Long date pattern "D" plus long time pattern "T", both formatted with the user's
            // date-time format provider.
            String lStoringDateAndTime = lDt.ToString("D", lCurrentFormat) + " " + lDt.ToString("T", lCurrentFormat);
            Cell lStoringDateCell = new Cell(lStoringDateAndTime);
            lStoringDateCell.Name = "DateCell"; 
            lNode.Cells.Add(lStoringDateCell);

            Cell lSfmDeviceSerialNumberCell = new Cell(aMeasurementFrameAsStrings.DevSerialNumber);
            lNode.Cells.Add(lSfmDeviceSerialNumberCell);

            Cell lCommentCell = new Cell(aMeasurementFrameAsStrings.Comment);
            lNode.Cells.Add(lCommentCell);

            _importItemsList.AddMainNode(lNode);
            // The indexer replaces any earlier node for the same row instead of throwing on a
            // duplicate.
            _listedNodes[aMeasurementFrameAsStrings] = lNode; 
            return lNode;
        }




        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck, so page two texts are refreshed for
            // whichever mode is now active.
            LocalizeForm();
            if (radioButtonFolder.Checked)
            {
                // LocalizeForm has just set a placeholder, so folder mode gets the default path
                // back.
                _lblSelectedSourceName.Text = _pm.GetDefaultPath(OpenSaveType.FILE_DATABASE);
            }
        }

        private void radioButtonSingleFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSingleFile.Checked)
            {
                _lblSelectedSourceName.Text = _lblSelectedSourceName.Text = LanguagePicker.Instance.GetValueForID("ID_NoSingleCsvFileSelected");
            }
        }

        /// <summary>
        /// Gives display names for five measurement types; any other value shows its enum name.
        /// </summary>
        private String MeasurementTypeName(MeasurementType aMeasurementType)
        {
            switch (aMeasurementType)
            {
                
                case MeasurementType.LevelRecorder: return "Level";
                case MeasurementType.SafetyCon: return "Safety_Condensed";
                case MeasurementType.Umts: return "UMTS";
                case MeasurementType.Lte: return "LTE FDD";
                case MeasurementType.LteTDD: return "LTE TDD";

                default: return aMeasurementType.ToString();
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only during explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPageModeChoice = new DevComponents.DotNetBar.WizardPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonFolder = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleFile = new System.Windows.Forms.RadioButton();
            this.labelImportFolderDescription = new System.Windows.Forms.Label();
            this.labelSingleFileDescription = new System.Windows.Forms.Label();
            this.wizardPageDirectoryChoice = new DevComponents.DotNetBar.WizardPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this._lbImportSource = new System.Windows.Forms.Label();
            this._btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
            this._lblSelectedSourceName = new System.Windows.Forms.Label();
            this.wizardPageSelectDatasets = new DevComponents.DotNetBar.WizardPage();
            this._importItemsList = new Jalvanor.SRM3006.Database.Views.ImportWizard.ImportItemsList();
            this.wizard1.SuspendLayout();
            this.wizardPageModeChoice.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.wizardPageDirectoryChoice.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.wizardPageSelectDatasets.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.wizard1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.Class = "";
            this.wizard1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.wizard1.HeaderHeight = 90;
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizard1.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.Class = "";
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.wizard1.HeaderTitleIndent = 12;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(531, 377);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageModeChoice,
            this.wizardPageDirectoryChoice,
            this.wizardPageSelectDatasets});
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            // 
            // wizardPageModeChoice
            // 
            this.wizardPageModeChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageModeChoice.AntiAlias = false;
            this.wizardPageModeChoice.BackColor = System.Drawing.Color.Transparent;
            this.wizardPageModeChoice.Controls.Add(this.tableLayoutPanel1);
            this.wizardPageModeChoice.Location = new System.Drawing.Point(5, 100);
            this.wizardPageModeChoice.Name = "wizardPageModeChoice";
            this.wizardPageModeChoice.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.wizardPageModeChoice.PageDescription = "< Wizard step description >";
            this.wizardPageModeChoice.PageTitle = "< Wizard step title >";
            this.wizardPageModeChoice.Size = new System.Drawing.Size(520, 221);
            this.wizardPageModeChoice.Style.Class = "";
            this.wizardPageModeChoice.StyleMouseDown.Class = "";
            this.wizardPageModeChoice.StyleMouseOver.Class = "";
            this.wizardPageModeChoice.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonSingleFile, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelImportFolderDescription, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSingleFileDescription, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.45454F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.45454F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radioButtonFolder
            // 
            this.radioButtonFolder.AutoSize = true;
            this.radioButtonFolder.Checked = true;
            this.radioButtonFolder.Location = new System.Drawing.Point(3, 70);
            this.radioButtonFolder.Name = "radioButtonFolder";
            this.radioButtonFolder.Size = new System.Drawing.Size(123, 17);
            this.radioButtonFolder.TabIndex = 0;
            this.radioButtonFolder.TabStop = true;
            this.radioButtonFolder.Text = "ID_ImportFromFolder";
            this.radioButtonFolder.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonFolder.UseVisualStyleBackColor = true;
            this.radioButtonFolder.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButtonSingleFile
            // 
            this.radioButtonSingleFile.AutoSize = true;
            this.radioButtonSingleFile.Location = new System.Drawing.Point(3, 119);
            this.radioButtonSingleFile.Name = "radioButtonSingleFile";
            this.radioButtonSingleFile.Size = new System.Drawing.Size(139, 17);
            this.radioButtonSingleFile.TabIndex = 1;
            this.radioButtonSingleFile.Text = "ID_ImportFromSingleFile";
            this.radioButtonSingleFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonSingleFile.UseVisualStyleBackColor = true;
            this.radioButtonSingleFile.CheckedChanged += new System.EventHandler(this.radioButtonSingleFile_CheckedChanged);
            // 
            // labelImportFolderDescription
            // 
            this.labelImportFolderDescription.AutoSize = true;
            this.labelImportFolderDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelImportFolderDescription.Location = new System.Drawing.Point(3, 90);
            this.labelImportFolderDescription.Name = "labelImportFolderDescription";
            this.labelImportFolderDescription.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.labelImportFolderDescription.Size = new System.Drawing.Size(494, 13);
            this.labelImportFolderDescription.TabIndex = 2;
            this.labelImportFolderDescription.Text = "ID_ImportFolderDescription";
            // 
            // labelSingleFileDescription
            // 
            this.labelSingleFileDescription.AutoSize = true;
            this.labelSingleFileDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSingleFileDescription.Location = new System.Drawing.Point(3, 139);
            this.labelSingleFileDescription.Name = "labelSingleFileDescription";
            this.labelSingleFileDescription.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.labelSingleFileDescription.Size = new System.Drawing.Size(494, 13);
            this.labelSingleFileDescription.TabIndex = 3;
            this.labelSingleFileDescription.Text = "ID_ImportFromSingleFileDescription";
            // 
            // wizardPageDirectoryChoice
            // 
            this.wizardPageDirectoryChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageDirectoryChoice.AntiAlias = false;
            this.wizardPageDirectoryChoice.BackColor = System.Drawing.Color.Transparent;
            this.wizardPageDirectoryChoice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wizardPageDirectoryChoice.Controls.Add(this.tableLayoutPanel3);
            this.wizardPageDirectoryChoice.Location = new System.Drawing.Point(5, 100);
            this.wizardPageDirectoryChoice.Name = "wizardPageDirectoryChoice";
            this.wizardPageDirectoryChoice.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.wizardPageDirectoryChoice.PageDescription = "< Wizard step description >";
            this.wizardPageDirectoryChoice.PageTitle = "< Wizard step title >";
            this.wizardPageDirectoryChoice.Size = new System.Drawing.Size(520, 221);
            this.wizardPageDirectoryChoice.Style.Class = "";
            this.wizardPageDirectoryChoice.StyleMouseDown.Class = "";
            this.wizardPageDirectoryChoice.StyleMouseOver.Class = "";
            this.wizardPageDirectoryChoice.TabIndex = 9;
            this.wizardPageDirectoryChoice.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSelectFolder_BeforePageDisplayed);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this._lbImportSource, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this._btnBrowseFile, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this._lblSelectedSourceName, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(20, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(500, 221);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // _lbImportSource
            // 
            this._lbImportSource.AutoSize = true;
            this._lbImportSource.Location = new System.Drawing.Point(3, 90);
            this._lbImportSource.Name = "_lbImportSource";
            this._lbImportSource.Size = new System.Drawing.Size(93, 13);
            this._lbImportSource.TabIndex = 3;
            this._lbImportSource.Text = "ID_Import_Source";
            // 
            // _btnBrowseFile
            // 
            this._btnBrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnBrowseFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._btnBrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnBrowseFile.FocusCuesEnabled = false;
            this._btnBrowseFile.Location = new System.Drawing.Point(452, 93);
            this._btnBrowseFile.Name = "_btnBrowseFile";
            this._btnBrowseFile.Size = new System.Drawing.Size(45, 23);
            this._btnBrowseFile.TabIndex = 1;
            this._btnBrowseFile.Text = "...";
            this._btnBrowseFile.Click += new System.EventHandler(this._btnBrowseDirectory_Click);
            // 
            // _lblSelectedSourceName
            // 
            this._lblSelectedSourceName.AutoSize = true;
            this._lblSelectedSourceName.Location = new System.Drawing.Point(102, 90);
            this._lblSelectedSourceName.Name = "_lblSelectedSourceName";
            this._lblSelectedSourceName.Size = new System.Drawing.Size(0, 13);
            this._lblSelectedSourceName.TabIndex = 4;
            // 
            // wizardPageSelectDatasets
            // 
            this.wizardPageSelectDatasets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageSelectDatasets.AntiAlias = false;
            this.wizardPageSelectDatasets.BackColor = System.Drawing.Color.Transparent;
            this.wizardPageSelectDatasets.Controls.Add(this._importItemsList);
            this.wizardPageSelectDatasets.Location = new System.Drawing.Point(5, 100);
            this.wizardPageSelectDatasets.Name = "wizardPageSelectDatasets";
            this.wizardPageSelectDatasets.PageDescription = "< Wizard step description >";
            this.wizardPageSelectDatasets.PageTitle = "< Wizard step title >";
            this.wizardPageSelectDatasets.Size = new System.Drawing.Size(520, 221);
            this.wizardPageSelectDatasets.Style.Class = "";
            this.wizardPageSelectDatasets.StyleMouseDown.Class = "";
            this.wizardPageSelectDatasets.StyleMouseOver.Class = "";
            this.wizardPageSelectDatasets.TabIndex = 12;
            this.wizardPageSelectDatasets.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSelectFiles_BeforePageDisplayed);
            // 
            // _importItemsList
            // 
            this._importItemsList.ActiveNode = null;
            this._importItemsList.AllowDrop = true;
            this._importItemsList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._importItemsList.BackColor = System.Drawing.SystemColors.Control;
            this._importItemsList.DeviceFilterAvailable = true;
            this._importItemsList.DeviceFilterOn = false;
            this._importItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._importItemsList.Location = new System.Drawing.Point(0, 0);
            this._importItemsList.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this._importItemsList.Name = "_importItemsList";
            this._importItemsList.Size = new System.Drawing.Size(520, 221);
            this._importItemsList.TabIndex = 0;
            this._importItemsList.ToolTipDisplayColumnIndex = 5;
            // 
            // ImportCsvToDbView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(531, 377);
            this.ControlBox = false;
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportCsvToDbView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import (csv)";
            this.Load += new System.EventHandler(this.ImportCsvToDbView_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPageModeChoice.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.wizardPageDirectoryChoice.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.wizardPageSelectDatasets.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Windows Forms Designer fields
        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wizardPageDirectoryChoice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevComponents.DotNetBar.ButtonX _btnBrowseFile;
        private System.Windows.Forms.Label _lbImportSource;
        private System.Windows.Forms.Label _lblSelectedSourceName;
        private DevComponents.DotNetBar.WizardPage wizardPageSelectDatasets;
        /// <summary>
        /// List control that hosts the dataset nodes built by AddMainNode.
        /// </summary>
        private ImportItemsList _importItemsList;
        private DevComponents.DotNetBar.WizardPage wizardPageModeChoice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonFolder;
        private System.Windows.Forms.RadioButton radioButtonSingleFile;
        private System.Windows.Forms.Label labelImportFolderDescription;
        private System.Windows.Forms.Label labelSingleFileDescription;
        #endregion
    }    
    
     
}
