namespace Jalvanor.SRM3006.Database.Views.DeviceMemoryView {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;

    using DevComponents.DotNetBar;
    using DevComponents.AdvTree;

    using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
    using Jalvanor.SRM3006.ObjectModel.Model;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
    using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using IDatabaseBase = Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces.IDatabaseBase;
using IDeviceMemory = Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces.IDeviceMemory;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
    using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
    using Jalvanor.SRM3006.Database.Views.Interfaces;

    using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

    [SmartPart]
    public class DeviceMemoryView : DatabaseListBaseView, IDeviceMemoryView {
        private const String _errorLabel = "<<Error>>";

        private System.ComponentModel.IContainer components;

        protected SRMUserControls.DeviceMemoryInfoPanelView _deviceMemoryInfoPanel;

        private IDatabaseBase _displayedDatabase;

        private int _modusCellIndex;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                SRMUserSettings.Instance.FormatSettingsChanged -= new EventHandler(Instance_FormatSettingsChanged);
                if (_presenter != null && _presenter.WorkItem != null) {
                    _presenter.WorkItem.Items.Remove(this);
                }

                if (_presenter != null) {
                    _presenter.Dispose();
                }

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._deviceMemoryInfoPanel = new SRMUserControls.DeviceMemoryInfoPanelView();
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.AllowDrop = true;
            // 
            // 
            // 
            this._itemList.BackgroundStyle.Class = "";
            this._itemList.Size = new System.Drawing.Size(276, 522);
            // 
            // _basePanel
            // 
            this._basePanel.Size = new System.Drawing.Size(282, 559);
            this._basePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._basePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this._basePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
            this._basePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._basePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._basePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this._basePanel.Style.GradientAngle = 90;
            // 
            // _deviceMemoryInfoPanel
            // 
            this._deviceMemoryInfoPanel.AutoSize = true;
            this._deviceMemoryInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._deviceMemoryInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._deviceMemoryInfoPanel.DeviceMemoryInfoObject = null;
            this._deviceMemoryInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deviceMemoryInfoPanel.Expanded = true;
            this._deviceMemoryInfoPanel.Location = new System.Drawing.Point(3, 3);
            this._deviceMemoryInfoPanel.MinimumSize = new System.Drawing.Size(20, 140);
            this._deviceMemoryInfoPanel.Name = "_deviceMemoryInfoPanel";
            this._deviceMemoryInfoPanel.Size = new System.Drawing.Size(276, 140);
            this._deviceMemoryInfoPanel.TabIndex = 1;
            this._deviceMemoryInfoPanel.Titel = "Title Bar";
            // 
            // DeviceMemoryView
            // 
            this.AllowDrop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DeviceMemoryView";
            this.Size = new System.Drawing.Size(282, 559);
            this.Controls.SetChildIndex(this._basePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);
        }

        [CreateNew]
        public DeviceMemoryViewPresenter Presenter {
            set {
                _presenter = value;
                _presenter.View = this;
            }
            get {
                return (DeviceMemoryViewPresenter)_presenter;
            }
        }

        public DeviceMemoryView() {
            InitializeComponent();
            this.tableLayoutPanel1.Controls.Add(this._deviceMemoryInfoPanel, 0, 0);

            SRMUserSettings.Instance.FormatSettingsChanged += new EventHandler(Instance_FormatSettingsChanged);

            // Device memory view --> no filtering should be done
            this.DeviceFilterAvailable = false;

            LoadData();
            LocalizeThis();

            _dragSource = "DeviceMemoryNodes";
        }

        private string _commentMeasurementSetFrame = "";

        public override void PrepareToDisplayMeasurements() {
            base.PrepareToDisplayMeasurements();
            SetColumnsForValidData();
            LocalizeThis();
        }

        public override void AddMeasurement(IMeasurementNewAlritra aMeasurement) {
            // prevent using node frame with focus on and using alt-left and alt-right to navigate between node frame even if the node frame contained old data
            this.ActiveNode = null;

            base.AddMeasurement(aMeasurement);

            Node node = AddNewMeasurementNode(aMeasurement, aMeasurement.Info.Index.ToString(), aMeasurement.StoringMode.ToString());
            AddSubNodes(aMeasurement, node);

            _itemList.SelectionBox = true;
        }

