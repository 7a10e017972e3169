/*
 * Declares the shared contract of the measurement list views. It covers clipboard-style edits on
 * the selection, adding measurements and screenshots, showing datasets and their info, and marking
 * failed ones. It also covers playbar and wait-form control and node-state queries. It extends
 * IManagedFocus, and IDatabaseView and IDeviceMemoryView build on it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using DevComponents.AdvTree;

namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseListBaseView:  Interfaces.IManagedFocus
    {
        #region Methods
        
        void AdjustColumn();

        /// <summary>
        /// The playbar has three enable switches: one for the whole bar, one for its stop button
        /// and one for its play button.
        /// </summary>
        void EnablePlaybar(bool p);
        void DeleteSelected();
        void CopySelected();
        void CutSelected();
        void PasteSelected();
        void AddMeasurement(IMeasurementNewAlritra measurement);


        void PrepareToDisplayMeasurements();

        void ShowDatasetInfo(IMeasurementNewAlritra measurement);
        /// <summary>
        /// A dataset is addressed by a sub measurement together with its parent measurement, and
        /// ShowSubMeasurementAsFailed takes the same pair.
        /// </summary>
        void ShowDataset(ISubMeasurementAlritra iSubMeasurement, IMeasurementNewAlritra iMeasurementNew);
        void CheckSelectedItems();

        /// <summary>
        /// Alle Measurements werden auf Checked gesetzt
        /// </summary>
        void CheckAllItems();
        void UpdateInfoPanel(IDatabaseBase database);
        void AddScreenshot(IMeasurementNewScreenshotAlritra screenshot);
        void EnablePlaybarStopButton(bool p);

        void EnablePlaybarPlayButton(bool p);
        void ShowSubMeasurementAsFailed(ISubMeasurementAlritra iSubMeasurement, IMeasurementNewAlritra iMeasurementNew);
        void ShowDeviceMemorySubMeasurementInfoAsFailed(IMeasurementNewAlritra iMeasurementNew);

        void ShowWaitForm(bool enable);

        void ReloadActiveNode();

        Form GetShellForm();
        void RefreshDeviceMemoryListView();
        void EndOfUpdate();
        #endregion Methods

        #region Properties
        /// <summary>
        /// Only this property returns nodes; the Has properties below report presence as booleans.
        /// </summary>
        IList<Node> VisibleCheckedNodes { get; }
        bool IsActive { get; }

        bool HasNodes { get; }

        bool HasSelectedNodes { get; }

        bool HasVisibleCheckedNodes { get; }

        bool HasVisibleCheckedDatasetNodes { get; }
        #endregion Properties
}
}
