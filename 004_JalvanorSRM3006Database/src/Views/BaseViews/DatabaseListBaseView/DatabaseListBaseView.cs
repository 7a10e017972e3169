/*
 * A tree-based list view for database measurements that hands its actions to the presenter stored
 * in _presenter and keeps the presenter informed of selection, check and focus changes. When the
 * active node changes, the view saves the current dataset through ObjectModelService, records
 * itself as LastActiveView, and resets the play and pause buttons for the new node. Event broker
 * subscriptions re-localize the texts and suspend or resume tree painting on the UI thread. Many
 * public methods are empty virtuals that derived views fill in. _presenter must be set before
 * load, because the handlers use it without a null check.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DevComponents.AdvTree;

using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;

using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.PM.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls;

namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView
{
    [SmartPart]
    public partial class DatabaseListBaseView : DatabaseListBaseControl, IDatabaseListBaseView, IManagedFocus
    {
        #region Fields

        /// <summary>
        /// Holds the wait form while one is shown. Null means no wait form is open, and
        /// ShowWaitForm relies on this to avoid opening a second one.
        /// </summary>
        private WaitFormHelper _waitFormHelper = null;
        /// <summary>
        /// Protected so derived views can use the presenter. It is not assigned in this class, so
        /// it must be set before the click, selection and focus handlers run.
        /// </summary>
        protected DatabaseListBaseViewPresenter _presenter;

        #endregion

        #region Constructor and some Overrides

        public DatabaseListBaseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base runs first, then the tooltips, labels and menu texts are set from
        /// LanguagePicker by resource id. The device filter label gets a trailing colon and space
        /// after its text.
        /// </summary>
        protected override void LocalizeThis()
        {
            base.LocalizeThis();
            _button2.Tooltip = LanguagePicker.Instance.GetValueForID("ID_PauseCommentTooltip");
            _button1.Tooltip = LanguagePicker.Instance.GetValueForID("ID_PlayCommentTooltip");
            labelDeviceFilter.Text = LanguagePicker.Instance.GetValueForID("ID_DeviceFilter") + ": ";
            labelDeviceFilter.Tooltip = LanguagePicker.Instance.GetValueForID("ID_DeviceFilterTooltip");
            comboBoxDeviceFilter.Tooltip = LanguagePicker.Instance.GetValueForID("ID_DeviceFilterTooltip");

            _deleteItemToolStripMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_ContextRemoveItem");
            cutToolStripMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_Cut");
            pasteToolStripMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_Paste");
            copyToolStripMenuItem.Text = LanguagePicker.Instance.GetValueForID("ID_Copy");
        }

        /// <summary>
        /// The presenter is told the view is ready before the base load runs. With no presenter
        /// set, neither call happens, so the base OnLoad and its Load event are skipped.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.OnViewReady();
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Called by the event broker on the UI thread. Any exception during re-localization is
        /// caught and dropped, so the texts stay as far as they had been set.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageChanged(object sender, EventArgs e)
        {
            try
            {
                LocalizeThis();
            }
            catch (Exception)
            {
            }


        }

        #endregion

        #region Events

        /// <summary>
        /// Playback is started through the presenter. Unlike the pause handler, this one leaves the
        /// button states unchanged.
        /// </summary>
        private void _button1_Click(object sender, EventArgs e)
        {
            _presenter.PlayFile(this);
        }

        /// <summary>
        /// Disables pause and re-enables play before asking the presenter to stop, which puts the
        /// buttons back into the playable state.
        /// </summary>
        private void _button2_Click(object sender, EventArgs e)
        {
            _button2.Enabled = false;
            _button1.Enabled = true;
            _presenter.StopPlay(this);
        }

        /// <summary>
        /// Continues only when the base accepts the change. The presenter's OnSelectionChanged is
        /// called here only when the selection was cleared. The method returns true only when a
        /// node is active, so a cleared selection returns false even though the dataset was saved
        /// and the play bar was reset.
        /// </summary>
        protected override bool OnActiveNodeChanged()
        {
            if (!base.OnActiveNodeChanged())
                return false;

            _presenter.ObjectModelService.saveDatasetCurrent(true);

            _presenter.ObjectModelService.LastActiveView = this;

            if (ActiveNode == null)
                _presenter.OnSelectionChanged();

            ControlPlayBar(ActiveNode);
            return ActiveNode != null;
        }

        /// <summary>
        /// The play bar is reset first, then the full selection logic runs again. That logic calls
        /// ControlPlayBar a second time and saves the current dataset again.
        /// </summary>
        public void ReloadActiveNode()
        {
            ControlPlayBar(ActiveNode);
            OnActiveNodeChanged();
        }

        /// <summary>
        /// The presenter is notified after the base has handled the check change.
        /// </summary>
        protected override void OnCheckedChanged()
        {
            base.OnCheckedChanged();
            _presenter.OnCheckedChanged();
        }

        /// <summary>
        /// Layout is suspended here and resumed in AfterExpand, so the two handlers must stay
        /// paired. Sub nodes are read through the presenter only for tagged nodes. A Tag that is
        /// not an IMeasurementNewAlritra is passed on as null.
        /// </summary>
        private void _itemList_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            _itemList.SuspendLayout();

            // Case: SubNode is fitting to the measurement node            
            if (e.Node.Tag != null)
                _presenter.ReadDeviceIdxInfoSubNodes(e.Node.Tag as IMeasurementNewAlritra);
        }

        /// <summary>
        /// Column widths are recalculated once the children exist, then layout resumes to balance
        /// the suspension made in BeforeExpand.
        /// </summary>
        private void _itemList_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            CalculateColumnSizes();
            _itemList.ResumeLayout();
        }

        #endregion

        #region Filling and FrontEnd methods

        /// <summary>
        /// True suspends layout and painting. False turns painting back on first and then resumes
        /// layout with a pending layout performed, so the tree is drawn once in its final state.
        /// Senders are expected to send true and then false as a pair.
        /// </summary>
        [EventSubscription("SuspendPaintInDatabaseListView", ThreadOption.UserInterface)]
        public void SuspendPaintInDatabaseListView(object sender, EventArgs<bool> e)
        {
            // Turn off painting while the tree goes crazy
            if (e.Data)
            {
                _itemList.SuspendLayout();
                _itemList.SuspendPaint = e.Data;
            }
            // Paint the Listview on 'finish status'
            else
            {
                _itemList.SuspendPaint = e.Data;
                _itemList.ResumeLayout(true);
            }
        }

        #endregion

        #region General Public Methods & Functions

        public virtual void AddMeasurement(IMeasurementNewAlritra measurement)
        {
            //Internal function in derived view
        }

        public virtual void AddScreenshot(IMeasurementNewScreenshotAlritra measurement)
        {
            //Internal function in derived view
        }

        public virtual void ShowDatasetInfo(IMeasurementNewAlritra measurement)
        {
            //Internal function in derived view
        }

        public virtual void ShowDataset(ISubMeasurementAlritra subMeasurement, IMeasurementNewAlritra measurement)
        {
            //Internal function in derived view
        }

        /// <summary>
        /// Both check methods flip the check state through the base ToggleCheck, one for the
        /// selected nodes and one for every root node.
        /// </summary>
        public virtual void CheckSelectedItems()
        {
            ToggleCheck(SelectedNodes);
        }

        public virtual void CheckAllItems()
        {
            ToggleCheck(_itemList.Nodes);
        }

        public virtual void UpdateInfoPanel(IDatabaseBase database)
        {
        }

        /// <summary>
        /// By default this only ends the pending update through the base EndOfUpdate. Derived views
        /// may override it to do more.
        /// </summary>
        public virtual void AdjustColumn()
        {
            EndOfUpdate();
        }

        #endregion

        #region Delete, Copy, Cut, Paste

        /// <summary>
        /// Nodes tagged with a measurement are removed from the project database, not directly from
        /// the tree. Other nodes are collected first and removed after the loop, so the selection
        /// is not changed while it is being enumerated. Checked-node visibility is then rechecked.
        /// </summary>
        public void DeleteSelected()
        {
            IMeasurementNewAlritra iMeasurement;
            NodeCollection foreignItems = new NodeCollection();

            foreach (Node node in _itemList.SelectedNodes)
            {
                iMeasurement = node.Tag as IMeasurementNewAlritra;

                if (iMeasurement != null)
                    _presenter.ProjectManagerService.Database.Measurements.RemoveAlritra(iMeasurement);
                else
                    foreignItems.Add(node);
            }

            foreach (Node node in foreignItems)
                _itemList.Nodes.Remove(node);

            CheckForVisibleCheckedNodes();
        }

        public void CopySelected()
        {
            MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
            messageBoxView.ShowDialog();
        }

        public void CutSelected()
        {
            MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
            messageBoxView.ShowDialog();
        }

        public void PasteSelected()
        {
            MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
            messageBoxView.ShowDialog();
        }

        #endregion

        #region Voice Comment Control

        /// <summary>
        /// The default of false keeps the play bar disabled for every node. Derived views override
        /// this to allow playback.
        /// </summary>
        protected virtual bool HasVoiceComment(Node aNode)
        {
            return false;
        }

        /// <summary>
        /// Any running playback is stopped first. For example, a tagged node with a voice comment
        /// ends with play enabled and stop disabled, because EnablePlaybar(true) enables both
        /// buttons and stop is then turned off again. In every other case both buttons are
        /// disabled.
        /// </summary>
        private void ControlPlayBar(Node aNode)
        {
            // Stop play
            _presenter.StopPlay(this);

            if (aNode == null || aNode.Tag == null)
            {
                EnablePlaybarPlayButton(false);
                EnablePlaybarStopButton(false);
                EnablePlaybar(false);
            }
            else if (HasVoiceComment(aNode))
            {
                EnablePlaybar(true);
                EnablePlaybarPlayButton(true);
                EnablePlaybarStopButton(false);
            }
            else
            {
                EnablePlaybarPlayButton(false);
                EnablePlaybarStopButton(false);
                EnablePlaybar(false);
            }
        }

        /// <summary>
        /// Sets the play and stop buttons to the same state.
        /// </summary>
        public void EnablePlaybar(bool enable)
        {
            EnablePlaybarPlayButton(enable);
            EnablePlaybarStopButton(enable);
        }

        /// <summary>
        /// Lets the button setters call themselves again on the UI thread.
        /// </summary>
        private delegate void SetEnableCallback(bool enable);
        /// <summary>
        /// When called from another thread, this method calls itself again through Invoke, which
        /// blocks the caller until the UI thread has applied the change. On the UI thread it sets
        /// Enabled directly.
        /// </summary>
        public void EnablePlaybarStopButton(bool enable)
        {
            if (_button2.InvokeRequired)
            {
                SetEnableCallback d = new SetEnableCallback(EnablePlaybarStopButton);
                Invoke(d, new object[] { enable });
            }
            else
            {
                _button2.Enabled = enable;
            }

        }

        /// <summary>
        /// Uses the same thread marshalling as the stop button, but for play.
        /// </summary>
        public void EnablePlaybarPlayButton(bool enable)
        {
            if (_button1.InvokeRequired)
            {
                SetEnableCallback d = new SetEnableCallback(EnablePlaybarPlayButton);
                Invoke(d, new object[] { enable });
            }
            else
            {
                _button1.Enabled = enable;
            }

        }

        #endregion

        #region SubMeasurementFailed

        public virtual void ShowSubMeasurementAsFailed(ISubMeasurementAlritra iSubMeasurement, IMeasurementNewAlritra iMeasurementNew)
        {
            //Not everywhere needed and not implemented, therfore, only virtual!
        }

        public virtual void ShowDeviceMemorySubMeasurementInfoAsFailed(IMeasurementNewAlritra iMeasurementNew)
        {
            //Not everywhere needed and not implemented, therfore, only virtual!
        }

        #endregion

        protected bool saveDatasetCurrent()
        {
            return !ChangeNodeOK();
        }

        #region IManagedFocus

        /// <summary>
        /// Only true has an effect. It focuses the tree, marks this view as last active and lets
        /// the presenter refresh its selection state.
        /// </summary>
        public void SetFocus(bool aState)
        {
            if (aState)
            {
                _itemList.Focus();

                _presenter.ObjectModelService.LastActiveView = this;
                _presenter.OnSelectionChanged();
            }
        }

        #endregion

        #region Spot Measurement Progress

        /// <summary>
        /// True creates a wait form over ParentForm only if none is open, so repeated calls do not
        /// stack forms. False closes the open form and clears the field so a later call can open a
        /// new one. False with no form open does nothing.
        /// </summary>
        public void ShowWaitForm(bool enable)
        {
            if (enable)
            {
                if (_waitFormHelper != null)
                    return;
                _waitFormHelper = new WaitFormHelper(ParentForm);
            }
            else
            {
                if (_waitFormHelper != null)
                {
                    _waitFormHelper.WaitFormClose();
                    _waitFormHelper = null;
                }
            }
        }

        #endregion

        #region Device+Measurement Memory

        public virtual void RefreshDeviceMemoryListView()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Compares by reference with the object model's last active view.
        /// </summary>
        public bool IsActive
        {
            get { return _presenter.ObjectModelService.LastActiveView == this; }
        }

        public DevComponents.DotNetBar.ButtonItem BtnPlay
        {
            get { return _button1; }
            set { _button1 = value; }
        }

        public DevComponents.DotNetBar.ButtonItem BtnPause
        {
            get { return _button2; }
            set { _button2 = value; }
        }

        public ToolStripMenuItem DeleteItemToolStripMenuItem
        {
            get
            {
                return _deleteItemToolStripMenuItem;
            }
            set
            {
                _deleteItemToolStripMenuItem = value;
            }
        }

        #endregion

        #region Other Overrides

        /// <summary>
        /// Reports a focus gain only when the base accepts it and this view was not already the
        /// last active one, so focusing the active view again is not treated as a new activation.
        /// </summary>
        protected override bool OnGotFocus()
        {
            return base.OnGotFocus() && _presenter.ObjectModelService.LastActiveView != this;
        }

        #endregion

        /// <summary>
        /// When the view becomes visible while it is still the last active one, focus is restored
        /// through SetFocus, which also notifies the presenter. The null check covers a view that
        /// becomes visible before a presenter is set.
        /// </summary>
        private void DatabaseListBaseView_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && _presenter != null && _presenter.ObjectModelService.LastActiveView == this)
            {
                SetFocus(true);
            }
        }

        #region IDispose

        /// <summary>
        /// On disposing, the work item entry is removed first, then the presenter is disposed, then
        /// the designer components, and the base runs last in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 1. Remove views from workitem when disposing the form.
                if ((this._presenter != null) && (this._presenter.WorkItem != null))
                    this._presenter.WorkItem.Items.Remove(this);

                if (this._presenter != null)
                    this._presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