        public override void AddScreenshot(IMeasurementNewScreenshotAlritra aScreenshot) {
            if (!aScreenshot.IsMeasurementFrameOk) {
                aScreenshot.NumberSubindicesIsZero = 0;
            }

            // prevent using node frame with focus on and using alt-left and alt-right to navigate between node frame even if the node frame contained old data
            this.ActiveNode = null;

            base.AddScreenshot(aScreenshot);
            AddNewMeasurementNode(aScreenshot, "S." + aScreenshot.Info.Index, "Image");

            _itemList.SelectionBox = true;
            CalculateColumnSizes();
        }

        private Node AddNewMeasurementNode(IMeasurementInfoAlritra measurementInfo, string nodeText, string modus) {
            Node node = new Node();
            node.Tag = measurementInfo;

            node.Style = new ElementStyle();
            if (((IMeasurementNewAlritra)measurementInfo).IsMeasurementFrameOk) {
                node.Style.TextColor = Color.Black;
            }
            else {
                node.Style.TextColor = Color.Red;
            }
            node.Text = nodeText;
            node.CheckBoxVisible = true;
            node.Name = measurementInfo.GetHashCode().ToString();

            Cell c;
            c = new Cell(measurementInfo.NumberSubindices.ToString());
            node.Cells.Add(c);

            string description = Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementTypeName.Name(measurementInfo.Type);
            c = new Cell(description);
            node.Cells.Add(c);

            if (((IMeasurementNewAlritra)measurementInfo).IsMeasurementFrameOk) {
                c = new Cell(modus);
            }
            else {
                c = new Cell(_errorLabel);
            }
            node.Cells.Add(c);
            _modusCellIndex = node.Cells.IndexOf(c);

            c = new Cell(String.Empty);
            node.Cells.Add(c);

            if (measurementInfo.VoiceCommentAvailable) {
                c.Images.Image = (Image)Jalvanor.SRM3006.Database.Properties.Resources.Speaker;
            }

            c = new Cell(GetNewDateTimeText(measurementInfo));
            c.Name = "DateCell";
            node.Cells.Add(c);

            c = new Cell(measurementInfo.Comment.ToString());
            node.Cells.Add(c);

            //Add the new node 
            this._itemList.Nodes.Add(node);

            return node;
        }

        private void AddSubNodes(IMeasurementInfoAlritra measurementInfo, Node node) {
            for (int i = 1; i <= measurementInfo.NumberSubindices; i++) {
                if (measurementInfo.NumberSubindices == 1 &&
                    measurementInfo.StoringMode == StoringMode.MAN) {
                    // > only one man measurement
                    // add nothing, data has already been added
                }
                else {
                    Node subNode = new Node();
                    subNode.Tag = measurementInfo;

                    subNode.Style = new ElementStyle();
                    subNode.Style.TextColor = Color.Black;
                    subNode.Text = String.Empty;

                    Cell c;
                    c = new Cell();
                    c.Text = i.ToString();
                    subNode.Cells.Add(c);

                    c = new Cell(LanguagePicker.Instance.GetValueForID("ID_SubMeasurementsNotLoadedYet"));
                    subNode.Cells.Add(c);

                    c = new Cell();
                    subNode.Cells.Add(c);

                    c = new Cell(String.Empty);
                    subNode.Cells.Add(c);
                    if (measurementInfo.VoiceCommentAvailable) {
                        c.Images.Image = (Image)Jalvanor.SRM3006.Database.Properties.Resources.Speaker;
                    }

                    c = new Cell();
                    c.Name = "SubDateCell";
                    subNode.Cells.Add(c);

                    c = new Cell();
                    subNode.Cells.Add(c);

                    node.Nodes.Add(subNode);
                }
            }
        }

        public void UpdateSubNode(IMeasurementNewAlritra aMeasurementNewAlritra, IMeasurementNewAlritra aSubMeasurementNewAlritra) {
            foreach (Node node in ItemList.Nodes) {
                if (((IMeasurementNewAlritra)node.Tag).Info.Equals(aMeasurementNewAlritra.Info)) {
                    if (node.Nodes.Count > aSubMeasurementNewAlritra.Info.Subindex - 1) {
                        node.Nodes[aSubMeasurementNewAlritra.Info.Subindex - 1].Tag = aSubMeasurementNewAlritra;
                        break;
                    }
                }
            }
        }

