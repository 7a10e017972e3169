/*
 * Extends the database list view with two device-memory operations: loading a selected node and
 * updating a sub node under its parent measurement.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar.SuperGrid;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DeviceMemoryView
{
    public interface IDeviceMemoryView : Interfaces.IDatabaseListBaseView
    {
        #region Methods

        /// <summary>
        /// Takes the measurement, the selected sub index and a flag saying whether info for that
        /// sub index is available.
        /// </summary>
        void LoadSelectedNode(IMeasurementNewAlritra aMeasurementNewAlritra, int aSubIndexSelected,
            bool aSubIndexInfoAvailable);

        void UpdateSubNode(IMeasurementNewAlritra aMeasurementNewAlritra,
            IMeasurementNewAlritra aSubMeasurementNewAlritra);
        #endregion Methods
    }
}
