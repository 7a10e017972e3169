/*
 * Shows one service table in two grids and passes each edit the user makes to the presenter.
 * ShowItem rebuilds both grids from the table and tags each values row with its entry. It sets
 * _isFilling while it writes, so the CellValueChanged handlers skip changes the code makes itself.
 * When the presenter refuses an edit, the handler shows the error text and writes the table's
 * value back into the cell under the same flag. Adding and deleting go through the presenter and
 * then redraw the whole table with ShowItem. The presenter must be set before the control loads,
 * because OnLoad calls it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// View of the selected service table: its names in the header grid and one row per service
    /// (name, frequency range, RBW) in the values grid. Every edited cell goes to the presenter; a
    /// refused value is shown and the cell gets the table's value back.
    /// </summary>
    [SmartPart]
    public partial class ServiceView : UserControl, IServiceView
    {
        /// <summary>
        /// Row indexes in the header grid. Column 0 holds the localized label and column 1 the
        /// editable name.
        /// </summary>
        private const int RowLongName = 0;
        private const int RowShortName = 1;

        private ServiceViewPresenter _presenter;
        private CategoryHelper<ServiceViewPresenter, IServiceView> _categoryHelper;
        /// <summary>
        /// Null when nothing is selected. Then both grids are disabled, and adding, deleting and
        /// edits do nothing.
        /// </summary>
        private IServiceTable _shownTable;

        /// <summary>
        /// set while the grids are filled, so their change events are not taken for the user's
        /// </summary>
        private bool _isFilling;

        public ServiceView()
        {
            InitializeComponent();
            // The two header rows must exist before LocalizeView and ShowItem write into them by
            // index. The flag keeps their creation away from the change handler.
            _isFilling = true;
            _headerGrid.Rows.Add();
            _headerGrid.Rows.Add();
            _isFilling = false;
            LocalizeView();
            // Starts with empty names and disabled grids until the presenter shows a table.
            ShowItem(null);
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view; the category buttons follow
        /// the grids from then on.
        /// </summary>
        [CreateNew]
        public ServiceViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
                _categoryHelper = new CategoryHelper<ServiceViewPresenter, IServiceView>(_presenter, _headerGrid, _valuesGrid, null);
                _categoryHelper.Register();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.OnViewReady();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The helper is created only in the presenter setter, so it can still be null when
            // visibility first changes.
            if (Visible && _categoryHelper != null)
            {
                _categoryHelper.VisibleChanged();
            }
        }

        #region IServiceView Members

        public void ShowItem(IServiceTable item)
        {
            _shownTable = item;
            _isFilling = true;
            // The flag is already set here, so clearing and refilling the rows raise no edits.
            _valuesGrid.Rows.Clear();
            _headerGrid.Rows[RowLongName].Cells[1].Value = item != null ? item.LongName : String.Empty;
            _headerGrid.Rows[RowShortName].Cells[1].Value = item != null ? item.ShortName : String.Empty;
            _headerGrid.Enabled = item != null;
            _valuesGrid.Enabled = item != null;
            if (item != null)
            {
                foreach (IServiceTableEntry entry in item.Services)
                {
                    int index = _valuesGrid.Rows.Add();
                    // The Tag links the row to its entry. Edits, deletion and the selection after
                    // an add find the entry through the Tag, not through the row index.
                    _valuesGrid.Rows[index].Tag = entry;
                    FillRow(_valuesGrid.Rows[index], entry);
                }
            }
            _isFilling = false;
        }

        public void EndEditMode()
        {
            _headerGrid.EndEdit();
            _valuesGrid.EndEdit();
        }

        public void SetStorageInformation(string storageInformation)
        {
            _lblStorageInformation.Text = storageInformation;
        }

        public void EditEntryPoint()
        {
            if (_valuesGrid.CurrentCell != null)
            {
                _valuesGrid.BeginEdit(true);
            }
        }

        public void AddNewEntryPoint()
        {
            if (_shownTable == null)
            {
                return;
            }
            // ShowItem creates new rows, so the new entry's row is found afterwards by comparing
            // each row's Tag reference with the returned entry.
            IServiceTableEntry entry = _presenter.AddNewServiceTableEntry();
            ShowItem(_shownTable);
            foreach (DataGridViewRow row in _valuesGrid.Rows)
            {
                row.Selected = row.Tag == entry;
            }
        }

        public void DeleteEntryPoint()
        {
            if (_shownTable == null)
            {
                return;
            }
            // All selected entries are collected first and removed one by one. The grid is redrawn
            // only once, after the last removal.
            List<IServiceTableEntry> entries = new List<IServiceTableEntry>();
            foreach (DataGridViewRow row in _valuesGrid.SelectedRows)
            {
                entries.Add(row.Tag as IServiceTableEntry);
            }
            foreach (IServiceTableEntry entry in entries)
            {
                _presenter.RemoveServiceTableEntry(entry);
            }
            ShowItem(_shownTable);
        }

        public void LocalizeView()
        {
            _headerGrid.Rows[RowLongName].Cells[0].Value = LanguagePicker.Instance.GetValueForID("ID_LongName");
            _headerGrid.Rows[RowShortName].Cells[0].Value = LanguagePicker.Instance.GetValueForID("ID_ShortName");
            _colServiceName.HeaderText = LanguagePicker.Instance.GetValueForID("ID_ColumnHeaderService");
            _colFrequencyLow.HeaderText = LanguagePicker.Instance.GetValueForID("ID_BottomPanelFrequencyMinText");
            _colFrequencyHigh.HeaderText = LanguagePicker.Instance.GetValueForID("ID_BottomPanelFrequencyMaxText");
            _colRbw.HeaderText = LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Rbw");
        }

        #endregion

        private void FillRow(DataGridViewRow row, IServiceTableEntry entry)
        {
            row.Cells[_colServiceName.Index].Value = entry.ServiceName;
            // Each value is shown with its own unit, in the text form that TryGetFrequency later
            // reads back.
            row.Cells[_colFrequencyLow.Index].Value = ShownEntryHelper.Instance.ShownFreqValueWithUnit(entry.FrequencyLow, entry.UnitFrequencyLow);
            row.Cells[_colFrequencyHigh.Index].Value = ShownEntryHelper.Instance.ShownFreqValueWithUnit(entry.FrequencyHigh, entry.UnitFrequencyHigh);
            row.Cells[_colRbw.Index].Value = ShownEntryHelper.Instance.ShownFreqValueWithUnit(entry.ServiceRBW, entry.UnitRBW);
        }

        private void _headerGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 1 holds names. Changes to the label column, and changes made while
            // filling, are ignored.
            if (_isFilling || _shownTable == null || e.ColumnIndex != 1)
            {
                return;
            }
            string value = Convert.ToString(_headerGrid.Rows[e.RowIndex].Cells[1].Value);
            string errorText;
            bool result;
            if (e.RowIndex == RowLongName)
            {
                DialogResult dr;
                result = _presenter.ChangeLongName(value, out errorText, out dr);
                // The long-name change also returns a dialog result. Anything but OK counts as a
                // refusal with empty error text, so the previous name is written back.
                if (dr != DialogResult.OK)
                {
                    // the user kept the linked items, so the name stays
                    result = false;
                    errorText = String.Empty;
                }
            }
            else
            {
                result = _presenter.ChangeShortName(value, out errorText);
            }
            if (!result)
            {
                ErrorMessageHelper.ShowError(errorText);
                _isFilling = true;
                // Writing the old value raises this handler again, so the flag is set around it.
                _headerGrid.Rows[e.RowIndex].Cells[1].Value = e.RowIndex == RowLongName ? _shownTable.LongName : _shownTable.ShortName;
                _isFilling = false;
            }
        }

        private void _valuesGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_isFilling || _shownTable == null || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = _valuesGrid.Rows[e.RowIndex];
            IServiceTableEntry entry = row.Tag as IServiceTableEntry;
            if (entry == null)
            {
                return;
            }
            // errorText starts as the generic invalid-value text. A cell that cannot be read
            // therefore shows that text, and each presenter call replaces it with its own.
            string errorText = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
            bool result = false;
            if (e.ColumnIndex == _colServiceName.Index)
            {
                result = _presenter.ChangeServiceNameForEntry(entry, _shownTable, Convert.ToString(row.Cells[e.ColumnIndex].Value), out errorText);
            }
            else if (e.ColumnIndex == _colFrequencyLow.Index || e.ColumnIndex == _colFrequencyHigh.Index)
            {
                double low, high;
                ICombinedSIUnit lowUnit, highUnit;
                // Both bounds are read even when only one cell changed, because the presenter
                // takes the whole range. If either cell cannot be read, the edit counts as refused
                // and the row is restored.
                if (TryGetFrequency(row.Cells[_colFrequencyLow.Index].Value, out low, out lowUnit)
                    && TryGetFrequency(row.Cells[_colFrequencyHigh.Index].Value, out high, out highUnit))
                {
                    result = _presenter.ChangeServicePointFrequencyRange(entry, _shownTable, low, lowUnit, high, highUnit, out errorText);
                }
            }
            else if (e.ColumnIndex == _colRbw.Index)
            {
                double rbw;
                ICombinedSIUnit rbwUnit;
                if (TryGetFrequency(row.Cells[_colRbw.Index].Value, out rbw, out rbwUnit))
                {
                    result = _presenter.PerformChangeRbwValueForEntry(entry, _shownTable, rbw, rbwUnit, false, out errorText);
                }
            }
            if (!result)
            {
                ErrorMessageHelper.ShowError(errorText);
                _isFilling = true;
                // FillRow rewrites all four cells from the entry, so a refused edit in any column
                // restores the whole row.
                FillRow(row, entry);
                _isFilling = false;
            }
        }

        /// <summary>
        /// a cell text such as "2.5 MHz"
        /// </summary>
        private static bool TryGetFrequency(object cellValue, out double value, out ICombinedSIUnit unit)
        {
            string[] content;
            // The out parameters are set to 0 and null first, so they have values even when the
            // cell text cannot be split.
            value = 0;
            unit = null;
            // This takes two steps: the cell content is split into parts, then the parts are read
            // as a number and a frequency unit. && skips the second step when the first fails.
            return ShownEntryHelper.Instance.TryShownCellContent(out content, cellValue)
                && ShownEntryHelper.Instance.TryShownFrequencyEntry(content, out value, out unit);
        }

        /// <summary>
        /// the selected service is marked in the service chart
        /// </summary>
        private void _valuesGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes made while filling, or before the presenter is set, are ignored.
            if (_isFilling || _presenter == null || _valuesGrid.CurrentRow == null)
            {
                return;
            }
            // The presenter gets the service name as it is shown in the cell of the current row.
            _presenter.SetColorTeeChartBar(Convert.ToString(_valuesGrid.CurrentRow.Cells[_colServiceName.Index].Value));
        }
    }
}