        private void SetItemTreeNodeElements(ISubMeasurementAlritra aSubMeasurement,
                                             IMeasurementNewAlritra aMeasurement,
                                             Color aColor) {
            Node node;
            if (aSubMeasurement is ISubMeasurementScreenshotAlritra) {
                node = _itemList.FindNodeByText("S." + aMeasurement.Info.Index);
                node.Style.TextColor = aColor;
                if (aColor == Color.Red) {
                    node.Cells[_modusCellIndex].Text = _errorLabel;
                }
                return;
            }
            else {
                node = _itemList.Nodes[aMeasurement.Info.Index - 1];
                if (node.Nodes.Count > 0) {
                    if (aColor == Color.Red) {
                        node.Nodes[aSubMeasurement.Info.Subindex - 1].Cells[_modusCellIndex].Text = _errorLabel;
                    }
                    node.Nodes[aSubMeasurement.Info.Subindex - 1].Style.TextColor = aColor;
                }
                else {
                    if (aColor == Color.Red) {
                        node.Cells[_modusCellIndex].Text = _errorLabel;
                    }
                    node.Style.TextColor = aColor;
                    return; // return if man has just one subindex
                }
            }

            bool allSubDataReadAlritra = true;
            bool allSubMeasurementFrameOk = true;

            if (aMeasurement.NumberSubindices == 0) {
                allSubMeasurementFrameOk = aMeasurement.IsMeasurementFrameOk;
                allSubDataReadAlritra = true; // use only one man subindex
            }
            else {
                for (int i = 0; i < node.Nodes.Count; i++) {
                    if (aMeasurement.GetSubmeasurement(i + 1).IsMeasurementFrameOk == false) {
                        allSubMeasurementFrameOk = false;
                    }
                    if ((aMeasurement.GetSubmeasurement(i + 1).IsSubDataReadAlritra == false) &&
                        (aMeasurement.GetSubmeasurement(i + 1).IsMeasurementFrameOk == true)) {
                        allSubDataReadAlritra = false;
                    }
                }
            }

            if (allSubDataReadAlritra) {
                node.Style.TextColor = aColor;
            }
            if (allSubMeasurementFrameOk == false) {
                node.Style.TextColor = Color.Red;
            }
        }

