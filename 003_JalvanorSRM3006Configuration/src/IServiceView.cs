using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the service table view
    /// </summary>
    public interface IServiceView
    {
        /// <summary>
        /// shows the service table; null clears the view
        /// </summary>
        void ShowItem(IServiceTable item);

        /// <summary>
        /// ends a cell edit in progress
        /// </summary>
        void EndEditMode();

        /// <summary>
        /// shows where the shown table is stored
        /// </summary>
        void SetStorageInformation(string storageInformation);

        void EditEntryPoint();

        void AddNewEntryPoint();

        void DeleteEntryPoint();

        void LocalizeView();
    }
}
