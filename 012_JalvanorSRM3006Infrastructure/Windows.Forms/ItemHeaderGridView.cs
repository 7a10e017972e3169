using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace Jalvanor.Windows.Forms.Controls
{
    /// <summary>
    /// A grid that fills the control; derived grids set it up and add their columns in
    /// CreateColumns, which the constructor calls.
    /// </summary>
    public class ItemHeaderGridView : UserControl
    {
        protected DataGridViewX dataGridView1;

        public ItemHeaderGridView()
        {
            dataGridView1 = new DataGridViewX();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            CreateColumns();
        }

        /// <summary>
        /// Adds the grid's columns; this grid has none of its own.
        /// </summary>
        protected virtual void CreateColumns()
        {
        }
    }
}
