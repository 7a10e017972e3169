/*
 * Supplies a generic table with IDisplayTableRow rows, a column order, per-column flags and
 * headers keyed by string name, and captions with visibility flags; UpdateTable returns void, so
 * refreshed rows show only through DisplayTable.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces
{
    public interface IGenericTableData
    {
        IList<IDisplayTableRow> DisplayTable { get; }

        void UpdateTable();

        string[] ColumnOrder { get; }

        /// <summary>
        /// Columns are addressed by name strings, as in ColumnOrder and both dictionaries' keys.
        /// </summary>
        bool IsColumnDisabled(string aColumnName);
        Dictionary<string, bool> ColumnsAttributes { get; }
        Dictionary<string, string> ColumnsHeaders { get; }

        bool IsOverdriven { get; }

        string Axis { get; }
        string TableTitle { get; }
        string AxisDisplayText { get; }
        string ExtrapolationText { get; }
        bool ExtrapolationVisible { get; }
        string UpDownLinkConfigText { get; }
        bool UpDownLinkConfigVisible { get; }
    }
}
