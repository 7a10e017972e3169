using DevComponents.DotNetBar.Controls;

namespace Jalvanor.SRM3006.Configuration.GridHelper
{
    /// <summary>
    /// helpmethodes for the grids of the category views
    /// </summary>
    public static class TableGridHelper
    {
        /// <summary>
        /// A grid is active while it or its cell editor has the focus; no grid is never active.
        /// </summary>
        public static bool IsTableActive(DataGridViewX table)
        {
            return table != null && table.ContainsFocus;
        }
    }
}