        public override void ShowDatasetInfo(IMeasurementNewAlritra measurement) {
            MeasurementFrame measurementFrame = null;
            if (measurement.NumberSubindices == 1 &&
                measurement.StoringMode == StoringMode.MAN) {
                // present info frame

                if (measurement is IMeasurementNewScreenshotAlritra) {
                    measurementFrame = new MeasurementFrame((IMeasurementNewScreenshotAlritra)measurement, 0, true);
                }
                else {
                    measurementFrame = new MeasurementFrame(measurement, 0, true);
                }

                DatabaseIdxRow row = new DatabaseIdxRow(measurementFrame);
                row.VoiceCommentAvailableAsBool = measurementFrame.MeasurementFrameInfo.VoiceCommentAvailable;
                if (!((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.DatabaseIdxList.Contains(row)) {
                    ((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.add(row);
                }

                if (measurement.SubMeasurementsAlritra.Count == 0) {
                    // no sub measurement available -> do nothing
                    return;
                }

                ISubMeasurementAlritra singleSubMeasurement = measurement.GetSubmeasurement(1);

                if (singleSubMeasurement is ISubMeasurementScreenshotAlritra) {

                    ((ISubMeasurementScreenshotAlritra)singleSubMeasurement).StoringDate = measurement.StoringDate;

                    measurementFrame = new MeasurementFrame((ISubMeasurementScreenshotAlritra)singleSubMeasurement, 0, true);
                }
                else {
                    if (singleSubMeasurement != null) {
                        measurementFrame = new MeasurementFrame(singleSubMeasurement, 0, true);
                    }
                }

                row = new DatabaseIdxRow(measurementFrame);
                row.VoiceCommentAvailableAsBool = singleSubMeasurement.VoiceCommentAvailable;
                if (!((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.DatabaseIdxList.Contains(row)) {
                    ((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.add(row);
                }
                return;
            }

            this._itemList.SuspendLayout();
            this._itemList.SuspendPaint = true;

            // ~ Evaluate Measurement Set Frame

            if (measurement is IMeasurementNewScreenshotAlritra) {
                measurementFrame = new MeasurementFrame((IMeasurementNewScreenshotAlritra)measurement, 0, true);
            }
            else {
                measurementFrame = new MeasurementFrame(measurement, 0, true);
            }

            {
                DatabaseIdxRow row = new DatabaseIdxRow(measurementFrame);
                row.VoiceCommentAvailableAsBool = measurementFrame.MeasurementFrameInfo.VoiceCommentAvailable;
                if (!((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.DatabaseIdxList.Contains(row)) {
                    ((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.add(row);
                }
            }

            _commentMeasurementSetFrame = measurementFrame.Comment;
            Node node = (Node)_itemList.Nodes[measurement.Info.Index - 1];

            // ~ Evaluate Measurements Frame

            for (int i = 0; i < measurement.NumberSubindices; i++) {
                ISubMeasurementAlritra measurementAlritra = measurement.GetSubmeasurement(i + 1);
                if (measurementAlritra != null) {
                    if (measurementAlritra.IsMeasurementFrameOk == true) {
                        node.Nodes[i].Style.TextColor = Color.Black;
                    }
                    else {
                        node.Nodes[i].Style.TextColor = Color.Red;
                    }

                    // description
                    node.Nodes[i].Cells[2].Text = Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementTypeName.Name(measurementAlritra.Type);

                    // modus
                    if (measurementAlritra.IsMeasurementFrameOk == true) {
                        node.Nodes[i].Cells[3].Text = measurementAlritra.StoringMode.ToString();
                    }
                    else {
                        node.Nodes[i].Cells[3].Text = _errorLabel;
                    }

                    // need to have a empty string for the voice comment index caption (no image since the measurements are not decodable)
                    node.Nodes[i].Cells[4].Text = String.Empty;

                    // Time
                    node.Nodes[i].Cells[5].Text = GetNewDateTimeText(measurementAlritra);

                    // Comment
                    node.Nodes[i].Cells[6].Text = _commentMeasurementSetFrame;
                    // Is necessary to pass the comment to the info panel
                    measurementAlritra.SetComment(_commentMeasurementSetFrame);

                    // store in database info
                    measurementFrame = new MeasurementFrame(measurementAlritra, 0, true);
                    DatabaseIdxRow row = new DatabaseIdxRow(measurementFrame);
                    row.VoiceCommentAvailableAsBool = measurementAlritra.VoiceCommentAvailable;
                    if (!((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.DatabaseIdxList.Contains(row)) {
                        ((DeviceMemoryViewPresenter)_presenter).DeviceMemoryIdx.add(row);
                    }
                }
            }

            this._itemList.SuspendPaint = false;
            this._itemList.ResumeLayout();
        }

        public override void ShowDataset(ISubMeasurementAlritra subMeasurement, IMeasurementNewAlritra aMeasurement) {
            base.ShowDataset(subMeasurement, aMeasurement);

            if (subMeasurement.IsMeasurementFrameOk && subMeasurement.IsSubDataReadAlritra && subMeasurement.IsSubDataValid) {
                SetItemTreeNodeElements(subMeasurement, aMeasurement, Color.Green);
            }
            else {
                  SetItemTreeNodeElements(subMeasurement, aMeasurement, Color.Red);
            }
            _itemList.Focus();
        }

        public override void ShowSubMeasurementAsFailed(ISubMeasurementAlritra subMeasurement, IMeasurementNewAlritra aMeasurement) {
            base.ShowSubMeasurementAsFailed(subMeasurement, aMeasurement);

            SetItemTreeNodeElements(subMeasurement, aMeasurement, Color.Red);

            _itemList.Focus();
        }

        public override void ShowDeviceMemorySubMeasurementInfoAsFailed(IMeasurementNewAlritra aMeasurement) {
            base.ShowDeviceMemorySubMeasurementInfoAsFailed(aMeasurement);

            // coloring in red - only version 1
            if (aMeasurement.Info.Subindex == 0) {
                string nodename = aMeasurement.GetHashCode().ToString();
                Node node = _itemList.FindNodeByName(nodename);
                if (node != null) {
                    node.Cells[_modusCellIndex].Text = _errorLabel;
                    node.Style.TextColor = Color.Red;
                }
            }
            else {
                foreach (Node node in _itemList.Nodes) {
                    IMeasurementNewAlritra measurement = (IMeasurementNewAlritra)node.Tag;
                    if (measurement.Info.Index == aMeasurement.Info.Index) {
                        if (measurement.IsMeasurementFrameOk == false) {
                            node.Cells[_modusCellIndex].Text = _errorLabel;
                            node.Style.TextColor = Color.Red;
                        }
                        else {
                            for (int i = 0; i < node.Nodes.Count; i++) {
                                Node subNode = node.Nodes[i];
                                ISubMeasurementAlritra subMeasurement = ((IMeasurementNewAlritra)subNode.Tag).SubMeasurementsAlritra[i];
                                if (subMeasurement.Info.Subindex == aMeasurement.Info.Subindex) {
                                    SetItemTreeNodeElements(subMeasurement, measurement, Color.Red);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public override void UpdateInfoPanel(IDatabaseBase database) {
            _displayedDatabase = database;

            SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo info = new SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo();
            if (database == null) {
                return;
            }

            info.Count = database.Measurements.Count.ToString();
            if (!(database is IDeviceMemory)) {
                return;
            }

            IDeviceMemory infoDeviceMemory = (IDeviceMemory)database;
            info.ModelName = infoDeviceMemory.Model;
            info.SerialNumber = infoDeviceMemory.SerialNumber;
            info.CalibrationDate = infoDeviceMemory.CalibrationDate.ToString("D", SRMUserSettings.Instance.SRMDateTimeFormatProvider);
            info.DeviceMemoryFreeSpace = infoDeviceMemory.FreeMemory + "%";

            bool loadedMesurementsAvailable = _displayedDatabase != null && _displayedDatabase.Measurements != null;
            _deviceMemoryInfoPanel.setDeviceMemoryInfoObject(info, loadedMesurementsAvailable);
        }

        private void Instance_FormatSettingsChanged(object sender, EventArgs e) {
            int nodeCount = _itemList.Nodes.Count;
            int subNodeCount = 0;

            if (nodeCount == 1 && _itemList.Nodes[0] != null && _itemList.Nodes[0].Tag == null) {
                return;
            }

            this._itemList.SuspendLayout();
            this._itemList.SuspendPaint = true;
            FormatProvider = SRMUserSettings.Instance.SRMDateTimeFormatProvider;
            try {
                for (int nodeIndex = 0; nodeIndex < nodeCount; nodeIndex++) {
                    Node node = _itemList.Nodes[nodeIndex];
                    if (node.Cells.Count >= 6) {
                        if (node.Cells[5].Name.CompareTo("DateCell") == 0) {
                            node.Cells[5].Text = GetNewDateTimeText((MeasurementNewAlritra)node.Tag);

                            subNodeCount = node.Nodes.Count;
                            if (subNodeCount > 0) {
                                for (int subNodeIndex = 0; subNodeIndex < subNodeCount; subNodeIndex++) {
                                    Node subNode = node.Nodes[subNodeIndex];
                                    if (subNode.Tag != null) {
                                        if (subNode.Cells.Count >= 6) {
                                            if (subNode.Cells[5].Name.CompareTo("SubDateCell") == 0) {
                                                subNode.Cells[5].Text = GetNewDateTimeText(subNode.Tag as MeasurementNewAlritra);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                Alritra.Logging.Logger.WriteException(ex);
            }
            finally {
                CalculateColumnSizes();
                this._itemList.ResumeLayout();
                this._itemList.SuspendPaint = false;
            }
        }

        private void SetColumnsForValidData() {
            _deviceMemoryInfoPanel.Expanded = false;
            _itemList.Columns.Clear();

            _index = new ColumnHeader();
            _index.Width.AutoSize = false;
            _index.Name = IndexName;
            _itemList.Columns.Add(_index);

            _sub = new ColumnHeader();
            _sub.Name = SubName;
            _sub.Width.AutoSize = false;
            _itemList.Columns.Add(_sub);

            _modus = new ColumnHeader();
            _modus.Name = ModusName;
            _modus.Width.AutoSize = false;
            _itemList.Columns.Add(_modus);

            _info = new ColumnHeader();
            _info.Name = InfoName;
            _info.Width.AutoSize = false;
            _itemList.Columns.Add(_info);

            _voiceCommentAvailable = new ColumnHeader();
            _voiceCommentAvailable.Name = VoiceCommentAvailableName;
            _voiceCommentAvailable.Width.AutoSize = true;
            _itemList.Columns.Add(_voiceCommentAvailable);

            _date = new ColumnHeader();
            _date.Name = DateName;
            _date.Width.AutoSize = false;
            _itemList.Columns.Add(_date);

            _comment = new ColumnHeader();
            _comment.Name = CommentName;
            _itemList.Columns.Add(_comment);

            CalculateColumnSizes();
        }

        private void BindDeviceMemoryProperties() {
            if (_presenter != null) {
                SRMUserControls.DeviceMemoryInfoPanelView.DeviceMemoryInfo info = _deviceMemoryInfoPanel.DeviceMemoryInfoObject;
                if (info == null) {
                    info = ((DeviceMemoryViewPresenter)_presenter).GetDeviceMemoryInfo();
                }

                bool loadedMesurementsAvailable = _displayedDatabase != null && _displayedDatabase.Measurements.Count > 0;
                _deviceMemoryInfoPanel.setDeviceMemoryInfoObject(info, loadedMesurementsAvailable);
            }
        }

        protected override void OnLoad(EventArgs e) {
            _presenter.OnViewReady();
            _deviceMemoryInfoPanel.ProjectManagerService = _presenter.ProjectManagerService;
            BindDeviceMemoryProperties();
        }

        protected override void LoadItems() {
            _deviceMemoryInfoPanel.Expanded = false;

            _index = new ColumnHeader();
            _index.Width.Relative = 100;
            _index.Visible = true;
            _index.Name = IndexName;
            _itemList.Columns.Add(_index);
        }

        protected override void LocalizeThis() {
            if (_index != null) {
                _index.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseIndexHeaderText");
            }

            if (_sub != null) {
                _sub.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseSubHeaderText");
            }

            if (_modus != null) {
                _modus.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseModusHeaderText");
            }

            if (_info != null) {
                _info.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseInfoHeaderText");
            }

            if (_date != null) {
                _date.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseDateTimeHeaderText");
            }

            if (_comment != null) {
                _comment.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseCommentHeaderText");
            }

            base.LocalizeThis();

            UpdateInfoPanel(_displayedDatabase);

            BindDeviceMemoryProperties();

            CalculateColumnSizes();
        }

        protected override bool OnActiveNodeChanged() {
            if (base.OnActiveNodeChanged() == false) {
                return false;
            }

            if (ActiveNode == null) {
                return false;
            }

            if (_itemList.Nodes.Count == 0) {
                return false;
            }

            Node actualNode = this.ActiveNode;
            Cursor.Current = Cursors.WaitCursor;
            IMeasurementNewAlritra measurementOfNode = (IMeasurementNewAlritra)(actualNode.Tag);
            int indexOfSubmeasurement = System.Int32.Parse(actualNode.Cells[1].Text);
            if (actualNode.Nodes.Count == 0) {
                IManagedFocus tmpView = _presenter.ObjectModelService.LastActiveView;
                ((Jalvanor.SRM3006.ObjectModel.Services.ObjectModelService)_presenter.ObjectModelService).ObjectModelServiceState = Jalvanor.SRM3006.ObjectModel.Services.Interfaces.ServiceState.loadingActiveDataset;
                LoadSelectedNode(measurementOfNode, indexOfSubmeasurement, this.IsSubNodeInfoAvailable(actualNode));
                _presenter.ObjectModelService.LastActiveView = tmpView;
                ((Jalvanor.SRM3006.ObjectModel.Services.ObjectModelService)_presenter.ObjectModelService).ObjectModelServiceState = Jalvanor.SRM3006.ObjectModel.Services.Interfaces.ServiceState.idle;
            }
            else {
                _presenter.NotifyAboutParentItemSelection(measurementOfNode);
                // just load voice comments for selected node
                LoadVoiceCommentForSelectedNode(measurementOfNode);
            }

            _presenter.OnSelectionChanged();

            Cursor.Current = Cursors.Arrow;
            bool setFocusInExit = _itemList.Focused == false;
            if (setFocusInExit) {
                _itemList.Focus();
            }
            return true;
        }

        public void LoadSelectedNode(IMeasurementNewAlritra aMeasurementNewAlritra, int aSubIndexSelected, bool aSubIndexInfoAvailable) {
            try {
                if (aMeasurementNewAlritra is IMeasurementNewScreenshotAlritra) {
                    IMeasurementNewScreenshotAlritra screenshot = aMeasurementNewAlritra as IMeasurementNewScreenshotAlritra;
                    screenshot.IsMeasurementFrameOk = aMeasurementNewAlritra.IsMeasurementFrameOk;
                    
                    if (screenshot == null) {
                        return;
                    }

                    if (screenshot.NumberSubindices == 0) {
                        _presenter.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this,
                                                                                            new System.EventArgs(),
                                                                                            _presenter.WorkItem,
                                                                                            PublicationScope.Global);
                        return;
                    }

                    _presenter.ReadScreenshot(screenshot);
                    if (!screenshot.SubMeasurementsAlritra[0].IsSubDataValid) {
                        _presenter.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this,
                                                                                            new System.EventArgs(),
                                                                                            _presenter.WorkItem,
                                                                                            PublicationScope.Global);
                    }
                }
                else {

                    IMeasurementNewAlritra measurement = aMeasurementNewAlritra;
                    if (measurement == null) {
                        return;
                    }

                    if (!measurement.IsInfoSubMeasurementsRead) {
                        if (aSubIndexInfoAvailable || IsManAndHasJustOneSub(measurement)) {
                            _presenter.ReadDeviceIdxInfoSubNodes(measurement);
                        }

                        if (measurement.NumberSubindices == 0) {
                            _presenter.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this,
                                                                                        new System.EventArgs(),
                                                                                        _presenter.WorkItem,
                                                                                        PublicationScope.Global);
                            return;
                        }

                        if (IsManAndHasJustOneSub(measurement)) {
                            ReadSubMeasurement(aMeasurementNewAlritra, 1);
                        }
                        else {
                            ReadSubMeasurement(aMeasurementNewAlritra, aSubIndexSelected);
                        }
                    }
                    else {
                        ReadSubMeasurement(aMeasurementNewAlritra, aSubIndexSelected);
                    }

                    this.EnablePlaybarPlayButton(measurement.VoiceCommentAvailable);
                    this.EnablePlaybarStopButton(false);				}
            }
            catch (Exception errorMsg) {
                string error = errorMsg.Message;
            }
        }


        private bool IsManAndHasJustOneSub(IMeasurementNewAlritra measurement) {
            return measurement.NumberSubindices == 1 &&
                   measurement.StoringMode == StoringMode.MAN;
        }

        private void ReadSubMeasurement(IMeasurementNewAlritra measurement, int aSubIndexSelected) {
            ISubMeasurementAlritra subMeasurement = measurement.GetSubmeasurement(aSubIndexSelected);
            if (subMeasurement != null) {
                if (subMeasurement.IsMeasurementFrameOk) {
                    _presenter.ReadSubMeasurement(subMeasurement, measurement);
                } else {
                    _presenter.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this,
                                                                                        new System.EventArgs(),
                                                                                        _presenter.WorkItem,
                                                                                        PublicationScope.Global);
                    }
            }
        }

        public void LoadVoiceCommentForSelectedNode(IMeasurementNewAlritra aMeasurementNewAlritra) {
            // Read voicecomments and shows if avilable (eye)
            if (aMeasurementNewAlritra.VoiceCommentAvailable) {
                try {
                    if (!aMeasurementNewAlritra.IsVoiceCommentRead) {
                        _presenter.ReadVoiceCommentAsync(aMeasurementNewAlritra);
                    }
                    if (aMeasurementNewAlritra.VoiceCommentSoundData != null) {
                        aMeasurementNewAlritra.IsVoiceCommentRead = true;
                        _presenter.ObjectModelService.VoiceComment = aMeasurementNewAlritra.VoiceCommentSoundData;
                        _presenter.ObjectModelService.MeasurementFrameOfVoiceComment = new MeasurementFrame(aMeasurementNewAlritra, 0, true);
                    }
                }
                catch (Exception exc) {
                    string errText = exc.Message;
                }
            }
        }

        private bool IsSubNodeInfoAvailable(Node node) {
            string testFor = LanguagePicker.Instance.GetValueForID("ID_SubMeasurementsNotLoadedYet");
            return !node.ToString().Contains(testFor);
        }

        protected override bool HasVoiceComment(Node aNode) {
                return ((IMeasurementNewAlritra)aNode.Tag).VoiceCommentAvailable;
        }

        #region IDatabaseListBaseFunctions

        public override void RefreshDeviceMemoryListView() {
            NodeClick(ActiveNode);
        }

        #endregion

        #region IManagedFocus

        protected override bool OnGotFocus() {
            bool gotFocus = base.OnGotFocus();
            bool activateNode = false;

            if (gotFocus) {
                IDatasetComplete actuallyObservedMeasurement = _presenter.ObjectModelService.DatasetComplete;

                // if there are no loaded measurements (database center view is empty), activate the node
                if (actuallyObservedMeasurement.DatasetAdorned.Database == null) {
                    activateNode = true;
                }

                // if the dataset selected in ObjectModelService is from another database, activate the node

                else if (actuallyObservedMeasurement.DatasetAdorned.Database != null &&
                    actuallyObservedMeasurement.DatasetAdorned.Database.DatabaseType != Jalvanor.SRM3006.ObjectModel.Model.Interfaces.DatabaseType.DeviceMemory) {
                    activateNode = true;
                }

                //if no node is selected
                else if (ActiveNode == null) {
                    activateNode = true;
                }

                    // if there is an mismatch between selected node in database center view and measurement of the ObjectModelService
                else {
                    IMeasurementNewAlritra nodeTag = (IMeasurementNewAlritra)(ActiveNode.Tag);
                    string measurementIndex;
                    int subIndexInDCV = nodeTag.Info.Index;
                    measurementIndex = subIndexInDCV + "." + nodeTag.Info.Subindex;

                    // if the last noded selected has no sub noded and is a man measurement, adapt the indices read (first version of SRM)
                    if ((ActiveNode.Parent == null) &&
                        (nodeTag.StoringMode == StoringMode.MAN)) {
                        measurementIndex = measurementIndex.Replace(".0", ".1");
                    }
                    if (!measurementIndex.Equals(actuallyObservedMeasurement.MeasurementFrame.MeasurementFrameInfo.DatasetId.ToString())) {
                        activateNode = true;
                    }
                }
            }

            // if node is not selected activate noded - see MKS287 Navigating between different DM positions causes lock
            if (activateNode) {
                OnActiveNodeChanged();
            }
            else {
                SetFocus(true);
            }
            return activateNode;
        }

        #endregion

        #region interface IDatabaseListViewWithSimplePresenter

        public void SelectItem(IDatasetId aDatasetId, Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementFrameDataType aMeasurementFrameDataType) {
            bool isScreenshotInfoFrame = aMeasurementFrameDataType == Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetScreenshot;

            int index = aDatasetId.Index;
            int subIndex = aDatasetId.SubIndex;

            Node infoFrameNode = null;

            // search for measurement within nodes
            foreach (Node treeNode in ItemList.Nodes) {
                IndexInfoAlritra info = ((IMeasurementNewAlritra)(treeNode.Tag)).Info;
                if ((info.Index == index) &&
                    (isScreenshotInfoFrame == (treeNode.Tag is MeasurementNewScreenshotAlritra)) &&
                    (info.Subindex == subIndex)) {
                    infoFrameNode = treeNode;
                    ActivateNodeSelection(infoFrameNode);
                    break;
                }
            }

            if (infoFrameNode != null) {
                ActivateNodeSelection(infoFrameNode);
            }
        }

        #endregion






    }
}
