using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Shows the general information, device memory and registers panels, tracks which panel last
    /// had focus for copying and focus restore, and loads, saves and resets the docking layout.
    /// </summary>
    public class DatabaseToolsDockingViewPresenter : Presenter<IDatabaseToolsDockingView>
    {
        #region Fields

        private const string LayoutFileName = "DatabaseLayout.xml";

        private SRMInterchange.IProvideCopyToClipboardData _lastEnteredProvideCopyToClipboardControl;

        private DeviceMemoryView _deviceMemoryView;
        #endregion
        #region Public Methods

        /// <summary>
        /// Raises the <see cref="E:ViewReady"/> event.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();

            ShowViewInWorkspace<GeneralInfoView>("ViewGeneralInfo", "GeneralInfoMainWorkspace");
            _deviceMemoryView = ShowViewInWorkspace<DeviceMemoryView>("ViewDeviceMemory", "DeviceMemoryWorkspace");

            // The registers workspace may be absent from this work item, so the registers panel is
            // shown only when it exists.
            if (WorkItem.Workspaces["RegistersWorkspace"] == null) return;
            ShowViewInWorkspace<RegistersView>("ViewRegistersView", "RegistersWorkspace");
        }


        #endregion

        #region Non-Public Methods

        protected virtual TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            TView view = WorkItem.SmartParts.Get<TView>(viewId);
            // The Enter handler is attached only when the view is first created, so showing the
            // same view again never subscribes twice.
            if (view == null)
            {
                view = WorkItem.SmartParts.AddNew<TView>(viewId);
                if (view is UserControl)
                    ((UserControl)(object)view).Enter += DatabaseToolsDockingViewPresenter_GotFocus;
            }

            IWorkspace workspace = WorkItem.Workspaces[workspaceName];
            workspace.Show(view);
            return view;
        }

        /// <summary>
        /// Clears view of displaying data
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
        public void OnClearDatabaseCenterView(object sender, EventArgs e)
        {
            // Firing false tells subscribers that no copyable panel is selected.
            WorkItem.EventTopics["ViewSelectionChanged"].Fire(this, new EventArgs<bool[]>(
                new[] { false }), WorkItem, PublicationScope.Global);
        }

        /// <summary>
        /// Handles the GotFocus event of the DatabaseToolsDockingViewPresenter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DatabaseToolsDockingViewPresenter_GotFocus(object sender, EventArgs e)
        {
            // Only panels that provide copy data replace the copy target, so focusing another
            // panel keeps the last copyable panel as the target for OnCopyToClipboard.
            bool provideCopy = sender is SRMInterchange.IProvideCopyToClipboardData;
            if (provideCopy)
                _lastEnteredProvideCopyToClipboardControl = (SRMInterchange.IProvideCopyToClipboardData)sender;

            // List views update the copy target but neither fire ViewSelectionChanged nor become
            // the last active view.
            if (sender is IDatabaseListBaseView)
                return;

            WorkItem.EventTopics["ViewSelectionChanged"].Fire(this, new EventArgs<bool[]>(
                new[] { provideCopy }), WorkItem, PublicationScope.Global);

            // The cast throws if a focused panel does not implement IManagedFocus, so every panel
            // shown through ShowViewInWorkspace that is not a list view must implement it.
            WorkItem.Services.Get<IObjectModelService>().LastActiveView = (IManagedFocus)sender;
        }

        /// <summary>
        /// Handles managed state
        /// </summary>
        [EventSubscription("ManagedStateNotification", ThreadOption.UserInterface)]
        public void OnManagedStateNotification(object sender, EventArgs<ManagedStateNotification> e)
        {
            ManagedStateNotification notification = e.Data;
            // The cast to UserControl happens before the switch, so it throws for a last active
            // view that is not a UserControl; a null last active view passes the cast and is
            // skipped by the type test below.
            UserControl control = (UserControl)(object)WorkItem.Services.Get<IObjectModelService>().LastActiveView;
            switch (notification)
            {
                case ManagedStateNotification.Restore:
                    if (control is IManagedFocus)
                        ((IManagedFocus)control).SetFocus(true);
                    break;
            }
        }

        /// <summary>
        /// Called when [copy to clipboard].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [EventSubscription("OnCopyToClipboard", ThreadOption.UserInterface)]
        public void OnCopyToClipboard(object sender, EventArgs e)
        {
            // The target is null until a copyable panel has been entered.
            SRMInterchange.CopyToClipboardManager.CopyDataToClipboard(_lastEnteredProvideCopyToClipboardControl);
        }

        /// <summary>
        /// Called when [close view].
        /// </summary>
        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Loads layout on application opening.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [EventSubscription("OnLoadLayout", ThreadOption.UserInterface)]
        public void OnLoadLayout(object sender, EventArgs e)
        {
            // The workspace is made visible only while the layout loads and is hidden again
            // afterwards.
            View.Workspace.SetVisibility(true);
            View.Workspace.LoadLayout(LayoutFileName);
            View.Workspace.SetVisibility(false);
        }

        /// <summary>
        /// Saves layout on application closing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [EventSubscription("OnClosingApplication", ThreadOption.UserInterface)]
        public void OnSaveLayout(object sender, EventArgs e)
        {
            View.Workspace.SetVisibility(true);

            // The detail views are closed before saving, so the saved layout does not include
            // them. Close runs while the collection is being enumerated, so this depends on
            // SmartParts returning a collection that closing does not change.
            ReadOnlyCollection<object> collection = WorkItem.Workspaces[
                "MainDatabaseDetailWorkspace"].SmartParts;

            foreach (object o in collection)
            {
                WorkItem.Workspaces["MainDatabaseDetailWorkspace"].Close(o);
            }


            // The workspace is left visible after saving, unlike OnLoadLayout, which hides it
            // again.
            View.Workspace.SaveLayout(LayoutFileName);
        }

        /// <summary>
        /// Restores the default layout.
        /// </summary>
        [EventSubscription("OnResetLayoutDatabase", ThreadOption.UserInterface)]
        public void OnResetLayout(object sender, EventArgs e)
        {
            // Reset uses the same file name as load and save.
            View.Workspace.LoadDefaultLayout(LayoutFileName);
        }

        #endregion
    }

    /// <summary>
    /// Database Tools docking View interface
    /// </summary>
    public interface IDatabaseToolsDockingView
    {
        /// <summary>
        /// Gets the workspace.
        /// </summary>
        /// <value>The workspace.</value>
        DatabaseToolsDockingManager Workspace { get; }
    }
}
