using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// view interface of the measurement routine view
    /// </summary>
    public interface IMeasurementView
    {
        /// <summary>
        /// shows the measurement routine; null clears the view
        /// </summary>
        void ShowItem(IMeasurementRoutine item);

        /// <summary>
        /// ends a cell edit in progress
        /// </summary>
        void EndEditMode();

        /// <summary>
        /// shows where the shown routine is stored
        /// </summary>
        void SetStorageInformation(string storageInformation);

        void EditEntryPoint();

        void AddNewEntryPoint();

        void DeleteEntryPoint();

        void LocalizeView();
    }
}
