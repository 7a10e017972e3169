/*
 * Builds a database screen made of a toolbar docked at the top and a deck workspace filling the
 * rest. Each toolbar click is forwarded to a presenter, and the presenter calls back through the
 * Enable*, Show* and communication-interface methods to switch buttons and whole sections on or
 * off. The presenter arrives through the Presenter setter, which also points it back at this view.
 * It must be set before the control loads, because OnLoad calls it first and then localizes the
 * labels. Most selection, edit, clipboard and file buttons start disabled, so only the presenter's
 * calls make them usable. Dispose removes the view from the presenter's WorkItem and then disposes
 * the presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Presenter.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Database.Properties;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.Windows.Forms.Controls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView
{
    /// <summary>
    /// SmartPart marks this control for CompositeUI so workspaces can host it. IDatabaseMainView is
    /// the surface the presenter uses to drive the toolbar state defined below.
    /// </summary>
    [SmartPart]
    public class DatabaseMainView : UserControl, IDatabaseMainView
    {
        #region fields

        /// <summary>
        /// Null until the Presenter setter runs; Dispose checks for null because disposal can
        /// happen without injection.
        /// </summary>
        private DatabaseMainViewPresenter _presenter;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each toolbar group is a vertical ItemContainer: a centered gray label container on top
        /// and a button container below. Groups are separated by empty LabelItems with BeginGroup
        /// set, which draw the separators, so the Show*Section methods hide a group together with
        /// one of these labels.
        /// </summary>
        private DevComponents.DotNetBar.Bar _databaseToolbar;
        private DevComponents.DotNetBar.ButtonItem _btnCopyToClipboardTS;
        private DevComponents.DotNetBar.ButtonItem _btnCopyMarkedDatasets;
        private DevComponents.DotNetBar.ItemContainer _importSection;
        private DevComponents.DotNetBar.ItemContainer _importLabel;
        private DevComponents.DotNetBar.LabelItem _lblImportExport;
        private DevComponents.DotNetBar.ItemContainer _importExportContainer;
        private DevComponents.DotNetBar.ButtonItem _btnImportFromFile;
        private DevComponents.DotNetBar.LabelItem _lblDeviceDelimiter;
        private DevComponents.DotNetBar.ItemContainer _categoryContainer;
        private DevComponents.DotNetBar.ButtonItem _btnAddCategoryValue;
        private DevComponents.DotNetBar.ButtonItem _btnDeleteCategoryValue;
        private DevComponents.DotNetBar.ButtonItem _btnEditCategoryValue;
        private DevComponents.DotNetBar.ItemContainer _categoryLabel;
        private DevComponents.DotNetBar.LabelItem _lblCategoryLabel;
        private DevComponents.DotNetBar.ItemContainer _editCategorySection;
        private DevComponents.DotNetBar.ItemContainer _deviceSection;
        private DevComponents.DotNetBar.ItemContainer _deviceLabel;
        private DevComponents.DotNetBar.LabelItem _lblDeviceLabel;
        private DevComponents.DotNetBar.ItemContainer _deviceContainer;
        private DevComponents.DotNetBar.ButtonItem _btnReadFromDeviceToDatabase;
        private DevComponents.DotNetBar.ButtonItem _btnReadBitmapFromDevice;
        private DevComponents.DotNetBar.ItemContainer _selectionSection;
        private DevComponents.DotNetBar.ItemContainer _selectionLabel;
        private DevComponents.DotNetBar.LabelItem _lblSelectionLabel;
        private DevComponents.DotNetBar.ItemContainer _selectionContainer;
        private DevComponents.DotNetBar.ButtonItem _btnSelect;
        private DevComponents.DotNetBar.ButtonItem _btnSelectAll;
        private DevComponents.DotNetBar.LabelItem _lblImportExportDelimiter;
        private DevComponents.DotNetBar.ButtonItem _btnPasteToDatabase;
        /// <summary>
        /// Lists the available communication interfaces; its entries are filled and checked only
        /// through CommunicationInterfaceComboboxHelper.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem _cbAvailableComInterfaces;
        /// <summary>
        /// Fill-docked host for child views. It is added to Controls before the Top-docked toolbar,
        /// so WinForms docks the toolbar first and the workspace takes the remaining area below the
        /// 59-pixel strip.
        /// </summary>
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DatabaseDockingWorkspace;
        private DevComponents.DotNetBar.LabelItem _lblSaveDeleteDelimiter;
        private DevComponents.DotNetBar.ItemContainer itemContainerResetLayout;
        private DevComponents.DotNetBar.ItemContainer itemContainerResetLayoutLabel;
        private DevComponents.DotNetBar.LabelItem _lblResetLayout;
        private DevComponents.DotNetBar.ItemContainer itemContainerResetLayoutButton;
        private DevComponents.DotNetBar.ButtonItem _btnResetlayout;
        private DevComponents.DotNetBar.ButtonItem _btnExportToFile;
        private DevComponents.DotNetBar.ItemContainer _saveDeleteSection;
        private DevComponents.DotNetBar.ItemContainer _saveDeleteLabel;
        private DevComponents.DotNetBar.LabelItem _lblResetLayoutDelimiter;
        private DevComponents.DotNetBar.ButtonItem _btnSaveToDatabase;
        private DevComponents.DotNetBar.ButtonItem _btnDeleteFromDatabase;
        private DevComponents.DotNetBar.LabelItem _lblEditDatabase;
        private DevComponents.DotNetBar.ItemContainer _saveDeleteContainer;
        private DevComponents.DotNetBar.LabelItem _lblReportDelimiter;
        private DevComponents.DotNetBar.ItemContainer _reportSection;
        private DevComponents.DotNetBar.ItemContainer _sectionLabel;
        private DevComponents.DotNetBar.LabelItem _lblReport;
        private DevComponents.DotNetBar.ItemContainer _reportContainer;
        private DevComponents.DotNetBar.ButtonItem _btnReportToPrinter;
        private DevComponents.DotNetBar.ButtonItem _btnReportToPreview;
        private DevComponents.DotNetBar.ButtonItem _btnReportToRtfFile;
        /// <summary>
        /// The selector passed most recently to LoadAvailableCommunicationInterfaces or
        /// ShowSelectedCommunicationInterface. A combo box selection change validates against it
        /// and hands it to the presenter; it stays null until one of those methods runs.
        /// </summary>
        private ICommunicationInterfaceSelector _actualSelector;
        /// <summary>
        /// Non-null exactly while a wait form opened by ShowWaitForm is up; it serves as the guard
        /// that keeps a second one from opening.
        /// </summary>
        private WaitFormHelper _waitFormHelper;

        #endregion

        #region properties

        /// <summary>
        /// Die View erzeugt die Presenterklasse und weißt sich selbst zu. Im
        /// Presenter können wir auf das WorkItem zugreifen und so wiederum
        /// die anderen Services aufrufen.
        /// </summary>
        [CreateNew]
        public DatabaseMainViewPresenter Presenter
        {
            // CreateNew makes ObjectBuilder build a fresh presenter and assign it here during
            // build-up. The setter stores it and sets its View, so from then on the presenter can
            // call this view's Enable and Show methods.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Managed cleanup runs only when disposing is true; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The WorkItem is reached through the presenter, so the view must be removed from
                // its Items before the presenter is disposed a few lines below.
                if (_presenter != null &&
                    _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
                }

                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._databaseToolbar = new DevComponents.DotNetBar.Bar();
            this._selectionSection = new DevComponents.DotNetBar.ItemContainer();
            this._selectionLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblSelectionLabel = new DevComponents.DotNetBar.LabelItem();
            this._selectionContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnSelect = new DevComponents.DotNetBar.ButtonItem();
            this._btnSelectAll = new DevComponents.DotNetBar.ButtonItem();
            this._lblImportExportDelimiter = new DevComponents.DotNetBar.LabelItem();
            this._saveDeleteSection = new DevComponents.DotNetBar.ItemContainer();
            this._saveDeleteLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblEditDatabase = new DevComponents.DotNetBar.LabelItem();
            this._saveDeleteContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnSaveToDatabase = new DevComponents.DotNetBar.ButtonItem();
            this._btnDeleteFromDatabase = new DevComponents.DotNetBar.ButtonItem();
            this._btnCopyMarkedDatasets = new DevComponents.DotNetBar.ButtonItem();
            this._btnPasteToDatabase = new DevComponents.DotNetBar.ButtonItem();
            this._lblSaveDeleteDelimiter = new DevComponents.DotNetBar.LabelItem();
            this._importSection = new DevComponents.DotNetBar.ItemContainer();
            this._importLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblImportExport = new DevComponents.DotNetBar.LabelItem();
            this._importExportContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnImportFromFile = new DevComponents.DotNetBar.ButtonItem();
            this._btnExportToFile = new DevComponents.DotNetBar.ButtonItem();
            this._btnCopyToClipboardTS = new DevComponents.DotNetBar.ButtonItem();
            this._lblReportDelimiter = new DevComponents.DotNetBar.LabelItem();
            this._reportSection = new DevComponents.DotNetBar.ItemContainer();
            this._sectionLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblReport = new DevComponents.DotNetBar.LabelItem();
            this._reportContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnReportToPrinter = new DevComponents.DotNetBar.ButtonItem();
            this._btnReportToPreview = new DevComponents.DotNetBar.ButtonItem();
            this._btnReportToRtfFile = new DevComponents.DotNetBar.ButtonItem();
            this._lblDeviceDelimiter = new DevComponents.DotNetBar.LabelItem();
            this._deviceSection = new DevComponents.DotNetBar.ItemContainer();
            this._deviceLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblDeviceLabel = new DevComponents.DotNetBar.LabelItem();
            this._deviceContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnReadFromDeviceToDatabase = new DevComponents.DotNetBar.ButtonItem();
            this._btnReadBitmapFromDevice = new DevComponents.DotNetBar.ButtonItem();
            this._cbAvailableComInterfaces = new DevComponents.DotNetBar.ComboBoxItem();
            this._lblResetLayoutDelimiter = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerResetLayout = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainerResetLayoutLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblResetLayout = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerResetLayoutButton = new DevComponents.DotNetBar.ItemContainer();
            this._btnResetlayout = new DevComponents.DotNetBar.ButtonItem();
            this._categoryContainer = new DevComponents.DotNetBar.ItemContainer();
            this._btnAddCategoryValue = new DevComponents.DotNetBar.ButtonItem();
            this._btnDeleteCategoryValue = new DevComponents.DotNetBar.ButtonItem();
            this._btnEditCategoryValue = new DevComponents.DotNetBar.ButtonItem();
            this._categoryLabel = new DevComponents.DotNetBar.ItemContainer();
            this._lblCategoryLabel = new DevComponents.DotNetBar.LabelItem();
            this._editCategorySection = new DevComponents.DotNetBar.ItemContainer();
            this.DatabaseDockingWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            ((System.ComponentModel.ISupportInitialize)(this._databaseToolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // _databaseToolbar
            // 
            this._databaseToolbar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this._databaseToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this._databaseToolbar.ImageSize = DevComponents.DotNetBar.eBarImageSize.Medium;
            this._databaseToolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._selectionSection,
            this._lblImportExportDelimiter,
            this._saveDeleteSection,
            this._lblSaveDeleteDelimiter,
            this._importSection,
            this._lblReportDelimiter,
            this._reportSection,
            this._lblDeviceDelimiter,
            this._deviceSection,
            this._lblResetLayoutDelimiter,
            this.itemContainerResetLayout});
            this._databaseToolbar.Location = new System.Drawing.Point(0, 0);
            this._databaseToolbar.Margin = new System.Windows.Forms.Padding(4);
            this._databaseToolbar.Name = "_databaseToolbar";
            this._databaseToolbar.Size = new System.Drawing.Size(1236, 59);
            this._databaseToolbar.Stretch = true;
            this._databaseToolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._databaseToolbar.TabIndex = 5;
            this._databaseToolbar.TabStop = false;
            this._databaseToolbar.Text = "bar1";
            // 
            // _selectionSection
            // 
            this._selectionSection.BackgroundStyle.Class = "";
            this._selectionSection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._selectionSection.Name = "_selectionSection";
            this._selectionSection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._selectionLabel,
            this._selectionContainer});
            // 
            // _selectionLabel
            // 
            this._selectionLabel.BackgroundStyle.Class = "";
            this._selectionLabel.BeginGroup = true;
            this._selectionLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._selectionLabel.Name = "_selectionLabel";
            this._selectionLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblSelectionLabel});
            // 
            // _lblSelectionLabel
            // 
            this._lblSelectionLabel.ForeColor = System.Drawing.Color.Gray;
            this._lblSelectionLabel.Name = "_lblSelectionLabel";
            this._lblSelectionLabel.PaddingLeft = 5;
            this._lblSelectionLabel.PaddingRight = 5;
            this._lblSelectionLabel.Text = "Selection";
            // 
            // _selectionContainer
            // 
            this._selectionContainer.BackgroundStyle.Class = "";
            this._selectionContainer.Name = "_selectionContainer";
            this._selectionContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnSelect,
            this._btnSelectAll});
            // 
            // _btnSelect
            // 
            this._btnSelect.Enabled = false;
            this._btnSelect.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.select_deselect;
            this._btnSelect.Text = "Select";
            this._btnSelect.Tooltip = "Select";
            this._btnSelect.Name = "_btnSelect";
            this._btnSelect.Click += new System.EventHandler(_btnSelect_Click);
            // 
            // _btnSelectAll
            // 
            this._btnSelectAll.Enabled = false;
            this._btnSelectAll.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.select_all;
            this._btnSelectAll.Text = "Select All";
            this._btnSelectAll.Tooltip = "Select All";
            this._btnSelectAll.Name = "_btnSelectAll";
            this._btnSelectAll.Click += new System.EventHandler(this._btnSelectAll_Click);
            // 
            // _lblImportExportDelimiter
            // 
            this._lblImportExportDelimiter.BeginGroup = true;
            this._lblImportExportDelimiter.Name = "_lblImportExportDelimiter";
            // 
            // _saveDeleteSection
            // 
            this._saveDeleteSection.BackgroundStyle.Class = "";
            this._saveDeleteSection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._saveDeleteSection.Name = "_saveDeleteSection";
            this._saveDeleteSection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._saveDeleteLabel,
            this._saveDeleteContainer});
            // 
            // _saveDeleteLabel
            // 
            this._saveDeleteLabel.BackgroundStyle.Class = "";
            this._saveDeleteLabel.BeginGroup = true;
            this._saveDeleteLabel.CanCustomize = false;
            this._saveDeleteLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._saveDeleteLabel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._saveDeleteLabel.Name = "_saveDeleteLabel";
            this._saveDeleteLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblEditDatabase});
            // 
            // _lblEditDatabase
            // 
            this._lblEditDatabase.BeginGroup = true;
            this._lblEditDatabase.ForeColor = System.Drawing.Color.Gray;
            this._lblEditDatabase.Name = "_lblEditDatabase";
            this._lblEditDatabase.PaddingLeft = 5;
            this._lblEditDatabase.Text = "Edit Database";
            // 
            // _saveDeleteContainer
            // 
            this._saveDeleteContainer.BackgroundStyle.Class = "";
            this._saveDeleteContainer.Name = "_saveDeleteContainer";
            this._saveDeleteContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnSaveToDatabase,
            this._btnDeleteFromDatabase,
            this._btnCopyMarkedDatasets,
            this._btnPasteToDatabase});
            // 
            // _btnSaveToDatabase
            // 
            this._btnSaveToDatabase.Enabled = false;
            this._btnSaveToDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.save_in_Database;
            this._btnSaveToDatabase.Name = "_btnSaveToDatabase";
            this._btnSaveToDatabase.Text = "Save";
            this._btnSaveToDatabase.Tooltip = "Save to  Database";
            this._btnSaveToDatabase.Click += new System.EventHandler(this._btnSaveToDatabase_Click);
            // 
            // _btnDeleteFromDatabase
            // 
            this._btnDeleteFromDatabase.Enabled = false;
            this._btnDeleteFromDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.delete_entrance;
            this._btnDeleteFromDatabase.Name = "_btnDeleteFromDatabase";
            this._btnDeleteFromDatabase.Text = "Delete";
            this._btnDeleteFromDatabase.Tooltip = "Remove from Database";
            this._btnDeleteFromDatabase.Click += new System.EventHandler(this._btnDeleteInDatabase_Click);
            // 
            // _btnCopyMarkedDatasets
            // 
            this._btnCopyMarkedDatasets.Enabled = false;
            this._btnCopyMarkedDatasets.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Clipboard_Copy;
            this._btnCopyMarkedDatasets.Name = "_btnCopyMarkedDatasets";
            this._btnCopyMarkedDatasets.Text = "Copy";
            this._btnCopyMarkedDatasets.Tooltip = "Copy from Device Memory";
            this._btnCopyMarkedDatasets.Click += new System.EventHandler(this._btnCopyFromDeviceMemory_Click);
            // 
            // _btnPasteToDatabase
            // 
            this._btnPasteToDatabase.Enabled = false;
            this._btnPasteToDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Clipboard_Paste;
            this._btnPasteToDatabase.Name = "_btnPasteToDatabase";
            this._btnPasteToDatabase.Text = "Paste";
            this._btnPasteToDatabase.Tooltip = "Paste to Database";
            this._btnPasteToDatabase.Click += new System.EventHandler(this._btnPasteToDatabase_Click);
            // 
            // _lblSaveDeleteDelimiter
            // 
            this._lblSaveDeleteDelimiter.BeginGroup = true;
            this._lblSaveDeleteDelimiter.Name = "_lblSaveDeleteDelimiter";
            // 
            // _importSection
            // 
            this._importSection.BackgroundStyle.Class = "";
            this._importSection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._importSection.Name = "_importSection";
            this._importSection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._importLabel,
            this._importExportContainer});
            // 
            // _importLabel
            // 
            this._importLabel.BackgroundStyle.Class = "";
            this._importLabel.BeginGroup = true;
            this._importLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._importLabel.Name = "_importLabel";
            this._importLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblImportExport});
            // 
            // _lblImportExport
            // 
            this._lblImportExport.ForeColor = System.Drawing.Color.Gray;
            this._lblImportExport.Name = "_lblImportExport";
            this._lblImportExport.PaddingLeft = 5;
            this._lblImportExport.PaddingRight = 5;
            this._lblImportExport.Text = "Import / Export";
            // 
            // _importExportContainer
            // 
            this._importExportContainer.BackgroundStyle.Class = "";
            this._importExportContainer.Name = "_importExportContainer";
            this._importExportContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnImportFromFile,
            this._btnExportToFile,
            this._btnCopyToClipboardTS});
            // 
            // _btnImportFromFile
            // 
            this._btnImportFromFile.Enabled = false;
            this._btnImportFromFile.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Import_from_CSV;
            this._btnImportFromFile.Name = "_btnImportFromFile";
            this._btnImportFromFile.Text = "CSV Import";
            this._btnImportFromFile.Tooltip = "Import Datasets from File";
            this._btnImportFromFile.Click += new System.EventHandler(this._btnCsvImport_Click);
            // 
            // _btnExportToFile
            // 
            this._btnExportToFile.Enabled = false;
            this._btnExportToFile.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.data;
            this._btnExportToFile.Name = "_btnExportToFile";
            this._btnExportToFile.Text = "Export";
            this._btnExportToFile.Tooltip = "Export Dataset to File";
            this._btnExportToFile.Click += new System.EventHandler(_btnExportToFile_Click);
            // 
            // _btnCopyToClipboardTS
            // 
            this._btnCopyToClipboardTS.Enabled = false;
            this._btnCopyToClipboardTS.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.CopyToClipboard;
            this._btnCopyToClipboardTS.Name = "_btnCopyToClipboardTS";
            this._btnCopyToClipboardTS.Text = "Copy";
            this._btnCopyToClipboardTS.Tooltip = "Copy to Clipboard";
            this._btnCopyToClipboardTS.Click += new System.EventHandler(this._btnCopyToClipboardTS_Click);
            // 
            // _lblReportDelimiter
            // 
            this._lblReportDelimiter.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this._lblReportDelimiter.BeginGroup = true;
            this._lblReportDelimiter.Name = "_lblReportDelimiter";
            // 
            // _reportSection
            // 
            this._reportSection.BackgroundStyle.Class = "";
            this._reportSection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._reportSection.Name = "_reportSection";
            this._reportSection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._sectionLabel,
            this._reportContainer});
            // 
            // _sectionLabel
            // 
            this._sectionLabel.BackgroundStyle.Class = "";
            this._sectionLabel.BeginGroup = true;
            this._sectionLabel.CanCustomize = false;
            this._sectionLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._sectionLabel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._sectionLabel.Name = "_sectionLabel";
            this._sectionLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblReport});
            // 
            // _lblReport
            // 
            this._lblReport.ForeColor = System.Drawing.Color.Gray;
            this._lblReport.Name = "_lblReport";
            this._lblReport.Text = "Report";
            // 
            // _reportContainer
            // 
            this._reportContainer.BackgroundStyle.Class = "";
            this._reportContainer.Name = "_reportContainer";
            this._reportContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnReportToPrinter,
            this._btnReportToPreview,
            this._btnReportToRtfFile});
            // 
            // _btnReportToPrinter
            // 
            this._btnReportToPrinter.Enabled = false;
            this._btnReportToPrinter.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Print_report;
            this._btnReportToPrinter.Name = "_btnReportToPrinter";
            this._btnReportToPrinter.Text = "buttonItem1";
            this._btnReportToPrinter.Visible = false;
            this._btnReportToPrinter.Click += new System.EventHandler(this._btnReportToPrinter_Click);
            // 
            // _btnReportToPreview
            // 
            this._btnReportToPreview.Enabled = false;
            this._btnReportToPreview.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Prin_Preview;
            this._btnReportToPreview.Name = "_btnReportToPreview";
            this._btnReportToPreview.Text = "buttonItem2";
            this._btnReportToPreview.Visible = false;
            this._btnReportToPreview.Click += new System.EventHandler(this._btnReportToPreview_Click);
            // 
            // _btnReportToRtfFile
            // 
            this._btnReportToRtfFile.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Report;
            this._btnReportToRtfFile.Name = "_btnReportToRtfFile";
            this._btnReportToRtfFile.Text = "buttonItem3";
            this._btnReportToRtfFile.Click += new System.EventHandler(this._btnReportToRtf_Click);
            // 
            // _lblDeviceDelimiter
            // 
            this._lblDeviceDelimiter.BeginGroup = true;
            this._lblDeviceDelimiter.Name = "_lblDeviceDelimiter";
            // 
            // _deviceSection
            // 
            this._deviceSection.BackgroundStyle.Class = "";
            this._deviceSection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._deviceSection.Name = "_deviceSection";
            this._deviceSection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._deviceLabel,
            this._deviceContainer});
            // 
            // _deviceLabel
            // 
            this._deviceLabel.BackgroundStyle.Class = "";
            this._deviceLabel.BeginGroup = true;
            this._deviceLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._deviceLabel.Name = "_deviceLabel";
            this._deviceLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblDeviceLabel});
            // 
            // _lblDeviceLabel
            // 
            this._lblDeviceLabel.ForeColor = System.Drawing.Color.Gray;
            this._lblDeviceLabel.Name = "_lblDeviceLabel";
            this._lblDeviceLabel.PaddingLeft = 5;
            this._lblDeviceLabel.PaddingRight = 5;
            this._lblDeviceLabel.Text = "Device";
            // 
            // _deviceContainer
            // 
            this._deviceContainer.BackgroundStyle.Class = "";
            this._deviceContainer.Name = "_deviceContainer";
            this._deviceContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnReadFromDeviceToDatabase,
            this._btnReadBitmapFromDevice,
            this._cbAvailableComInterfaces});
            // 
            // _btnReadFromDeviceToDatabase
            // 
            this._btnReadFromDeviceToDatabase.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.store_measurement_data_from_Device;
            this._btnReadFromDeviceToDatabase.Name = "_btnReadFromDeviceToDatabase";
            this._btnReadFromDeviceToDatabase.Text = "Read Device Memory";
            this._btnReadFromDeviceToDatabase.Click += new System.EventHandler(this._btnReadFromDevice_Click);
            // 
            // _btnReadBitmapFromDevice
            // 
            this._btnReadBitmapFromDevice.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.SRM_get_bitmap;
            this._btnReadBitmapFromDevice.Name = "_btnReadBitmapFromDevice";
            this._btnReadBitmapFromDevice.Text = "Read Bitmap";
            this._btnReadBitmapFromDevice.Visible = false;
            this._btnReadBitmapFromDevice.Click += new System.EventHandler(this._btnReadBitmapFromDevice_Click);
            // 
            // _cbAvailableComInterfaces
            // 
            this._cbAvailableComInterfaces.Caption = "comboBoxItem1";
            this._cbAvailableComInterfaces.ComboWidth = 100;
            this._cbAvailableComInterfaces.DropDownHeight = 106;
            this._cbAvailableComInterfaces.ItemHeight = 18;
            this._cbAvailableComInterfaces.Name = "_cbAvailableComInterfaces";
            this._cbAvailableComInterfaces.SelectedIndexChanged += new System.EventHandler(this._cbAvailableComInterfaces_SelectedIndexChanged);
            this._cbAvailableComInterfaces.ExpandChange += new System.EventHandler(this._cbAvailableComInterfaces_ExpandChange);
            // 
            // _lblResetLayoutDelimiter
            // 
            this._lblResetLayoutDelimiter.BeginGroup = true;
            this._lblResetLayoutDelimiter.Name = "_lblResetLayoutDelimiter";
            // 
            // itemContainerResetLayout
            // 
            this.itemContainerResetLayout.BackgroundStyle.Class = "";
            this.itemContainerResetLayout.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerResetLayout.Name = "itemContainerResetLayout";
            this.itemContainerResetLayout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerResetLayoutLabel,
            this.itemContainerResetLayoutButton});
            // 
            // itemContainerResetLayoutLabel
            // 
            this.itemContainerResetLayoutLabel.BackgroundStyle.Class = "";
            this.itemContainerResetLayoutLabel.BeginGroup = true;
            this.itemContainerResetLayoutLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainerResetLayoutLabel.Name = "itemContainerResetLayoutLabel";
            this.itemContainerResetLayoutLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblResetLayout});
            // 
            // _lblResetLayout
            // 
            this._lblResetLayout.ForeColor = System.Drawing.Color.Gray;
            this._lblResetLayout.Name = "_lblResetLayout";
            this._lblResetLayout.PaddingLeft = 5;
            this._lblResetLayout.PaddingRight = 5;
            this._lblResetLayout.Text = "Reset Layout";
            this._lblResetLayout.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemContainerResetLayoutButton
            // 
            this.itemContainerResetLayoutButton.BackgroundStyle.Class = "";
            this.itemContainerResetLayoutButton.Name = "itemContainerResetLayoutButton";
            this.itemContainerResetLayoutButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnResetlayout});
            // 
            // _btnResetlayout
            // 
            this._btnResetlayout.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.rearange_part;
            this._btnResetlayout.Name = "_btnResetlayout";
            this._btnResetlayout.Text = "Activate Options";
            this._btnResetlayout.Tooltip = "Activate Options";
            this._btnResetlayout.Click += new System.EventHandler(this._btnResetlayout_Click);
            // 
            // _categoryContainer
            // 
            this._categoryContainer.BackgroundStyle.Class = "";
            this._categoryContainer.Name = "_categoryContainer";
            this._categoryContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._btnAddCategoryValue,
            this._btnDeleteCategoryValue,
            this._btnEditCategoryValue});
            // 
            // _btnAddCategoryValue
            // 
            this._btnAddCategoryValue.Name = "_btnAddCategoryValue";
            this._btnAddCategoryValue.Text = "Add Value to Category";
            this._btnAddCategoryValue.Tooltip = "Add Value to Category";
            // 
            // _btnDeleteCategoryValue
            // 
            this._btnDeleteCategoryValue.Enabled = false;
            this._btnDeleteCategoryValue.Name = "_btnDeleteCategoryValue";
            this._btnDeleteCategoryValue.Text = "Remove selected Value from Category";
            this._btnDeleteCategoryValue.Tooltip = "Remove selected Value from Category";
            // 
            // _btnEditCategoryValue
            // 
            this._btnEditCategoryValue.Enabled = false;
            this._btnEditCategoryValue.Name = "_btnEditCategoryValue";
            this._btnEditCategoryValue.Text = "Edit selected Value in Category";
            this._btnEditCategoryValue.Tooltip = "Edit selected Value in Category";
            // 
            // _categoryLabel
            // 
            this._categoryLabel.BackgroundStyle.Class = "";
            this._categoryLabel.BeginGroup = true;
            this._categoryLabel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._categoryLabel.Name = "_categoryLabel";
            this._categoryLabel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lblCategoryLabel});
            // 
            // _lblCategoryLabel
            // 
            this._lblCategoryLabel.ForeColor = System.Drawing.Color.Gray;
            this._lblCategoryLabel.Name = "_lblCategoryLabel";
            this._lblCategoryLabel.Text = "Category Details";
            // 
            // _editCategorySection
            // 
            this._editCategorySection.BackgroundStyle.Class = "";
            this._editCategorySection.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._editCategorySection.Name = "_editCategorySection";
            this._editCategorySection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._categoryLabel,
            this._categoryContainer});
            // 
            // DatabaseDockingWorkspace
            // 
            this.DatabaseDockingWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DatabaseDockingWorkspace.Location = new System.Drawing.Point(0, 59);
            this.DatabaseDockingWorkspace.Margin = new System.Windows.Forms.Padding(4);
            this.DatabaseDockingWorkspace.Name = "DatabaseDockingWorkspace";
            this.DatabaseDockingWorkspace.Size = new System.Drawing.Size(1236, 556);
            this.DatabaseDockingWorkspace.TabIndex = 6;
            // 
            // DatabaseMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DatabaseDockingWorkspace);
            this.Controls.Add(this._databaseToolbar);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DatabaseMainView";
            this.Size = new System.Drawing.Size(1236, 615);
            ((System.ComponentModel.ISupportInitialize)(this._databaseToolbar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region construction and destruction

        /// <summary>
        /// Only builds the controls. The presenter is injected after construction, so nothing here
        /// may touch _presenter.
        /// </summary>
        public DatabaseMainView()
        {
            InitializeComponent();
        }

        #endregion

        #region protected, internal, public methods

        /// <summary>
        /// OnViewReady runs before base.OnLoad, so Load subscribers see a prepared presenter.
        /// LocalizeThis runs last and overwrites the English texts set in InitializeComponent. A
        /// missing presenter here throws a NullReferenceException.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            LocalizeThis();
        }

        /// <summary>
        /// localizes all the labels on the form
        /// </summary>
        private void LocalizeThis()
        {
            // Each text is looked up by ID in the LanguagePicker singleton. Only labels and
            // tooltips are replaced; button Text values keep their initial strings.
            _lblSelectionLabel.Text = LanguagePicker.Instance.GetValueForID("SelectionLabelText");
            _btnSelect.Tooltip=LanguagePicker.Instance.GetValueForID("ID_SelectEntryTooltip");
            _btnSelectAll.Tooltip=LanguagePicker.Instance.GetValueForID("ID_SelectAllEntriesTooltip");

            _lblEditDatabase.Text=LanguagePicker.Instance.GetValueForID("ID_EditDatabaseText");
            _btnSaveToDatabase.Tooltip = LanguagePicker.Instance.GetValueForID("ID_SaveToDatabaseTooltip");
            _btnDeleteFromDatabase.Tooltip = LanguagePicker.Instance.GetValueForID("ID_DeleteFromDatabaseTooltip"); ;
            _btnCopyMarkedDatasets.Tooltip = LanguagePicker.Instance.GetValueForID("ID_CopyMarkedDatasetsTooltip");
            _btnPasteToDatabase.Tooltip = LanguagePicker.Instance.GetValueForID("ID_PasteToDatabaseTooltip");

            _lblImportExport.Text = LanguagePicker.Instance.GetValueForID("ID_ImportExportLabelText");
            _btnImportFromFile.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ImportFromCsvTooltip");
            _btnExportToFile.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ExportToCsvTooltip");
            _btnCopyToClipboardTS.Tooltip = LanguagePicker.Instance.GetValueForID("ID_CopyDataToClipboardTooltip");

            _lblReport.Text = LanguagePicker.Instance.GetValueForID("ID_ReportGroup");
            _btnReportToPreview.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ReportToolTipPreview");
            _btnReportToPrinter.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ReportToolTipPrint");
            _btnReportToRtfFile.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ReportToolTipRTF");

            _btnReadBitmapFromDevice.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ReadBitmapFromDeviceTooltip");
            _btnReadFromDeviceToDatabase.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ReadFromDeviceToDatabaseTooltip");
            _lblDeviceLabel.Text=LanguagePicker.Instance.GetValueForID("ID_DeviceLabelText");

            _btnResetlayout.Tooltip = LanguagePicker.Instance.GetValueForID("ID_ResetLayoutButtonToolTipText");
            _lblResetLayout.Text = LanguagePicker.Instance.GetValueForID("ID_ResetLayoutLabel");
        }

        /// <summary>
        /// is called, if this tab-page is hidden by opening a new one
        /// </summary>
        public void LeaveFront()
        {
            // Forwards to the presenter when another tab page covers this one.
            _presenter.OnFrontLeft();
        }

        /// <summary>
        ///     called, when a language should be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs e)
        {
            // ThreadOption.UserInterface has the event broker deliver the event on the UI thread,
            // so LocalizeThis can touch controls directly. An exception while relabeling is caught
            // and dropped: labels updated before it keep their new text and the rest keep the old.
            try
            {
                LocalizeThis();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// open an existing database
        /// </summary>
        public void OnOpenDatabase(string aDatabaseToOpen)
        {
            // The view does no work of its own here; the presenter opens the named database.
            _presenter.OnOpenDatabase(aDatabaseToOpen);
        }

        /// <summary>
        /// generate a new database
        /// </summary>
        public void OnNewDatabase(string aNewDatabase)
        {
            // Likewise passes the name of the new database straight to the presenter.
            _presenter.OnNewDatabase(aNewDatabase);
        }

        #endregion

        #region private methods

        private void _btnSelect_Click(object sender, EventArgs e)
        {
            _presenter.SelectItem();
        }

        private void _btnSelectAll_Click(object sender, EventArgs e)
        {
            _presenter.SelectAllItems();
        }

        private void _btnDeleteItem_Click(object sender, EventArgs e)
        {
            _presenter.OnDeleteDatabaseEntry();
        }

        private void _btnPaste_Click(object sender, EventArgs e)
        {
            _presenter.OnPasteDatabaseEntry();
        }

        private void _btnSaveToDatabase_Click(object sender, EventArgs e)
        {
            // The presenter call runs synchronously on the UI thread, so the wait cursor stays up
            // for its duration. The cursor returns to Arrow only after the call comes back
            // normally; the same pattern appears in the other long-running handlers.
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnSaveToDatabase();
            Cursor.Current = Cursors.Arrow;
        }

        private void _btnDeleteInDatabase_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnDeleteInDatabase();
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Wired to _btnCopyMarkedDatasets, the Copy button in the Edit Database group.
        /// </summary>
        private void _btnCopyFromDeviceMemory_Click(object sender, EventArgs e)
        {
            _presenter.OnCopyFromDeviceMemory();
        }

        private void _btnPasteToDatabase_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnPasteToDatabase();
            Cursor.Current = Cursors.Arrow;
        }

        private void _btnCopyToClipboardTS_Click(object sender, EventArgs e)
        {
            _presenter.OnCopyToClipboard();
        }

        private void _btnCsvExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnCsvExport();
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// The Export button goes through OnCsvExport, the same presenter call used for CSV export.
        /// </summary>
        private void _btnExportToFile_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnCsvExport();
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Refresh repaints the control before the blocking device read, so the wait cursor and any
        /// pending UI changes appear first. isDevicePowerOff is passed by ref and needs a starting
        /// value. The value the presenter writes back is not read here.
        /// </summary>
        private void _btnReadFromDevice_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Refresh();
            bool isDevicePowerOff=false;
            _presenter.OnReadIdxFromDeviceMainNode(ref isDevicePowerOff);
            Cursor.Current = Cursors.Arrow;
            // The read button is re-enabled after every read, whatever the presenter set during
            // the call.
            _btnReadFromDeviceToDatabase.Enabled = true;
        }

        private void _btnReadBitmapFromDevice_Click(object sender, EventArgs e)
        {
            _presenter.OnReadBitmapFromDevice();
        }

        /// <summary>
        /// Fires when the drop-down opens or closes. The helper compares the listed entries with
        /// the selector's ports, and only if they differ is the list refilled, the selection
        /// re-shown and the presenter notified. The refill comes first so the selection is shown
        /// against the new entries.
        /// </summary>
        private void _cbAvailableComInterfaces_ExpandChange(object sender, EventArgs e)
        {
            if (CommunicationInterfaceComboboxHelper.CheckIsComportCollectionChanged(_cbAvailableComInterfaces, _presenter.CommManager.CommunicationSelector))
            {
                LoadAvailableCommunicationInterfaces(_presenter.CommManager.CommunicationSelector);
                ShowSelectedCommunicationInterface(_presenter.CommManager.CommunicationSelector);
                _presenter.ComPortCollectionChange();
            }
        }

        /// <summary>
        /// The helper checks the chosen item against _actualSelector. On failure a localized
        /// message box is shown and the presenter is not told; otherwise the presenter receives the
        /// selector.
        /// </summary>
        private void _cbAvailableComInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBoxItem = sender as ComboBoxItem;
            if (!CommunicationInterfaceComboboxHelper.CheckComboBox(comboBoxItem, _actualSelector))
            {
                var messageView = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_ComSelectionFailed"));
                messageView.ShowDialog();
                return;
            }
            _presenter.SelectedInterfaceChanged(_actualSelector);
        }

        private void _btnResetlayout_Click(object sender, EventArgs e)
        {
            _presenter.ResetLayoutDatabase();
        }

        /// <summary>
        /// Returns ParentForm, which is null while the control is not hosted in a form.
        /// </summary>
        public Form GetShellForm()
        {
            return ParentForm;
        }

        /// <summary>
        /// Repeated calls are idempotent. For example, true, true, false creates one
        /// WaitFormHelper, ignores the second request and closes it once; false with no helper does
        /// nothing. The helper is built over ParentForm.
        /// </summary>
        public void ShowWaitForm(bool enable)
        {
            if (enable)
            {
                if (_waitFormHelper != null)
                    return;
                _waitFormHelper = new WaitFormHelper(ParentForm);
            }
            else
            {
                if (_waitFormHelper != null)
                {
                    _waitFormHelper.WaitFormClose();
                    _waitFormHelper = null;
                }
            }
        }

        #region enable section methods

        /// <summary>
        /// The two flags are independent, so single selection can be enabled while select-all stays
        /// off, and the reverse.
        /// </summary>
        public void EnableSelectSection(bool aEnabledSingle, bool aEnableMultiple)
        {
            _btnSelect.Enabled = aEnabledSingle;
            _btnSelectAll.Enabled = aEnableMultiple;
        }

        /// <summary>
        /// Switches the Import/Export group's clipboard button and the edit group's Copy and Paste
        /// buttons together.
        /// </summary>
        public void EnableCopyPasteSection(bool enabled)
        {
            _btnCopyToClipboardTS.Enabled = enabled;
            _btnCopyMarkedDatasets.Enabled = enabled;
            _btnPasteToDatabase.Enabled = enabled;
        }

        public void EnableCopyToClipboard(bool enabled)
        {
            _btnCopyToClipboardTS.Enabled = enabled;
        }

        public void EnableCopyButton(bool enable)
        {
            _btnCopyMarkedDatasets.Enabled = enable;
        }

        public void EnablePasteButton(bool enable)
        {
            _btnPasteToDatabase.Enabled = enable;
        }

        /// <summary>
        /// Same three buttons and same effect as EnableCopyPasteSection, reached through the
        /// single-button setters.
        /// </summary>
        public void EnableAllCopyPasteButtons(bool enable)
        {
            EnableCopyToClipboardButton(enable);
            EnableCopyButton(enable);
            EnablePasteButton(enable);
        }

        public void ShowCopyPasteButtonsSection(bool enabled)
        {
        }

        private void EnableCopyToClipboardButton(bool enable)
        {
            _btnCopyToClipboardTS.Enabled = enable;
        }

        /// <summary>
        /// Save and Delete always get the same state here; use EnableSaveButton or
        /// EnableDeleteButton to set them separately.
        /// </summary>
        public void EnableSaveDeleteSection(bool enabled)
        {
            _btnSaveToDatabase.Enabled = enabled;
            _btnDeleteFromDatabase.Enabled = enabled;
        }

        public void EnableSaveButton(bool enabled)
        {
            _btnSaveToDatabase.Enabled = enabled;
        }

        public void EnableDeleteButton(bool enable)
        {
            _btnDeleteFromDatabase.Enabled = enable;
        }

        /// <summary>
        /// Sets Visible, not Enabled, for the edit group and the separator label that follows it in
        /// the toolbar, so no stray separator is left.
        /// </summary>
        public void ShowSaveDeleteButtonsSection(bool enable)
        {
            _saveDeleteSection.Visible = enable;
            _lblSaveDeleteDelimiter.Visible = enable;
        }

        /// <summary>
        /// Covers only the Import and Export file buttons; the clipboard button in the same group
        /// is set through the copy/paste methods.
        /// </summary>
        public void EnableImportExportSection(bool enabled)
        {
            _btnImportFromFile.Enabled = enabled;
            _btnExportToFile.Enabled = enabled;
        }

        public void EnableExportSection(bool enabled)
        {
        }

        public void EnableFileExportButton(bool enabled)
        {
            _btnExportToFile.Enabled = enabled;
        }

        public void EnableFileImportButton(bool enabled)
        {
            _btnImportFromFile.Enabled = enabled;
        }

        public void ShowExportButtonsSection(bool enable)
        {
        }

        /// <summary>
        /// Hides or shows the import/export group together with _lblImportExportDelimiter.
        /// </summary>
        public void ShowImportExportButtonsSection(bool enable)
        {
            _importSection.Visible = enable;
            _lblImportExportDelimiter.Visible = enable;
        }

        /// <summary>
        /// Sets Visible on the whole import/export group, not Enabled, and leaves its separator
        /// label unchanged.
        /// </summary>
        public void EnableImportSection(bool enabled)
        {
            _importSection.Visible = enabled;
        }

        public void EnableCsvExportButton(bool enabled)
        {
        }

        #endregion enable section methods

        /// <summary>
        /// The printer and preview items are created with Visible false, so enabling them does not
        /// make them appear; only the RTF button's state shows.
        /// </summary>
        public void EnableReportButtons(bool enable)
        {
            _btnReportToPrinter.Enabled = enable;
            _btnReportToPreview.Enabled = enable;
            _btnReportToRtfFile.Enabled = enable;
        }

        /// <summary>
        /// Hides or shows the report group together with the separator label placed before it.
        /// </summary>
        public void ShowReportButtonsSection(bool enable)
        {
            _reportSection.Visible = enable;
            _lblReportDelimiter.Visible = enable;
        }

        #region communication interfaces

        /// <summary>
        /// Stores the selector before filling, so a selection change raised afterwards is checked
        /// against the same selector that produced the entries.
        /// </summary>
        public void LoadAvailableCommunicationInterfaces(ICommunicationInterfaceSelector selector)
        {
            _actualSelector = selector;
            CommunicationInterfaceComboboxHelper.FillCommunicationComboBox(selector, _cbAvailableComInterfaces);
        }

        /// <summary>
        /// ShowSelected runs only when the helper reports that the combo box's current selection
        /// differs from the selector's, so an unchanged selection is not set again.
        /// </summary>
        public void ShowSelectedCommunicationInterface(ICommunicationInterfaceSelector selector) 
        {
            _actualSelector = selector;
            if (CommunicationInterfaceComboboxHelper.CheckIsSelectionChanged(_cbAvailableComInterfaces, selector))
            {
                CommunicationInterfaceComboboxHelper.ShowSelected(selector, _cbAvailableComInterfaces);
            }
        }

        #endregion

        /// <summary>
        /// Turns off eight buttons at once: file import and export, clipboard, copy, paste, save,
        /// delete and read from device. Selection, report and layout buttons keep their state.
        /// </summary>
        private void DisableButtons()
        {
            _btnImportFromFile.Enabled = false;
            _btnExportToFile.Enabled = false;
            _btnCopyToClipboardTS.Enabled = false;
            _btnCopyMarkedDatasets.Enabled = false;
            _btnPasteToDatabase.Enabled = false;
            _btnSaveToDatabase.Enabled = false;
            _btnDeleteFromDatabase.Enabled = false;
            _btnReadFromDeviceToDatabase.Enabled = false;
        }

        /// <summary>
        /// The RTF button is the one visible report action; it asks the presenter to create the
        /// report.
        /// </summary>
        private void _btnReportToRtf_Click(object sender, EventArgs e)
        {
            _presenter.OnCreateReport();
        }

        private void _btnReportToPrinter_Click(object sender, EventArgs e)
        {
        }

        private void _btnReportToPreview_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the CSV Import button; like save and delete, it shows the wait cursor around a
        /// synchronous presenter call.
        /// </summary>
        private void _btnCsvImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _presenter.OnCsvImport();
            Cursor.Current = Cursors.Arrow;
        }
        #endregion
    }

}
