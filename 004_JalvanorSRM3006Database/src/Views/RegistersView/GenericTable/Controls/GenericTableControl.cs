/*
 * Fills a read-only grid from an IGenericTableData source. Show stores the source and builds the
 * grid through FillTable. LocalizeThis rebuilds the grid from that same stored source. Clear drops
 * the source and empties the grid. Each fill rebuilds the title labels, the columns and the rows
 * from scratch.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Controls
{
    /// <summary>
    /// Shows the rows of a generic table: a title line (table title, axis, extrapolation, up/down
    /// link configuration, overdriven notice) above a grid with one column per entry of the column
    /// order. A column shows when it is switched on or disabled; a disabled column is greyed. Each
    /// cell is the row's property of the column's name.
    /// </summary>
    public partial class GenericTableControl : UserControl
    {
        #region Members

        /// <summary>
        /// The table now shown. It is null before Show and after Clear, and LocalizeThis relies on
        /// that to skip the refill.
        /// </summary>
        private IGenericTableData _genericTableData;

        #endregion

        public GenericTableControl()
        {
            InitializeComponent();
        }

        #region Operations

        public void Clear()
        {
            // Dropping the source makes later LocalizeThis calls do nothing until Show is called
            // again.
            _genericTableData = null;

            _dataGridView.Rows.Clear();
            _dataGridView.Columns.Clear();
            _lblTableTitle.Text = string.Empty;
            _lblAxis.Text = string.Empty;
            _lblExtrapolation.Visible = false;
            _lblUpDownLinkConfig.Visible = false;
            _lblOverdriven.Visible = false;
        }

        /// <summary>
        /// FillTable reads aGenericTableData's members, so a null argument fails there.
        /// </summary>
        public void Show(IGenericTableData aGenericTableData)
        {
            _genericTableData = aGenericTableData;

            FillTable();
        }

        /// <summary>
        /// Reads the texts and rows of the shown table again, so new language texts and refreshed
        /// rows both appear.
        /// </summary>
        public void LocalizeThis()
        {
            if (_genericTableData != null)
            {
                FillTable();
            }
        }

        #endregion

        #region Private methods

        private void FillTable()
        {
            _lblTableTitle.Text = _genericTableData.TableTitle;
            _lblAxis.Text = _genericTableData.AxisDisplayText;
            _lblExtrapolation.Visible = _genericTableData.ExtrapolationVisible;
            // A hidden extrapolation label gets an empty text, so a stale text cannot reappear.
            _lblExtrapolation.Text = _genericTableData.ExtrapolationVisible ? _genericTableData.ExtrapolationText : string.Empty;
            _lblUpDownLinkConfig.Visible = _genericTableData.UpDownLinkConfigVisible;
            _lblUpDownLinkConfig.Text = _genericTableData.UpDownLinkConfigVisible ? _genericTableData.UpDownLinkConfigText : string.Empty;
            _lblOverdriven.Visible = _genericTableData.IsOverdriven;
            // The overdriven text is set even while the label is hidden, so it follows the current
            // language.
            _lblOverdriven.Text = LanguagePicker.Instance.GetValueForID("ID_GraphOverdriven");

            string[] columnOrder = _genericTableData.ColumnOrder;
            Dictionary<string, bool> columnsAttributes = _genericTableData.ColumnsAttributes;
            Dictionary<string, string> columnsHeaders = _genericTableData.ColumnsHeaders;

            _dataGridView.SuspendLayout();
            // Rows are cleared before columns, and both are rebuilt, so the columns always match
            // the current column order.
            _dataGridView.Rows.Clear();
            _dataGridView.Columns.Clear();

            var columnProperties = new PropertyInfo[columnOrder.Length];
            for (int i = 0; i < columnOrder.Length; i++)
            {
                string columnName = columnOrder[i];
                // A name that is not a property of IDisplayTableRow gives null here, and that
                // column's cells become empty strings below.
                columnProperties[i] = typeof(IDisplayTableRow).GetProperty(columnName);

                var column = new DataGridViewTextBoxColumn();
                column.Name = columnName;
                string header;
                // A column without a header entry falls back to its own name as header text.
                column.HeaderText = columnsHeaders.TryGetValue(columnName, out header) ? header : columnName;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                bool isOn;
                bool isDisabled = _genericTableData.IsColumnDisabled(columnName);
                // For example, a column marked off in ColumnsAttributes but disabled still shows,
                // greyed. A column absent from ColumnsAttributes and not disabled is hidden.
                column.Visible = (columnsAttributes.TryGetValue(columnName, out isOn) && isOn) || isDisabled;
                if (isDisabled)
                {
                    column.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                }
                _dataGridView.Columns.Add(column);
            }

            foreach (IDisplayTableRow row in _genericTableData.DisplayTable)
            {
                // The cell values follow columnOrder, so each value lands in the column built for
                // the same index above.
                var cells = new object[columnOrder.Length];
                for (int i = 0; i < columnOrder.Length; i++)
                {
                    cells[i] = columnProperties[i] != null ? columnProperties[i].GetValue(row, null) : string.Empty;
                }
                _dataGridView.Rows.Add(cells);
            }

            _dataGridView.ResumeLayout();
        }

        #endregion
    }
}
