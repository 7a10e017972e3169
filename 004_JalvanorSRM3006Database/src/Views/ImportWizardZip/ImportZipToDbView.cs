/*
 * Runs a two-page import wizard: the first page picks a zip file, and the second lists the
 * datasets found inside it after extraction. The label _lblSelectedFolderName is shared state. It
 * holds the chosen path, or a localized "nothing selected" text that keeps Next disabled. Showing
 * the second page extracts the zip and records the extraction directory and database filename. It
 * also fills _listedNodes with one tree node per main dataset. Finish reads the checked, visible
 * nodes from that map and publishes them as a paste event. It then deletes the extraction
 * directory and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Database.Properties;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop;
using Jalvanor.SRM3006.ObjectModel.Services.Restore;

namespace Jalvanor.SRM3006.Database.Views.ImportWizardZip
{
	public partial class ImportZipToDbView : ALRITRA2007Form
	{
        #region "members"
        /// <summary>
        /// Set to null when the form closes; the browse handler checks for null and then does
        /// nothing.
        /// </summary>
        private IProjectManagerService _pm;
        private readonly SRMWizard.WizardHelper _wizHelper;
        private IDictionary<IDatabaseIdxRow, string> _listedHeaderFiles;
        /// <summary>
        /// Maps each listed index row to its tree node. It is cleared and refilled each time the
        /// dataset page is shown successfully, and Finish reads each node's Checked and Visible
        /// flags from it.
        /// </summary>
        private IDictionary<IDatabaseIdxRow, Node> _listedNodes;
        private WorkItem _oms;
        /// <summary>
        /// Both values are set when the dataset page is shown. Finish uses the filename as the
        /// import source and deletes the directory recursively.
        /// </summary>
        private string _zipImportDbFilename = "";
        private string _zipImportDbDir =        "";
        #endregion
		#region "constructor"
        /// <summary>
        /// Call order matters: InitializeComponent must create wizard1 and the labels before the
        /// button style override, the wizard helper and LocalizeForm touch them. The style line
        /// replaces the Office2007 style set in the designer.
        /// </summary>
        public ImportZipToDbView(IProjectManagerService pm, WorkItem oms)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);

            _pm = pm;
            _oms = oms;

            InitializeComponent();
            wizard1.ButtonStyle = eWizardStyle.Default;
            
            _wizHelper = new SRMWizard.WizardHelper(this, wizard1);
            _wizHelper.InitWizardForm();

            LocalizeForm();
            
            _listedHeaderFiles = new Dictionary<IDatabaseIdxRow, string>();
            _listedNodes = new Dictionary<IDatabaseIdxRow, Node>();

            RegisterEvents();
        }
        #endregion

        #region "events management"
        private void RegisterEvents()
        {
            Closing += ImportCsvToDbView_Closing;
        }
        private void DeRegisterEvents()
        {
            Closing -= ImportCsvToDbView_Closing;
        }
        /// <summary>
        /// Unsubscribes itself and drops the project manager reference, so a browse click reaching
        /// the form afterwards opens no dialog.
        /// </summary>
        private void ImportCsvToDbView_Closing(object sender, CancelEventArgs e)
        {
            DeRegisterEvents();
            _pm = null;
        }
		#endregion

        private void LocalizeForm()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_ImportDbzip");
            TitleText = LanguagePicker.Instance.GetValueForID("ID_ImportDbzip");
            wizard1.FinishButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonSave");
            wizard1.NextButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonNext");
            wizard1.BackButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonBack");
            wizard1.CancelButtonText = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");

            wizardPageSelectDirectory.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleFileZip"); 
            wizardPageSelectDirectory.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageFolderDescription"); 
            _lblFoldername.Text = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageSingleCsvFileName");
            // This initial text is the sentinel that CheckNextButton compares against, so it must
            // match the ID used there.
            _lblSelectedFolderName.Text = LanguagePicker.Instance.GetValueForID("ID_NoSingleCsvFileSelected");

            wizardPageSelectFiles.PageTitle = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDatasetsSelectionTitle");  
            wizardPageSelectFiles.PageDescription = LanguagePicker.Instance.GetValueForID("ID_ImportWizardPageDatasetsSelectionDescription"); 
      }

        /// <summary>
        /// The label still holds the "nothing selected" text at load, so Next starts disabled.
        /// </summary>
        private void ImportCsvToDbView_Load(object sender, EventArgs e)
        {
            CheckNextButton();
        }
      
#region "handle wizard navigation"

        /// <summary>
        /// Only nodes that are both checked and visible are imported; a checked node hidden in the
        /// list is skipped. The descriptor is typed DbImport and points at the extracted database
        /// file. The event is fired before the extraction directory is deleted, so subscribers
        /// handling it on this thread still find the files.
        /// </summary>
        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;

            var selectedItems = new List<IDatabaseIdxRow>();
            foreach(IDatabaseIdxRow idx in _listedNodes.Keys)
            {
                var node = _listedNodes[idx];
                if (node.Checked && node.Visible)
                {
                    selectedItems.Add(idx);
                }
            }
            var dbCopyDescriptor = new DatabaseCopyDescriptor();
            dbCopyDescriptor.Init(DatabaseType.DbImport, _zipImportDbFilename );
            foreach(var measurement in selectedItems)
            {
                dbCopyDescriptor.Add(measurement);
            }
               _oms.EventTopics["OnPasteDatasets"].Fire(this, 
                new EventArgsDatabase(Notifications.OnPasteZipDatasets,
                                                                         " Paste button click", dbCopyDescriptor),
                _oms, PublicationScope.Global);
               Directory.Delete(_zipImportDbDir, true);
               Close();
       }
        private string GetSelectedFoldername()
        {
            return _lblSelectedFolderName.Text;
        }

        private void CheckNextButton()
        {
            // Next is enabled whenever the label differs from the localized "nothing selected"
            // text; no check is made that the path exists.
            wizardPageSelectDirectory.NextButtonEnabled = _lblSelectedFolderName.Text == LanguagePicker.Instance.GetValueForID("ID_NoSingleCsvFileSelected")
                ? eWizardButtonState.False
                : eWizardButtonState.True;
        }
        private void CheckFinishButton()
        {
            wizardPageSelectDirectory.FinishButtonEnabled = _lblSelectedFolderName.Text == LanguagePicker.Instance.GetValueForID("ID_NoSingleCsvFileSelected")
                ? eWizardButtonState.False
                : eWizardButtonState.True;
        }
        private void _btnBrowseDirectory_Click(object sender, EventArgs e)
        {
            var oldValue = SRMUserSettings.Instance.SelectedFileExportDirectory;

            // GetDirectoryName returns the parent of the stored path, e.g. "C:\data\exports" gives
            // "C:\data", which becomes the dialog's start folder.
            var dir = Path.GetDirectoryName(oldValue);
            var filter = "Zip files (*.zip)|*.zip|All files (*.*)|*.*";
            var title = LanguagePicker.Instance.GetValueForID("ID_RestoreTitle");
            if (_pm != null)
            {
                var filename = _pm.ShowOpenFileDialog(dir, filter, title,
                                                        OpenSaveType.ForDb);
                // An empty result, as when the dialog is cancelled, leaves the previous selection
                // and button state unchanged.
                if (filename.Length > 0)
                {
                        _lblSelectedFolderName.Text = filename;
                        CheckNextButton();
                }
            }
        }

        /// <summary>
        /// Re-evaluates Next when the user returns to this page with Back.
        /// </summary>
        private void wizardPageSelectFolder_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
        {
            CheckNextButton();
        }
        #endregion

        #region "NextButtonPressed"
        /// <summary>
        /// Runs every time this page is shown, including after Back and Next, so the zip is
        /// extracted again on each visit. StartZipImportDb returns the extracted database filename;
        /// null or empty is treated as failure and only shows a message box.
        /// </summary>
        private void wizardPageSelectFiles_BeforePageDisplayed(object sender, WizardCancelPageChangeEventArgs e)
        {
            //  Fill the list with all datasets found in the zip file

            IObjectModelService oms =  _oms.Services.Get<IObjectModelService>();
            _zipImportDbDir = oms.zipImportDbDir(_lblSelectedFolderName.Text);
            _zipImportDbFilename = ZipImportDb.StartZipImportDb(_lblSelectedFolderName.Text, _zipImportDbDir);
            if (!string.IsNullOrEmpty(_zipImportDbFilename))
            {
                _importItemsList.PrepareToDisplayMeasurements();
                _listedNodes.Clear();

            var dbIdx = oms.loadDatabaseIdx(_zipImportDbFilename);
            for (int i = 0; i < dbIdx.DatabaseIdxList.Count; i++)
            {
                // Only rows with SubIndex 0 become nodes; sub-index rows are not listed
                // separately, and their count appears in the node's first cell.
                if (dbIdx.DatabaseIdxList[i].DatasetIdAsDatasetId.SubIndex == 0)
                {
                    AddMainNode(dbIdx.DatabaseIdxList[i]);
                }
            }
        }
            else
            {
                var title = LanguagePicker.Instance.GetValueForID("ID_RestoreTitle");
                var text = LanguagePicker.Instance.GetValueForID("ID_RestoreFailure");
                var msgBoxView = new MessageBoxView(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                msgBoxView.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one tree row per dataset and tags it with its index row. Its text is the dataset
        /// index, prefixed "S." for screenshots, so index 7 as a screenshot reads "S.7". The cells
        /// follow in this order: sub-index count, type, storing mode, voice icon, date, serial
        /// number and comment. New nodes start checked, so everything is imported unless unticked.
        /// </summary>
        private Node AddMainNode(IDatabaseIdxRow aMeasurementFrameAsStrings)
        {
            Node node = new Node();
            node.Tag = aMeasurementFrameAsStrings;
            node.Style = new ElementStyle();
            node.Style.TextColor = Color.Black;

            IDatasetId datasetId = new DatasetId(aMeasurementFrameAsStrings.DatasetId);
            var prefix = aMeasurementFrameAsStrings.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot ? "S." : "";
            node.Text = prefix + datasetId.Index;
            node.CheckBoxVisible = true;
            node.Checked = true;
            node.Name = aMeasurementFrameAsStrings.GetHashCode().ToString();

            int subindex = aMeasurementFrameAsStrings.NumberOfSubindicesAsInt;
            // A count of 0 is shown as 1, e.g. a dataset with no sub-indices displays "1".
            if (subindex == 0) subindex = 1;
            Cell cell = new Cell(subindex.ToString());
            node.Cells.Add(cell);
            var suffix = "(" + aMeasurementFrameAsStrings.DoubletIndex + ")";
            // The doublet suffix is added only when the doublet index is above 0. For example, a
            // Umts row with doublet 2 shows "UMTS(2)", and with doublet 0 just "UMTS".
            Cell cell2 = new Cell(MeasurementTypeName(aMeasurementFrameAsStrings.MeasurementTypeAsEnum) + (aMeasurementFrameAsStrings.DoubletIndexAsInt > 0 ? suffix : ""));
            node.Cells.Add(cell2);
            // Screenshots show "Image" instead of their stored storing mode.
            var storingmode = aMeasurementFrameAsStrings.MeasurementFrameDataTypeAsEnum ==
                              MeasurementFrameDataType.DatasetScreenshot
                                  ? "Image"
                                  : aMeasurementFrameAsStrings.StoringMode.ToString();
            Cell cell3 = new Cell(storingmode);
            node.Cells.Add(cell3);
            Cell cell4 = new Cell(string.Empty);
            node.Cells.Add(cell4);
            // The speaker icon is set only when the voice-comment value converts to true.
            if (Convert.ToBoolean(aMeasurementFrameAsStrings.VoiceCommentAvailable))
            {
                cell4.Images.Image = Resources.Speaker;
            }
            var dateTime = aMeasurementFrameAsStrings.StoringDateTimeAsDateTime;
            var s = SRMUserSettings.Instance;
            var fmt = s.SRMDateTimeFormatProvider;
            // Uses the long date "D" and long time "T" patterns from the user's format provider,
            // joined by a space.
            var dateTimeString = dateTime.ToString("D", fmt) + " " + dateTime.ToString("T", fmt);
            Cell cell5 = new Cell(dateTimeString);
            cell5.Name = "DateCell";
            node.Cells.Add(cell5);
            Cell cell6 = new Cell(aMeasurementFrameAsStrings.DevSerialNumber);
            node.Cells.Add(cell6);
            Cell cell7 = new Cell(aMeasurementFrameAsStrings.Comment);
            node.Cells.Add(cell7);

            _importItemsList.AddMainNode(node);
            // The indexer overwrites any node already stored for the same row instead of throwing.
            _listedNodes[aMeasurementFrameAsStrings] = node;
            return node;
        }
       #endregion

        #region "misceleanous"

        /// <summary>
        /// Gives three measurement types custom display names; any other type shows its enum member
        /// name.
        /// </summary>
        private string MeasurementTypeName(MeasurementType aMeasurementType)
        {
            switch (aMeasurementType)
            {
                case MeasurementType.SafetyCon:
                    return "Safety_Condensed";
                case MeasurementType.Umts:
                    return "UMTS";
                case MeasurementType.LevelRecorder:
                    return "Level";
                default:
                    return aMeasurementType.ToString();
            }
        }
        #endregion
    }
}
