/*
 * Shows the rows of the last-used database index as a tree list, with an info panel above that
 * summarises the database. Each top-level node stands for one dataset row, and for multi-part
 * entries its child nodes hold the further sub-indices. LoadItems opens the database through the
 * presenter's object model service. PrepareToDisplayMeasurements then rebuilds the columns, and
 * FillDatabaseView walks the index rows in order, grouping each row against the last row that
 * started a group. Selecting a node loads that dataset through the service and colours loaded
 * nodes green, or red when loading fails with a serialization error. The stored index in
 * _databaseidx lets a change of format settings rebuild the list without reopening the database.
 */
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.Logging;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;

namespace Jalvanor.SRM3006.Database.Views.DatabaseView
{
    /// <summary>
    /// Class for the database list window
    /// </summary>
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public class DatabaseView : Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView.DatabaseListBaseView, Jalvanor.SRM3006.Database.Views.Interfaces.IDatabaseView, Jalvanor.SRM3006.Database.Views.Interfaces.IDatabaseListBaseView, Jalvanor.SRM3006.Database.Views.Interfaces.IManagedFocus
    {
        /// <summary>
        /// Designer container; it is disposed in Dispose only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and placed in the first cell of tableLayoutPanel1 by the
        /// constructor; FillDatabaseView-related methods swap its DatabaseInfoObject.
        /// </summary>
        protected SRMUserControls.DatabaseInfoPanelView _databaseInfoPanel;
        /// <summary>
        /// Last index handed to FillDatabaseView. It is kept so Instance_FormatSettingsChanged can
        /// rebuild the tree, and it is assigned before the null check, so a null argument also
        /// clears it.
        /// </summary>
        private ObjectModel.Model.Persistency.Interfaces.IDatabaseIdx _databaseidx;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit dispose; base.Dispose runs in both cases.
            if (disposing)
            {
                // The singleton holds a reference to this view through the handler, so
                // unsubscribing here lets the view be collected.
                Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.FormatSettingsChanged -= Instance_FormatSettingsChanged;
                // The work item is reached through the presenter, so the view is removed from it
                // before the presenter itself is disposed.
                if (_presenter != null && _presenter.WorkItem != null)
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

        /// <summary>
        /// Sets up the list, base panel and info panel layout and wires the four drag handlers of
        /// _itemList; the info panel is created here but only added to the table layout by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            _databaseInfoPanel = new SRMUserControls.DatabaseInfoPanelView();
            ((System.ComponentModel.ISupportInitialize) (_itemList)).BeginInit();
            this.SuspendLayout();
            //
            //_itemList
            //
            this._itemList.AllowDrop = true;
            // 
            // _itemList
            // 
            this._itemList.BackgroundStyle.Class = "";
            this._itemList.ExpandWidth = 24;
            this._itemList.Size = new System.Drawing.Size(276, 522);
            this._itemList.DragLeave += new System.EventHandler(this._itemList_DragLeave);
            this._itemList.DragOver += new System.Windows.Forms.DragEventHandler(this._itemList_DragOver);
            this._itemList.DragDrop += new System.Windows.Forms.DragEventHandler(this._itemList_DragDrop);
            this._itemList.DragEnter += new System.Windows.Forms.DragEventHandler(this._itemList_DragEnter);
            // 
            // _basePanel
            // 
            this._basePanel.Size = new System.Drawing.Size(282, 559);
            this._basePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._basePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._basePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._basePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._basePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._basePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._basePanel.Style.GradientAngle = 90;
            // 
            // _databaseInfoPanel
            // 
            this._databaseInfoPanel.AutoSize = true;
            this._databaseInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (247)))), ((int) (((byte) (247)))), ((int) (((byte) (247)))));
            this._databaseInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databaseInfoPanel.DatabaseInfoObject = null;
            this._databaseInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._databaseInfoPanel.Expanded = true;
            this._databaseInfoPanel.Location = new System.Drawing.Point(3, 3);
            this._databaseInfoPanel.MinimumSize = new System.Drawing.Size(20, 140);
            this._databaseInfoPanel.Name = "_databaseInfoPanel";
            this._databaseInfoPanel.Size = new System.Drawing.Size(276, 140);
            this._databaseInfoPanel.TabIndex = 1;
            this._databaseInfoPanel.Titel = "";
            // 
            // DatabaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DatabaseView";
            this.Size = new System.Drawing.Size(282, 559);
            this.Controls.SetChildIndex(this._basePanel, 0);
            ((System.ComponentModel.ISupportInitialize) (_itemList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseView()
        {
            // Must run first because it creates _databaseInfoPanel, which the next line adds at
            // column 0, row 0.
            InitializeComponent();
            tableLayoutPanel1.Controls.Add(_databaseInfoPanel, 0, 0);

            // The subscription to this singleton's event keeps the view reachable until it is
            // removed, which happens in Dispose.
            Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.FormatSettingsChanged += Instance_FormatSettingsChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before any data is loaded.
            this._presenter.OnViewReady();
            this.LoadData();
        }

        protected override void LoadInfoItems()
        {
            base.LoadInfoItems();
            new DataGridViewTextBoxColumn();
            new DataGridViewTextBoxColumn();
            new DataGridViewTextBoxColumn();
            new DataGridViewTextBoxColumn();
            new DataGridViewTextBoxColumn();            
        }              

        /// <summary>
        /// adds DatabaseIdxRows as nodes to the node collection of _itemList
        /// </summary>
        protected override void LoadItems()
        {
            // The database named by LastUsedDatabase in the user settings is reopened on every
            // call before its index is read.
            var objectModelService = this._presenter.ObjectModelService;
            objectModelService.openDatabase(Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.LastUsedDatabase);
            var databaseIdx = objectModelService.DatabaseIdxFromLastUsedDatabase;
            
            // With no index nothing changes, and existing nodes stay; the callers that reload
            // clear the nodes first.
            if (databaseIdx != null)
            {
                // Columns are rebuilt before any node is added, so that node text plus seven cells
                // fill the eight headers.
                this.PrepareToDisplayMeasurements();
            
                // Both this call and UpdateInfoPanel set DatabaseInfoObject from the presenter;
                // UpdateInfoPanel also fills the tree.
                this.BindDatabaseProperties(databaseIdx);
                this.UpdateInfoPanel(databaseIdx);
                this._itemList.RefreshItems();
            }
        }
        
        public override void PrepareToDisplayMeasurements()
        {
            // SetColumnsForValidData replaces _index, _sub and the other headers with new,
            // unlabelled ones, so LocalizeThis must follow it to give the new headers their texts.
            base.PrepareToDisplayMeasurements();

            this.SetColumnsForValidData();

            LocalizeThis();

            _isLastActionCheckboxCheck = false;
        }

        public void UpdateInfoPanel(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdx aDatabaseIdx)
        {
            // FillDatabaseView throws on null, so a null index skips filling the tree and the
            // panel; EndOfUpdate still runs in both cases.
            if (aDatabaseIdx != null)
            {
                this.FillDatabaseView(aDatabaseIdx);
            }

            this.EndOfUpdate();
            if (aDatabaseIdx == null)
            {
                return;
            }

            var databaseInfo = ((DatabaseViewPresenter) _presenter).GetDatabaseInfo(aDatabaseIdx);
            _databaseInfoPanel.DatabaseInfoObject = databaseInfo;
        }

        public void FillDatabaseView(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdx aDatabaseIdx)
        {
            _databaseidx = aDatabaseIdx;

            if (aDatabaseIdx == null)
            {
                throw new NullReferenceException();
            }

            // The first row is compared against the values a fresh DatabaseIdxRow carries;
            // afterwards the reference is the row that last started a group.
            ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow firstDatabaseIdxRow = new ObjectModel.Model.Persistency.DatabaseIdxRow();

            // Holds the most recent main node, which is the parent for sub nodes; it stays null
            // until the first main node is added.
            DevComponents.AdvTree.Node node = null;

            foreach (var row in aDatabaseIdx.DatabaseIdxList)
            {
                // A row with the same dataset index, frame data type and doublet index as the
                // reference row belongs to the reference's group.
                if (row.DatasetIdAsDatasetId.Index == firstDatabaseIdxRow.DatasetIdAsDatasetId.Index && 
                    row.MeasurementFrameDataTypeAsEnum == firstDatabaseIdxRow.MeasurementFrameDataTypeAsEnum && row.DoubletIndexAsInt == firstDatabaseIdxRow.DoubletIndexAsInt) // trace
                {
                    // Matching rows are dropped when the reference is a single-subindex row with
                    // storing mode 0. For example, if a row with index 5, subindex 0, one subindex
                    // and mode 0 started the group, a following row with index 5 and the same type
                    // and doublet gets no node at all.
                    if (!(firstDatabaseIdxRow.NumberOfSubindicesAsInt == 1 && firstDatabaseIdxRow.StoringModeAsEnum == 0))
                    {
                        // In a screenshot group, each matching row becomes its own main node. For
                        // example, a screenshot row with index 7 and subindex 0 only becomes the
                        // reference, and the next screenshot row with index 7 is then shown as
                        // main node "7'".
                        if (firstDatabaseIdxRow.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot)
                        {
                            node = AddMainNode(row); // a second image frame will be added as main frame
                        }
                        else if (!(node == null)) // a trace or measurement shows the sub indices 
                        {
                            // Other group members become children of the current main node, and
                            // are skipped if no main node exists yet.
                            AddSubNode(row, node);
                        }
                    }
                }
                else if (row.DatasetIdAsDatasetId.SubIndex == 0 && row.NumberOfSubindicesAsInt == 1 && 
                    row.StoringModeAsEnum == 0)
                {
                    firstDatabaseIdxRow = row.copy(row);
                    node = AddMainNode(row);
                }
                else if (row.DatasetIdAsDatasetId.SubIndex == 0 && 
                    row.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot) // image frame is the first sub index. It must be the secon sub index
                {
                    // A screenshot row at subindex 0 only becomes the reference and gets no node;
                    // the rows that follow it in the group are then added by the screenshot branch
                    // above.
                    firstDatabaseIdxRow = row.copy(row);
                }
                else
                {
                    // Any other row is shown as a main node and becomes the reference itself, not
                    // a copy.
                    node = AddMainNode(row); // not matten in a predefined row category
                    firstDatabaseIdxRow = row;
                }
            }

            // This restores the previous selection. The active node's tag is set to the remembered
            // row, and that row is then searched among the top-level nodes by Equals; if none
            // matches, ActiveNode becomes null.
            if (this.ActiveNode != null)
            {
                this.ActiveNode.Tag = this._databaseIdxRowActive;
                DevComponents.AdvTree.Node selectedNode = null;
                foreach (DevComponents.AdvTree.Node nodeMain in this._itemList.Nodes)
                {
                    // The cast relies on every top-level node carrying an IDatabaseIdxRow tag,
                    // which AddMainNode sets.
                    if (((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) nodeMain.Tag).Equals((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) this.ActiveNode.Tag))
                    {
                        selectedNode = nodeMain;
                        break;
                    }
                }

                this.ActiveNode = selectedNode;
            }

            // The selection box is shown only when at least one node exists.
            this._itemList.SelectionBox = this._itemList.Nodes.Count > 0;

            this.CalculateColumnSizes();
        }

        protected override bool AreEquivalentNodes(DevComponents.AdvTree.Node aNode1, DevComponents.AdvTree.Node aNode2)
        {
            // Two null nodes count as equivalent, and one null node never matches; otherwise the
            // rows in their tags decide.
            if (aNode1 == null || aNode2 == null)
            {
                return (aNode1 == aNode2);
            }

            return ((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) aNode1.Tag).Equals((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) aNode2.Tag);
        }

        /// <summary>
        /// set localized strings
        /// </summary>
        protected override void LocalizeThis()
        {
            // _index can still be null if the columns have not been built yet, so a header is
            // created here to hold the text.
            if (_index == null)
            {
                this._index = new DevComponents.AdvTree.ColumnHeader();
            }

            this._index.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseIndexHeaderText");

            // The remaining headers are created together with _sub in SetColumnsForValidData, so a
            // non-null _sub means they exist too; the voice comment header gets no text here.
            if (_sub != null)
            {
                this._sub.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseSubHeaderText");
                this._modus.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseModusHeaderText");
                this._info.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseInfoHeaderText");
                this._date.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseDateTimeHeaderText");
                this._serialNumber.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseSerialNumberHeaderText");
                this._comment.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseCommentHeaderText");
            }

            _databaseInfoPanel.LocalizeThis();

            base.LocalizeThis();
        }

        /// <summary>
        /// binds the Database to the panel Database
        /// </summary>
        private void BindDatabaseProperties(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdx aDatabaseIdx)
        {
            // Without a presenter, the panel keeps its current info object.
            if (_presenter != null)
            {
                SRMUserControls.DatabaseInfoPanelView.DatabaseInfo databaseInfo = ((DatabaseViewPresenter) _presenter).GetDatabaseInfo(aDatabaseIdx);
                _databaseInfoPanel.DatabaseInfoObject = databaseInfo;
            }
        }

        /// <summary>
        /// adds the specific columns for valid database element(s) to the Columns-collection of _itemList
        /// </summary>
        private void SetColumnsForValidData()
        {
            // The info panel is collapsed each time the columns are rebuilt.
            _databaseInfoPanel.Expanded = false;
            // Eight headers are added in this order: index, sub, modus, info, voice comment, date,
            // serial number and comment. AddMainNode and AddSubNode fill their cells in the same
            // order.
            this._itemList.Columns.Clear();

            this._index = new DevComponents.AdvTree.ColumnHeader();
            this._index.Width.AutoSize = false;

            this._index.Name = IndexName;
            this._itemList.Columns.Add(this._index);

            this._sub = new DevComponents.AdvTree.ColumnHeader();
            this._sub.Name = SubName;
            this._sub.Width.AutoSize = false;

            this._itemList.Columns.Add(this._sub);

            this._modus = new DevComponents.AdvTree.ColumnHeader();
            this._modus.Name = ModusName;
            this._modus.Width.AutoSize = false;
            this._itemList.Columns.Add(this._modus);

            this._info = new DevComponents.AdvTree.ColumnHeader();
            this._info.Name = InfoName;
            this._info.Width.AutoSize = false;
            this._itemList.Columns.Add(this._info);

            this._voiceCommentAvailable = new DevComponents.AdvTree.ColumnHeader();
            this._voiceCommentAvailable.Name = VoiceCommentAvailableName;
            // Only the voice comment column sizes itself automatically; the comment column's
            // auto-size setting is left at its default.
            this._voiceCommentAvailable.Width.AutoSize = true;

            this._itemList.Columns.Add(this._voiceCommentAvailable);

            this._date = new DevComponents.AdvTree.ColumnHeader();
            this._date.Name = DateName;
            this._date.Width.AutoSize = false;
            this._itemList.Columns.Add(this._date);

            this._serialNumber = new DevComponents.AdvTree.ColumnHeader();
            this._serialNumber.Name = SerialNumberName;
            this._serialNumber.Width.AutoSize = false;
            this._itemList.Columns.Add(this._serialNumber);

            this._comment = new DevComponents.AdvTree.ColumnHeader();
            this._comment.Name = CommentName;
            this._itemList.Columns.Add(this._comment);

            this.CalculateColumnSizes();
        }

        private DevComponents.AdvTree.Node AddMainNode(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow aDatabaseIdxRow)
        {
            DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
            // The row is kept in Tag, and the selection, colouring, focus and device-name methods
            // cast it back from there.
            node.Tag = aDatabaseIdxRow;
            node.Style = new DevComponents.DotNetBar.ElementStyle();
            node.Style.TextColor = System.Drawing.Color.Black;

            ObjectModel.Model.Interfaces.IDatasetId datasetId = new ObjectModel.Model.DatasetId(aDatabaseIdxRow.DatasetId);
            string mrkTrace = "'";
            // The dataset index is shown with a trailing apostrophe for screenshots; for example,
            // index 12 as a screenshot is shown as "12'".
            node.Text = datasetId.Index.ToString() + (aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot ? mrkTrace : "");
            node.CheckBoxVisible = true;
            node.Name = aDatabaseIdxRow.GetHashCode().ToString();

            int numberOfSubIndices = aDatabaseIdxRow.NumberOfSubindicesAsInt;
            // A row that reports zero sub-indices is shown as having 1.
            if (numberOfSubIndices == 0)
            {
                numberOfSubIndices = 1;
            }

            DevComponents.AdvTree.Cell cell;
            cell = new DevComponents.AdvTree.Cell(numberOfSubIndices.ToString());
            node.Cells.Add(cell);

            // The doublet suffix is appended only when DoubletIndexAsInt is above 0; a doublet
            // index of 2 gives the type name followed by "(2)".
            string doublet= "(" + aDatabaseIdxRow.DoubletIndex + ")";
            
            cell = new DevComponents.AdvTree.Cell(Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementTypeName.Name(aDatabaseIdxRow.MeasurementTypeAsEnum) + 
                (aDatabaseIdxRow.DoubletIndexAsInt > 0 ? doublet : ""));
            node.Cells.Add(cell);
            // Screenshot rows show "Image" in place of their storing mode.
            string modeText = aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot ? 
                "Image" : aDatabaseIdxRow.StoringMode.ToString();
            cell = new DevComponents.AdvTree.Cell(modeText);
            node.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(string.Empty);
            node.Cells.Add(cell);
            // This cell stays empty and gets only the speaker image when a voice comment exists.
            if (Convert.ToBoolean(aDatabaseIdxRow.VoiceCommentAvailable))
            {
                cell.Images.Image = Jalvanor.SRM3006.Database.Properties.Resources.Speaker;
            }
            // "u" is the universal sortable pattern yyyy'-'MM'-'dd HH':'mm':'ss'Z'. A
            // StoringDateTime in any other form throws a FormatException here.
            var dateTime =
               DateTime.ParseExact(aDatabaseIdxRow.StoringDateTime, "u", System.Threading.Thread.CurrentThread.CurrentCulture);
            cell = new DevComponents.AdvTree.Cell(GetNewDateTimeText(dateTime));
            
            // set name only in main cell
            cell.Name = "DateCell";
            node.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(aDatabaseIdxRow.DevSerialNumber);
            node.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(aDatabaseIdxRow.Comment);
            node.Cells.Add(cell);

            // The base class adds the finished node to the list.
            base.AddMainNode(node);

            return node;
        }

        /// <summary>
        /// Builds a child row in the same eight-column layout as a main node. The node text is
        /// empty, the sub-index goes in the first cell, and the storing mode is shown without the
        /// "Image" substitution and the type name without the doublet suffix.
        /// </summary>
        private void AddSubNode(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow aDatabaseIdxRow, DevComponents.AdvTree.Node node)
        {
            DevComponents.AdvTree.Node subNode = new DevComponents.AdvTree.Node();
            subNode.Tag = aDatabaseIdxRow;

            subNode.Style = new DevComponents.DotNetBar.ElementStyle();
            subNode.Style.TextColor = System.Drawing.Color.Black;

            subNode.Text = String.Empty;

            DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();
            string mrkTrace = "'";
            // The sub-index, for example 2, is shown as "2" and as "2'" for a screenshot.
            cell.Text = aDatabaseIdxRow.DatasetIdAsDatasetId.SubIndex.ToString() + (aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot ? mrkTrace : "");
            subNode.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementTypeName.Name(aDatabaseIdxRow.MeasurementTypeAsEnum));
            subNode.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(aDatabaseIdxRow.StoringMode);
            subNode.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(string.Empty);
            subNode.Cells.Add(cell);
            // set image for speaker
            if (aDatabaseIdxRow.VoiceCommentAvailableAsBool)
            {
                cell.Images.Image = Jalvanor.SRM3006.Database.Properties.Resources.Speaker;
            }
            var dateTime =
              DateTime.ParseExact(aDatabaseIdxRow.StoringDateTime, "u", System.Threading.Thread.CurrentThread.CurrentCulture);
            cell = new DevComponents.AdvTree.Cell(GetNewDateTimeText(dateTime));
            // set name only in main cell
            cell.Name = "SubDateCell";
            subNode.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(aDatabaseIdxRow.DevSerialNumber);
            subNode.Cells.Add(cell);
            cell = new DevComponents.AdvTree.Cell(aDatabaseIdxRow.Comment);
            subNode.Cells.Add(cell);

            // The child is attached under the main node passed in by FillDatabaseView.
            node.Nodes.Add(subNode);
        }

        private void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            this.FormatProvider = null; // get new format options for date/time etc.
            // The tree is rebuilt from the stored index so that the dates are formatted again; the
            // database is not reopened.
            this._itemList.Nodes.Clear();
            if (this._databaseidx == null)
            {
                return;
            }
            this.FillDatabaseView(this._databaseidx);

        }

        private void Database_OnItemChanged(object obj, ObjectModel.Common.ItemEventArgs args)
        {
            // Unlike the format-change handler, this reopens the last-used database through
            // LoadItems.
            this._itemList.Nodes.Clear();
            this.LoadItems();
            this._itemList.RefreshItems();
        }

        /// <summary>
        /// refreshes the view of the database
        /// </summary>
        public void RefreshDatabaseListView()
        {
            // Re-runs the base click handling on the current active node.
            this.NodeClick(this.ActiveNode);
        }

        protected override bool OnActiveNodeChanged ()
        {
            // The base class can veto the change, in which case nothing is loaded.
            if (!base.OnActiveNodeChanged())
            {
                return false;
            }

            var theNode = this.ActiveNode;
            var databaseIdxRow = (ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)theNode.Tag;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            bool bError = false;

            theNode.Tag = databaseIdxRow;

            // A node without children is a single dataset. While it loads, the service state is
            // set to loadingActiveDataset, and it is set back to idle afterwards.
            if (theNode.Nodes.Count == 0)
            {
                try
                {
                    ((ObjectModel.Services.ObjectModelService)this._presenter.ObjectModelService).ObjectModelServiceState = ServiceState.loadingActiveDataset;
                    this.LoadSelectedNode(databaseIdxRow); 
                    ((ObjectModel.Services.ObjectModelService)this._presenter.ObjectModelService).ObjectModelServiceState = ServiceState.idle;
                    this.SetFocus(true);
                }
                catch (System.Runtime.Serialization.SerializationException err)
                {
                    string msg = err.Message;
                    // selected measurement is incomplete, faulty, hence, will be marked as red
                    bError = true;
                }
            }
            else
            {
                // A parent node is loaded without the state changes, and the presenter is then
                // told that a parent was selected; exceptions here are not caught.
                LoadSelectedNode(databaseIdxRow);
                ((DatabaseViewPresenter)this._presenter).NotifyAboutParentItemSelection(databaseIdxRow); // load
            }
            this._presenter.OnSelectionChanged();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;

            // Loaded leaves turn green. checkIfMeasurementSetLoaded may then turn their parent
            // green, and the red of an error is applied last so that it overrides the green.
            if (theNode.Nodes.Count == 0)
            {
                this.SetNodeTextColor(theNode, System.Drawing.Color.Green);
            }

            this.checkIfMeasurementSetLoaded();

            if (bError)
            {
                this.SetNodeTextColor(theNode, System.Drawing.Color.Red);
            }
            
            bool hasFocus = this._itemList.Focused;
            if (!hasFocus)
            {
                // Focus goes back to the list so that keyboard navigation continues there.
                this._itemList.Focus();
            }

            return true;
        }

        protected override bool HasVoiceComment(DevComponents.AdvTree.Node aNode)
        {
            // Reads the flag from the row stored in the node's Tag.
            return ((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) aNode.Tag).VoiceCommentAvailableAsBool;
        }

        public void LoadSelectedNode(ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow aDatabaseIdxRow)
        {
            try
            {
                // The row is loaded through the object model service as a Reading process from the
                // internal Database type.
                this._presenter.ObjectModelService.loadActiveDataset(ObjectModel.ModelAccess.Interfaces.DatasetOutputProcess.Reading, ObjectModel.Model.Interfaces.DatabaseType.Database, aDatabaseIdxRow);
            }
            catch (System.Runtime.Serialization.SerializationException err)
            {
                string msg = err.Message;
                // Only the exception type is passed on, without the original message;
                // OnActiveNodeChanged catches it by type.
                throw new System.Runtime.Serialization.SerializationException();
            }
            catch (Exception err)
            {
                // Any other failure is swallowed, and the playbar buttons below are still updated.
                string msg = err.Message;
            }

            // Play is enabled only when the row has a voice comment, and stop always starts
            // disabled.
            EnablePlaybarPlayButton(aDatabaseIdxRow.VoiceCommentAvailableAsBool);
            EnablePlaybarStopButton(false);
        }

        private void checkIfMeasurementSetLoaded()
        {
            // Auswahl liegt immer auf der untersten Ebene der Hierarchien
            if (this._itemList.SelectedNode != null)
            {
                // A selected top-level node has no parent to update.
                DevComponents.AdvTree.Node parent = this._itemList.SelectedNode.Parent;
                if (parent == null)
                {
                    return;
                }
                var anzGreenChilds = 0;
                for (int i = 0; i < parent.Nodes.Count; i++)
                {
                    if (parent.Nodes[i].Style.TextColor == System.Drawing.Color.Green)
                    {
                        anzGreenChilds += 1;
                    }
                }
                // The parent turns green only when all its children are green; for example, with 2
                // of 3 children green it is left unchanged.
                if (anzGreenChilds == parent.Nodes.Count)
                {
                    this.SetNodeTextColor(parent, System.Drawing.Color.Green);
                }
            }
        }

        private void SetNodeTextColor (DevComponents.AdvTree.Node aNode, System.Drawing.Color aColor)
        {
            // The cast requires the node's Tag to hold an IDatabaseIdxRow; the text colour is set
            // in both branches.
            ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow row = ((ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow)aNode.Tag);
            if (row.MeasurementFrameDataTypeAsEnum == ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot)
            {
                aNode.Style.TextColor = aColor;
            }
            else
            {
                aNode.Style.TextColor = aColor;
            }
        }

        public override int GetPanelWidth()
        {
            // The view is as wide as the info panel's minimum width.
            return _databaseInfoPanel.GetMinimumSize().Width;
        }

        private void UpdateDatabaseView()
        {
            // Clears and reloads from the last-used database without refreshing the list
            // afterwards.
            this._itemList.Nodes.Clear();
            this.LoadItems();
        }

        public SRMInterchange.CopyToClipboardData GetClipboardData()
        {
            return null;
        }

        public Boolean IsClipboardDataAvailable
        {
            get
            {
                // Availability is decided by the shared helper from the list's state.
                return SRMInterchange.ProvideCopyToClipboardDataHelper.ClipboardDataAvailable(
                    this._itemList);
            }
        }

        private void _itemList_DragDrop(object sender, DragEventArgs e)
        {
            var data = e.Data;
            // Nodes dragged in under the "DeviceMemoryNodes" format are passed as a node
            // collection to the presenter to handle.
            var s = (DevComponents.AdvTree.NodeCollection) e.Data.GetData("DeviceMemoryNodes");
            ((DatabaseViewPresenter) _presenter).OnDrop(s);
        }

        private void _itemList_DragEnter(object sender, DragEventArgs e)
        {
            // The Copy effect is offered only for drags that carry "DeviceMemoryNodes"; any other
            // data leaves the effect unchanged.
            if (e.Data.GetDataPresent("DeviceMemoryNodes"))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void _itemList_DragLeave(object sender, EventArgs e)
        {

        }

        private void _itemList_DragOver(object sender, DragEventArgs e)
        {
            
        }

        protected override bool OnGotFocus()
        {
            // check if the accessed memory area is "Intenal Database" and if the active dataset corresponds to the selected database item
            bool focusHasChanged = base.OnGotFocus();
            bool bNodeOutOfFocus = false;

            if (focusHasChanged)
            {
                ObjectModel.ModelAccess.Interfaces.IDatasetComplete activeDataset = this._presenter.ObjectModelService.DatasetComplete;

                // The node counts as out of focus when the active dataset has no database, comes
                // from another database type, or no node is active.
                if (activeDataset.DatasetAdorned.Database == null)
                {
                    bNodeOutOfFocus = true;
                }
                else if (activeDataset.DatasetAdorned.Database != null && activeDataset.DatasetAdorned.Database.DatabaseType != ObjectModel.Model.Interfaces.DatabaseType.Database)
                {
                    bNodeOutOfFocus = true;
                }
                else if (this.ActiveNode == null)
                {
                    bNodeOutOfFocus = true;
                }
                else
                {
                    ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow row = (ObjectModel.Model.Persistency.Interfaces.IDatabaseIdxRow) this.ActiveNode.Tag;
                    // For a top-level row with storing mode MAN, every ".0;" in its long id
                    // becomes ".1;" before the comparison, so an id holding "3.0;" is compared as
                    // "3.1;".
                    if (this.ActiveNode.Parent == null && row.StoringModeAsEnum == ObjectModel.Model.Interfaces.StoringMode.MAN)
                    {
                        string strDatasetArrayRef = row.DatasetIdLong.Replace(".0;", ".1;"); // set subindex 1 (image) for spectrum as well as the dataref array.
                        bNodeOutOfFocus = !(strDatasetArrayRef.Equals(activeDataset.MeasurementFrame.DatasetIdLong.ToString()));
                    }
                    else
                    {
                        // Otherwise the row's long id must equal the active frame's long id
                        // exactly.
                        bNodeOutOfFocus = !(row.DatasetIdLong.Equals(activeDataset.MeasurementFrame.DatasetIdLong.ToString()));
                    }
                }
            }

            // A mismatch reloads the selected node; a match only restores focus.
            if (bNodeOutOfFocus)
            {
                this.OnActiveNodeChanged();
            }
            else
            {
                this.SetFocus(true);
            }
            
            // Returns whether the selection was reloaded, not whether focus changed.
            return bNodeOutOfFocus;
        }

        protected override string GetDeviceName (DevComponents.AdvTree.Node aNode)
        {
            // The cast is to the concrete DatabaseIdxRow class, so a tag of any other
            // IDatabaseIdxRow type throws here.
            var idxRow = (ObjectModel.Model.Persistency.DatabaseIdxRow) aNode.Tag;
            return idxRow.DevSerialNumber;
        }

        /// <summary>
        /// ObjectBuilder builds a new presenter for this attribute and injects it through the
        /// setter, which links the presenter back to this view.
        /// </summary>
        [CreateNew]
        public DatabaseViewPresenter Presenter
        {
            get
            {
                return (DatabaseViewPresenter) _presenter;
            }
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
    }
}
