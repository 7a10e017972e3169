/*
 * Shows database index rows in the import wizard on top of DatabaseListBaseControl. Each time it
 * is prepared for display, it rebuilds its eight columns and localizes the headers and the device
 * filter. Two buttons toggle check marks: the first acts on the selected nodes only, the second on
 * the list's Nodes collection. The first button is enabled only while something is selected. Node
 * selection is not reactivated, and a node's device name is read from the IDatabaseIdxRow held in
 * its Tag.
 */
#region

using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

#endregion

namespace Jalvanor.SRM3006.Database.Views.ImportWizard
{
    public partial class ImportItemsList : Views.BaseViews.DatabaseListBaseView.DatabaseListBaseControl
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent runs first to apply the designer settings; the scroll panel is then
        /// set to grow and shrink with its content.
        /// </summary>
        public ImportItemsList()
        {
            InitializeComponent();
            _scrollPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The order matters here. The columns are rebuilt before LocalizeThis, which writes header
        /// text into the newly created column objects; localizing first would label headers that
        /// the rebuild then discards.
        /// </summary>
        public override void PrepareToDisplayMeasurements()
        {
            base.PrepareToDisplayMeasurements();
            SetColumnsForValidData();
            LocalizeThis();

            // Button states are set here directly because no selection event fires during
            // preparation; _button2 acts on all nodes, so it is always enabled.
            _button1.Enabled = _itemList.SelectedNodes.Count > 0;
            _button2.Enabled = true;
        }

        #region Overrides

        /// <summary>
        /// Base localization runs first; the header texts below then go into the current column
        /// objects.
        /// </summary>
        protected override void LocalizeThis()
        {
            base.LocalizeThis();

            _index.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseIndexHeaderText");
            _sub.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseSubHeaderText");
            _modus.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseModusHeaderText");
            _info.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseInfoHeaderText");
            _date.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseDateTimeHeaderText");
            _serialNumber.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseSerialNumberHeaderText");
            _comment.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DatabaseCommentHeaderText");

            // The label gets a colon and a space after the localized text, and the label and combo
            // box share one tooltip ID.
            labelDeviceFilter.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DeviceFilter") + ": ";
            labelDeviceFilter.Tooltip = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DeviceFilterTooltip");
            comboBoxDeviceFilter.Tooltip = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DeviceFilterTooltip"); 
        }

        /// <summary>
        /// Clears and recreates all eight column headers, replacing the field references, and names
        /// each one with a base-class name constant. Every column except the comment column
        /// auto-sizes, and CalculateColumnSizes runs once all of them are added.
        /// </summary>
        private void SetColumnsForValidData()
        {
            this._itemList.Columns.Clear();

            this._index = new DevComponents.AdvTree.ColumnHeader();
            this._index.Width.AutoSize = true;
            this._index.Name = IndexName;
            this._itemList.Columns.Add(this._index);

            this._sub = new DevComponents.AdvTree.ColumnHeader();
            this._sub.Name = SubName;
            this._sub.Width.AutoSize = true;
            this._itemList.Columns.Add(this._sub);

            this._modus = new DevComponents.AdvTree.ColumnHeader();
            this._modus.Name = ModusName;
            this._modus.Width.AutoSize = true;
            this._itemList.Columns.Add(this._modus);

            this._info = new DevComponents.AdvTree.ColumnHeader();
            this._info.Name = InfoName;
            this._info.Width.AutoSize = true;
            this._itemList.Columns.Add(this._info);

            // This column gets no header text in LocalizeThis.
            this._voiceCommentAvailable = new DevComponents.AdvTree.ColumnHeader();
            this._voiceCommentAvailable.Name = VoiceCommentAvailableName;
            this._voiceCommentAvailable.Width.AutoSize = true;
            this._itemList.Columns.Add(this._voiceCommentAvailable);

            this._date = new DevComponents.AdvTree.ColumnHeader();
            this._date.Name = DateName;
            this._date.Width.AutoSize = true;
            this._itemList.Columns.Add(this._date);

            this._serialNumber = new DevComponents.AdvTree.ColumnHeader();
            this._serialNumber.Name = SerialNumberName;
            this._serialNumber.Width.AutoSize = true;
            this._itemList.Columns.Add(this._serialNumber);

            // The only column not set to AutoSize.
            this._comment = new DevComponents.AdvTree.ColumnHeader();
            this._comment.Name = CommentName;
            this._itemList.Columns.Add(this._comment);

            CalculateColumnSizes();
        }
        #endregion
        #endregion
        
        /// <summary>
        /// Keeps _button1 in step with the selection after the base handler has run.
        /// </summary>
        protected override void _itemList_SelectionChanged(object sender, EventArgs e)
        {
            base._itemList_SelectionChanged(sender, e);
            _button1.Enabled = SelectedNodes.Count > 0;
        }

        /// <summary>
        /// Toggles the check state of the selected nodes only.
        /// </summary>
        private void _button1_Click(object sender, EventArgs e) {
            ToggleCheck(SelectedNodes);
        }

        /// <summary>
        /// Toggles the whole Nodes collection, whatever is selected.
        /// </summary>
        private void _button2_Click(object sender, EventArgs e) {
            ToggleCheck(_itemList.Nodes);
        }
        #region Overrides

        /// <summary>
        /// Empty override, so nothing happens for this list whenever the base class invokes it.
        /// </summary>
        protected override void ReActivateNodeSelection()
        {
        }

        /// <summary>
        /// The Tag must hold an IDatabaseIdxRow: any other type throws InvalidCastException, and a
        /// null Tag throws NullReferenceException when the serial number is read.
        /// </summary>
        protected override string GetDeviceName(Node aNode)
        {
            IDatabaseIdxRow rowIDatabaseIdxRow = (IDatabaseIdxRow)aNode.Tag;

            return rowIDatabaseIdxRow.DevSerialNumber;
        }
        #endregion
    }
}
