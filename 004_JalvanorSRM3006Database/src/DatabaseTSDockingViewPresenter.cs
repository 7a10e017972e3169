using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Jalvanor.SRM3006.Database.Views.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Fills the panels of the database area: the device memory and database lists, the general
    /// info, the registers, and the view options, evaluation and info panels. It tracks which panel
    /// last had focus for copying and focus restore, tells the main view whether a panel that can
    /// copy to the clipboard is active, and loads, saves and resets the docking layout.
    /// </summary>
    public class DatabaseTSDockingViewPresenter : Presenter<IDatabaseTSDockingView>
    {
        #region Fields

        private const string LayoutFileName = "DatabaseLayout.xml";

        private SRMInterchange.IProvideCopyToClipboardData _lastEnteredProvideCopyToClipboardControl;

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows every panel in its workspace of the docking manager.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();

            ShowViewInWorkspace<DeviceMemoryView>("ViewDeviceMemory", "DeviceMemoryWorkspace");
            ShowViewInWorkspace<DatabaseView>("ViewDatabase", "DatabaseWorkspace");
            ShowViewInWorkspace<GeneralInfoView>("ViewGeneralInfo", "GeneralInfoMainWorkspace");
            ShowViewInWorkspace<RegistersView>("ViewRegistersView", "RegistersWorkspace");
            ShowViewInWorkspace<DatabaseViewOptionsGeneric>("ViewOptionsGeneric", "DataViewOptionsMainWorkspace");
            ShowViewInWorkspace<DatabaseEvaluationViewGeneric>("ViewEvaluationGeneric", "DataEvaluationMainWorkspace");
            ShowViewInWorkspace<DatabaseInfoView>("ViewInfo", "DataInfoMainWorkspace");
        }

        /// <summary>
        /// Clears view of displaying data
        /// </summary>
        [EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
        public void OnClearDatabaseCenterView(object sender, EventArgs e)
        {
            // Nothing is shown any more, so no panel has data to copy.
            WorkItem.EventTopics["ViewSelectionChanged"].Fire(this, new EventArgs<bool[]>(
                new[] { false }), WorkItem, PublicationScope.Global);
        }

        /// <summary>
        /// Restores the focus of the panel that had it last.
        /// </summary>
        [EventSubscription("ManagedStateNotification", ThreadOption.UserInterface)]
        public void OnManagedStateNotification(object sender, EventArgs<ManagedStateNotification> e)
        {
            IManagedFocus lastActiveView = WorkItem.Services.Get<IObjectModelService>().LastActiveView;
            if (e.Data == ManagedStateNotification.Restore && lastActiveView != null)
            {
                lastActiveView.SetFocus(true);
            }
        }

        /// <summary>
        /// Copies the data of the copyable panel that was entered last.
        /// </summary>
        [EventSubscription("OnCopyToClipboard", ThreadOption.UserInterface)]
        public void OnCopyToClipboard(object sender, EventArgs e)
        {
            SRMInterchange.CopyToClipboardManager.CopyDataToClipboard(_lastEnteredProvideCopyToClipboardControl);
        }

        /// <summary>
        /// Loads the layout when the area opens. The docking manager is visible while the layout
        /// loads and hidden again until the area is selected.
        /// </summary>
        [EventSubscription("OnLoadLayout", ThreadOption.UserInterface)]
        public void OnLoadLayout(object sender, EventArgs e)
        {
            View.Workspace.SetVisibility(true);
            View.Workspace.LoadLayout(LayoutFileName);
            View.Workspace.SetVisibility(false);
        }

        /// <summary>
        /// Saves the layout when the application closes, after the detail views are closed, so the
        /// saved layout holds the panels only.
        /// </summary>
        [EventSubscription("OnClosingApplication", ThreadOption.UserInterface)]
        public void OnSaveLayout(object sender, EventArgs e)
        {
            View.Workspace.SetVisibility(true);

            ReadOnlyCollection<object> detailViews = WorkItem.Workspaces["MainDatabaseDetailWorkspace"].SmartParts;
            foreach (object detailView in detailViews)
            {
                WorkItem.Workspaces["MainDatabaseDetailWorkspace"].Close(detailView);
            }

            View.Workspace.SaveLayout(LayoutFileName);
        }

        /// <summary>
        /// Restores the default layout.
        /// </summary>
        [EventSubscription("OnResetLayoutDatabase", ThreadOption.UserInterface)]
        public void OnResetLayout(object sender, EventArgs e)
        {
            View.Workspace.LoadDefaultLayout(LayoutFileName);
        }

        #endregion

        #region Non-Public Methods

        /// <summary>
        /// Creates the panel under its id on the first call and shows it in the workspace; entering
        /// the panel makes it the active one.
        /// </summary>
        protected virtual TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            TView view = WorkItem.SmartParts.Get<TView>(viewId);
            if (view == null)
            {
                view = WorkItem.SmartParts.AddNew<TView>(viewId);
                ((Control)(object)view).Enter += OnViewEnter;
            }

            WorkItem.Workspaces[workspaceName].Show(view);
            return view;
        }

        /// <summary>
        /// A panel that can copy to the clipboard becomes the copy target. The lists manage their
        /// own selection state; any other panel tells the main view whether copying is possible and
        /// becomes the last active view.
        /// </summary>
        private void OnViewEnter(object sender, EventArgs e)
        {
            bool provideCopy = sender is SRMInterchange.IProvideCopyToClipboardData;
            if (provideCopy)
            {
                _lastEnteredProvideCopyToClipboardControl = (SRMInterchange.IProvideCopyToClipboardData)sender;
            }

            if (sender is IDatabaseListBaseView)
            {
                return;
            }

            WorkItem.EventTopics["ViewSelectionChanged"].Fire(this, new EventArgs<bool[]>(
                new[] { provideCopy }), WorkItem, PublicationScope.Global);

            WorkItem.Services.Get<IObjectModelService>().LastActiveView = (IManagedFocus)sender;
        }

        #endregion
    }
}
