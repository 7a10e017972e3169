/*
 * Declares table operations to clear, show or update generic table data, and to apply localization
 * again.
 */
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;

namespace Jalvanor.SRM3006.Database
{
    public interface IGenericTable
    {
        void ClearTable();

        void ShowTable(IGenericTableData aGenericTableData);

        void UpdateTable(IGenericTableData aGenericTableData);

        void LocalizeThis();
    }
}
