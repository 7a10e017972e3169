using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.Windows.Forms.Controls;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Klasse, in die alle zu konfigurierenden Items mit ihren aktuellen Werten angezeigt werden
    /// </summary>
    public partial class ItemTableGridView : ItemHeaderGridView
    {
        public ItemTableGridView()
        {
            // Selected cells keep the normal control text colour, so text stays readable under the
            // enhanced selection painting.
            dataGridView1.PaintEnhancedSelection = true;          // Eigenschaft siehe MSDN 
            dataGridView1.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridView1.RowsDefaultCellStyle; // sonst tauchen manchmal "blaue Streifen" auf
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridView1.HighlightSelectedColumnHeaders = false;
            dataGridView1.MultiSelect = true;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
        }

        #region Columns
        /// <summary>
        /// This grid adds no columns of its own; the override replaces the base column setup with
        /// nothing.
        /// </summary>
        protected override void CreateColumns()
        {
        }
        #endregion Columns
    }
}
