/*
 * Adds database index operations to the list view: filling it from an index, loading one index row
 * and refreshing the list.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseView : Interfaces.IDatabaseListBaseView
    {
        void FillDatabaseView(IDatabaseIdx aDatabaseIdx);

        void LoadSelectedNode(IDatabaseIdxRow aDatabaseIdxRow);

        void RefreshDatabaseListView();
    }
}
