/*
 * Shows one measurement routine in two grids and hands every user edit to the presenter, which
 * decides whether the change is taken. ShowItem rebuilds the values grid from the routine and puts
 * each setup sequence entry in its row's Tag. The edit handlers, and the add, delete and move
 * actions, find the entry again through that Tag. The _isFilling flag is raised around every write
 * the code makes to the grids, so the CellValueChanged handlers skip those writes. A refused edit
 * shows the error text, and the row or name cell is written back from the routine under the same
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// View of the selected measurement routine: its name in the header grid and one row per
    /// setup sequence entry (setup, automatic next step, storing condition, measure time, number
    /// of runs, text) in the values grid. Every edited cell goes to the presenter; a refused value
    /// is shown and the row gets the routine's values back.
    /// </summary>
    [SmartPart]
    public partial class MeasurementView : UserControl, IMeasurementView
    {
        /// <summary>
        /// Index of the single header row: the constructor adds it, column 0 holds the label and
        /// column 1 the editable long name.
        /// </summary>
        private const int RowLongName = 0;

        private MeasurementViewPresenter _presenter;
        private CategoryHelper<MeasurementViewPresenter, IMeasurementView> _categoryHelper;
        /// <summary>
        /// Routine last passed to ShowItem, possibly null. LocalizeView and the add, delete and
        /// move actions show it again after a change, and the edit handlers do nothing while it is
        /// null.
        /// </summary>
        private IMeasurementRoutine _shownRoutine;

        /// <summary>
        /// set while the grids are filled, so their change events are not taken for the user's
        /// </summary>
        private bool _isFilling;

        public MeasurementView()
        {
            InitializeComponent();
            // The header row must exist before LocalizeView writes its label cell; it is added
            // under the flag so the change handler skips it.
            _isFilling = true;
            _headerGrid.Rows.Add();
            _isFilling = false;
            // _shownRoutine is still null here, so the ShowItem call inside LocalizeView leaves
            // the grids and buttons disabled until a routine is shown.
            LocalizeView();
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view; the category buttons follow
        /// the grids from then on.
        /// </summary>
        [CreateNew]
        public MeasurementViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
                _categoryHelper = new CategoryHelper<MeasurementViewPresenter, IMeasurementView>(_presenter, _headerGrid, _valuesGrid, null);
                _categoryHelper.Register();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The Presenter setter must have run before load, since _presenter is used here
            // without a check.
            _presenter.OnViewReady();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // _categoryHelper stays null until the Presenter setter has run, so visibility changes
            // before then are passed over.
            if (Visible && _categoryHelper != null)
            {
                _categoryHelper.VisibleChanged();
            }
        }

        #region IMeasurementView Members

        public void ShowItem(IMeasurementRoutine item)
        {
            _shownRoutine = item;
            // The flag is raised before any cell is written, so clearing and refilling the grids
            // causes no presenter calls.
            _isFilling = true;
            _valuesGrid.Rows.Clear();
            _headerGrid.Rows[RowLongName].Cells[1].Value = item != null ? item.LongName : String.Empty;
            _headerGrid.Enabled = item != null;
            _valuesGrid.Enabled = item != null;
            _btnUp.Enabled = item != null;
            _btnDown.Enabled = item != null;
            if (item != null)
            {
                // Each row's setup cell gets its own item list from this array; a null array
                // leaves only the entry's own name in the list.
                string[] setupNames = MeasurementViewHelper.GetAvailableSetupNames(item);
                foreach (ISetupSequenceEntry entry in item.SetupSequences)
                {
                    int index = _valuesGrid.Rows.Add();
                    DataGridViewRow row = _valuesGrid.Rows[index];
                    // Every handler, and SelectEntry, finds the entry through this Tag, so the
                    // rows must be rebuilt whenever the routine's entries change.
                    row.Tag = entry;
                    DataGridViewComboBoxCell setupCell = (DataGridViewComboBoxCell)row.Cells[_colSetup.Index];
                    if (setupNames != null)
                    {
                        setupCell.Items.AddRange(setupNames);
                    }
                    // A setup the library does not hold (any more) still shows its name.
                    if (entry.SetupName != null && !setupCell.Items.Contains(entry.SetupName))
                    {
                        setupCell.Items.Add(entry.SetupName);
                    }
                    // The items must be in place before FillRow sets the value, since a combo box
                    // cell whose value is not among its items raises a DataError when drawn.
                    FillRow(row, entry);
                }
            }
            _isFilling = false;
        }

        public void EndEditMode()
        {
            // Committing a cell still in edit raises CellValueChanged, so a pending value reaches
            // the presenter before the caller goes on.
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
                // BeginEdit(true) opens the current cell with its whole text selected.
                _valuesGrid.BeginEdit(true);
            }
        }

        public void AddNewEntryPoint()
        {
            if (_shownRoutine == null)
            {
                return;
            }
            // The presenter adds the entry to the routine; the grid is then rebuilt from the
            // routine, and the new row is found by its Tag.
            ISetupSequenceEntry entry = _presenter.AddNewSetupSequence();
            ShowItem(_shownRoutine);
            SelectEntry(entry);
        }

        public void DeleteEntryPoint()
        {
            if (_shownRoutine == null)
            {
                return;
            }
            // Entries are gathered from the Tags of the selected rows; with no row selected an
            // empty list is still passed on.
            List<object> entries = new List<object>();
            foreach (DataGridViewRow row in _valuesGrid.SelectedRows)
            {
                entries.Add(row.Tag);
            }
            _presenter.RemoveSetupSequence(entries);
            ShowItem(_shownRoutine);
        }

        public void LocalizeView()
        {
            // Column 1 of this row is the one _headerGrid_CellValueChanged watches.
            _headerGrid.Rows[RowLongName].Cells[0].Value = LanguagePicker.Instance.GetValueForID("ID_LongName");
            _colSetup.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementSetup");
            _colAutoNextStep.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementAutoNextStep");
            _colStoringCondition.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementStoringCondition");
            _colMeasureTime.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementTime");
            _colNumberOfRuns.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementNumberOfRuns");
            _colText.HeaderText = LanguagePicker.Instance.GetValueForID("ID_MeasurementText");
            _btnUp.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonUp");
            _btnDown.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonDown");
            // The choices are texts of the language, so the rows are shown again with the new ones.
            _colAutoNextStep.Items.Clear();
            _colAutoNextStep.Items.AddRange(MeasurementViewHelper.GetAvailableAutoNextStepStrings().ToArray());
            _colStoringCondition.Items.Clear();
            _colStoringCondition.Items.AddRange(MeasurementViewHelper.GetAvailableStoringConditionStrings().ToArray());
            ShowItem(_shownRoutine);
        }

        #endregion

        /// <summary>
        /// Writes every column of the row from the entry, turning enum and number values into the
        /// strings the cells show. Callers raise _isFilling around it, so these writes are not
        /// taken as edits.
        /// </summary>
        private void FillRow(DataGridViewRow row, ISetupSequenceEntry entry)
        {
            row.Cells[_colSetup.Index].Value = entry.SetupName;
            row.Cells[_colAutoNextStep.Index].Value = MeasurementViewHelper.GetAutoNextStepString(entry.AutoNextStep);
            row.Cells[_colStoringCondition.Index].Value = MeasurementViewHelper.GetStoringConditionString(entry.StoringCondition);
            row.Cells[_colMeasureTime.Index].Value = MeasurementViewHelper.ConvertMeasureTimeToMaskedString(entry.MeasureTime);
            // ChangeStoringCondition reads this text back with Int64.TryParse.
            row.Cells[_colNumberOfRuns.Index].Value = entry.NumberOfRuns.ToString();
            row.Cells[_colText.Index].Value = entry.Text;
        }

        /// <summary>
        /// Selects only the row whose Tag is the same object as entry and makes its setup cell
        /// current; if no row matches, every row ends up deselected.
        /// </summary>
        private void SelectEntry(ISetupSequenceEntry entry)
        {
            foreach (DataGridViewRow row in _valuesGrid.Rows)
            {
                row.Selected = row.Tag == entry;
                if (row.Selected)
                {
                    _valuesGrid.CurrentCell = row.Cells[_colSetup.Index];
                }
            }
        }

        private void _headerGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the value column reaches the presenter; the label column and writes made under
            // _isFilling are skipped.
            if (_isFilling || _shownRoutine == null || e.ColumnIndex != 1)
            {
                return;
            }
            string errorText;
            DialogResult dr;
            bool result = _presenter.ChangeLongName(Convert.ToString(_headerGrid.Rows[e.RowIndex].Cells[1].Value), out errorText, out dr);
            // Any dialog result other than OK counts as a refusal with an empty error text, so the
            // old name is restored below.
            if (dr != DialogResult.OK)
            {
                // the user kept the linked items, so the name stays
                result = false;
                errorText = String.Empty;
            }
            if (!result)
            {
                ErrorMessageHelper.ShowError(errorText);
                _isFilling = true;
                // The old name is written back under the flag, so this handler does not run again
                // for the restore.
                _headerGrid.Rows[e.RowIndex].Cells[1].Value = _shownRoutine.LongName;
                _isFilling = false;
            }
        }

        /// <summary>
        /// A choice in a combo box cell counts at once, not only when the cell is left.
        /// </summary>
        private void _valuesGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_valuesGrid.IsCurrentCellDirty && _valuesGrid.CurrentCell is DataGridViewComboBoxCell)
            {
                // CommitEdit raises CellValueChanged right away, so _valuesGrid_CellValueChanged
                // sees the chosen item.
                _valuesGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void _valuesGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 for the column header, and rows without an entry Tag are left
            // alone.
            if (_isFilling || _shownRoutine == null || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = _valuesGrid.Rows[e.RowIndex];
            ISetupSequenceEntry entry = row.Tag as ISetupSequenceEntry;
            if (entry == null)
            {
                return;
            }
            string value = Convert.ToString(row.Cells[e.ColumnIndex].Value);
            // errorText keeps this general text only when ChangeStoringCondition fails while
            // parsing, because every presenter call overwrites it through its out parameter.
            string errorText = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
            bool result = false;
            if (e.ColumnIndex == _colSetup.Index)
            {
                result = _presenter.ChangeSetupName(value, entry, out errorText);
            }
            else if (e.ColumnIndex == _colAutoNextStep.Index)
            {
                result = _presenter.ChangeAutoNextStep(MeasurementViewHelper.GetAutoNextStepOutOfString(value), entry, out errorText);
            }
            else if (e.ColumnIndex == _colText.Index)
            {
                result = _presenter.ChangeInfoText(value, entry, out errorText);
            }
            else
            {
                // Every other column, which includes storing condition, measure time and number of
                // runs, goes here; all three cells of the row are read together.
                result = ChangeStoringCondition(row, entry, ref errorText);
            }
            if (!result)
            {
                ErrorMessageHelper.ShowError(errorText);
                _isFilling = true;
                // A refused value is replaced by the entry's current values in every column of the
                // row.
                FillRow(row, entry);
                _isFilling = false;
            }
        }

        /// <summary>
        /// Storing condition, measure time and number of runs change together. Storing by the user
        /// while the step goes on by itself is refused; the user may then force it, which switches
        /// the automatic step off.
        /// </summary>
        private bool ChangeStoringCondition(DataGridViewRow row, ISetupSequenceEntry entry, ref string errorText)
        {
            long measureTime;
            long numberOfRuns;
            // Both text cells must parse before the presenter is asked. For example, a number of
            // runs of "abc" fails TryParse, and false returns with the invalid value text still in
            // errorText.
            if (!MeasurementViewHelper.ConvertMaskedStringToMeasureTime(Convert.ToString(row.Cells[_colMeasureTime.Index].Value), out measureTime)
                || !Int64.TryParse(Convert.ToString(row.Cells[_colNumberOfRuns.Index].Value), out numberOfRuns))
            {
                return false;
            }
            StoringConditions condition = MeasurementViewHelper.GetStoringConditionOutOfString(Convert.ToString(row.Cells[_colStoringCondition.Index].Value));
            if (_presenter.ChangeStoringCondition(condition, entry, measureTime, numberOfRuns, out errorText))
            {
                return true;
            }
            // Only a user defined condition refused while the automatic next step is on leads to
            // the question; any other refusal keeps the presenter's error text for the caller.
            if (condition != StoringConditions.UserDefined || entry.AutoNextStep != AutoNextSteps.On)
            {
                return false;
            }
            MessageBoxView question = new MessageBoxView(errorText + Environment.NewLine + LanguagePicker.Instance.GetValueForID("ID_MeasurementForceStoringCondition"),
                LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The text has already been shown in the question, so a No answer returns false with
            // an empty message.
            errorText = String.Empty;
            if (question.ShowDialog() != DialogResult.Yes)
            {
                return false;
            }
            // errorText is set again here, and the caller shows it if the forced change also
            // fails.
            return _presenter.ForceStoringConditionChange(condition, entry, measureTime, numberOfRuns, out errorText);
        }

        private void _btnUp_Click(object sender, EventArgs e)
        {
            MoveCurrentEntry(true);
        }

        private void _btnDown_Click(object sender, EventArgs e)
        {
            MoveCurrentEntry(false);
        }

        private void MoveCurrentEntry(bool up)
        {
            // Nothing is moved without a routine or a current row.
            if (_shownRoutine == null || _valuesGrid.CurrentRow == null)
            {
                return;
            }
            // The entry is read before ShowItem replaces all rows; SelectEntry then finds its new
            // row by the same object.
            ISetupSequenceEntry entry = _valuesGrid.CurrentRow.Tag as ISetupSequenceEntry;
            if (up)
            {
                _presenter.MoveEntryUp(entry);
            }
            else
            {
                _presenter.MoveEntryDown(entry);
            }
            ShowItem(_shownRoutine);
            SelectEntry(entry);
        }
    }
}
