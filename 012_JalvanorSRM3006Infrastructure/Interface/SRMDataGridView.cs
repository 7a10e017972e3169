using System.Windows.Forms;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// The program's data grid.
    /// </summary>
    public class SRMDataGridView : DataGridView
    {
    }
}
