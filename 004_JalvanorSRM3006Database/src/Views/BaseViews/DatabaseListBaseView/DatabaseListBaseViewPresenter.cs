/*
 * Base presenter for the device-memory and database list views: it copies selected tree nodes to a
 * session-wide copy/paste handler, runs dataset output (CSV export, Word report and the other
 * output processes) through a modal progress dialog, plays voice comments, and broadcasts
 * selection, focus and status changes over the event broker. OnViewReady must run first, because
 * it fetches the two services that nearly every other method uses. OutputDatasets stores the
 * process type, source type and entry list in instance fields. The progress dialog's OnStart
 * handler then calls outputDatasets, which walks that list and calls the object model service's
 * output once per entry. The shared static handler means a copy made in one view is what a paste
 * in any other view sees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCopyPasteDragDrop;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Utilities;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using DevComponents.AdvTree;
using Microsoft.Practices.CompositeUI.EventBroker;
using Alritra.Logging;

namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView
{
    /// <summary>
    /// Derived presenters are told apart at run time: ExportDatasets and CreateReport test for
    /// DeviceMemoryViewPresenter and DatabaseViewPresenter to pick the source database type.
    /// </summary>
    public class DatabaseListBaseViewPresenter : Infrastructure.Interface.Presenter<Interfaces.IDatabaseListBaseView>
    {
        #region Fields

        /// <summary>
        /// Null until OnViewReady has run, which is why Instance_FormatSettingsChanged checks it
        /// before use.
        /// </summary>
        protected IObjectModelService _objectModelService;
        private IProjectManagerService _projectManagerService;
        /// <summary>
        /// Holds the most recent player so StopPlay can stop it; each PlayVoiceComment call
        /// replaces it.
        /// </summary>
        private SimpleAudioPlayer _player;
        /// <summary>
        /// Compared with the DatabaseType carried by the NotifySelectItems and NotifySelectAllItems
        /// events. While it stays NotAvailable, this presenter ignores both events, so a derived
        /// presenter must set it to react.
        /// </summary>
        protected DatabaseType _databaseType = DatabaseType.NotAvailable;

        // Life time per instance
        protected IMeasurementNewAlritra _measurementNewAlritra_CurrentlyOfInterestInItemList;
        /// <summary>
        /// This field and the one above track the tree item that outputDatasets is handling now;
        /// both are cleared before and after each output run.
        /// </summary>
        protected IMeasurementNewScreenshotAlritra _screenshotNewAlritra_CurrentlyOfInterestInItemList;
        /// <summary>
        /// Created for each output run in OutputDatasets and set back to null by
        /// myProgressDialog_OnStart once the run has ended.
        /// </summary>
        protected ProgressDialogDataset _progressDialogDataset;
        protected DatasetOutputProcess _datasetOutputProcess;
        /// <summary>
        /// Filled by getEntriesOfInterest and read by outputDatasets; its order is the order in
        /// which entries are output.
        /// </summary>
        protected IList<Node> _entriesOfInterest;
        protected DatabaseType _databaseTypeSrc;
        /// <summary>
        /// Reset to zero at the start of each OutputDatasets call.
        /// </summary>
        protected int _outputCounter;
        /// <summary>
        /// The row handed to the service for the current entry; outputDatasets clears it at the top
        /// of every iteration.
        /// </summary>
        protected IDatabaseIdxRow _databaseIdxRowSrc;
        /// <summary>
        /// Turns true as soon as one entry reaches the service's output call. Together with
        /// OutputDatasets' return value it decides whether the "no dataset selected" message
        /// appears.
        /// </summary>
        protected bool _isAtLeastOneDatasetchecked;
        /// <summary>
        /// Set by the progress dialog's cancel button and tested at the start of each loop
        /// iteration in outputDatasets, so the entry already in progress finishes first.
        /// </summary>
        protected bool _isCancelled;
        /// <summary>
        /// Returned by OutputDatasets; true when the start dialog was cancelled or the run was
        /// cancelled or refused partway.
        /// </summary>
        protected bool _isOutputProcessAborted;

        // Life time per session
        protected static DeviceMemorySelect DeviceMemorySelectCallback = null;
        /// <summary>
        /// Static, so every presenter instance shares one copy buffer. Each OnViewReady overwrites
        /// its OnDatabaseCopyDescriptorSet callback, so only the presenter that became ready last
        /// gets that notification.
        /// </summary>
        protected static CopyPasteHandler _copyPasteHandler = new CopyPasteHandler();

        /// <summary>
        /// Overwritten by each ReadVoiceCommentAsync call with the communication manager's result.
        /// </summary>
        private CommunicationResult _communicationResult = new CommunicationResult();
        #endregion

        #region Life cycle
        /// <summary>
        /// Runs once the view exists. The true argument to Services.Get requires each service to be
        /// registered, so a missing service fails here rather than at a later null access.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();

            // Get the project manager service
            _projectManagerService = (IProjectManagerService)this.WorkItem.Services.Get(typeof(IProjectManagerService), true);

            // Get the object model service
            _objectModelService = (IObjectModelService)this.WorkItem.Services.Get(typeof(IObjectModelService), true);

            // Event handling
            _copyPasteHandler.OnDatabaseCopyDescriptorSet = new OnDatabaseCopyDescriptorSetHandler(onDatabaseCopyDescriptorSet);
            // SRMUserSettings is a singleton, so every presenter subscribes; the handler filters
            // so that only the last active view reloads.
            SRMUserSettings.Instance.FormatSettingsChanged += new EventHandler(Instance_FormatSettingsChanged);
        }
        #endregion

        #region Event handling

        // --------------------------------------------------------------------------------------
        protected virtual void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            // Only the view recorded as last active reloads its node, so a format change does not
            // reload every list at once.
            if (_objectModelService != null && _objectModelService.LastActiveView == View)
            {
                View.ReloadActiveNode();
            }
        }

        #endregion

        // --------------------------------------------------------------------------------------
        internal virtual void ShowData(object selectedMeasurement)
        {
            // Hides every detail view across the application before a derived presenter shows the
            // chosen measurement.
            WorkItem.EventTopics["OnHideAllViews"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
            IMeasurementNewAlritra measurement = selectedMeasurement as IMeasurementNewAlritra;
        }

        public void OnCloseView()
        {
            CloseView();
        }

        // -------------------------------------------------------------------------
        [EventSubscription("OnCopyDatabaseEntry", ThreadOption.UserInterface)]
        public void OnCopyDatabaseEntry(object sender, EventArgs e)
        {
            if (View.IsActive)
            {
                // Copy with NotAvailable and null arguments resets the shared handler, so nodes
                // from an earlier copy do not remain in the buffer.
                _copyPasteHandler.Copy(DatabaseType.NotAvailable, null, null, null);
                CopyDatasets();
            }
        }

        // Copy datasets
        protected virtual void CopyDatasets()
        {
            if (View.HasSelectedNodes)
            {
                try
                {
                    // A selected child node adds its parent instead, so copying a sub-measurement
                    // copies the whole dataset it belongs to. A root node (Parent null) is added
                    // as it is.
                    foreach (Node node in ((DatabaseListBaseView)View).ItemList.SelectedNodes)
                    {
                        if (node.Parent == null)
                        {
                            _copyPasteHandler.Add(node);
                        }
                        else
                        {
                            _copyPasteHandler.Add(node.Parent);
                        }
                    }
                    // EndCopy is reached only if every Add succeeded; otherwise the catch below
                    // resets the buffer.
                    _copyPasteHandler.EndCopy();
                }
                catch
                {
                    // Any exception during the copy leaves an empty, reset buffer instead of a
                    // partial one.
                    _copyPasteHandler.Copy(DatabaseType.NotAvailable, null, null, null);
                }
            }
        }

        // Event handling
        [EventSubscription("OnCsvExport", ThreadOption.UserInterface)]
        public virtual void OnCsvExport(object sender, EventArgsDatabase e)
        {
            Notifications notification = e.Notification;

            // Only the OnExportDatasets notification is handled; every other notification on this
            // topic returns at once.
            switch (notification)
            {
                case Notifications.OnExportDatasets:
                    {
                        if (View.IsActive)
                        {
                            // A null measurement list leaves the choice of entries to
                            // getEntriesOfInterest; focus then goes back to this view once the
                            // export has ended.
                            ExportDatasets(null);
                            SetFocusToMyView();
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        // -------------------------------------------------------------------------
        public void ExportDatasets(List<IMeasurementNewAlritra> aMeasurements)
        {
            // The source type is taken from the run-time class. Any other derived presenter passes
            // NotAvailable on to the service.
            DatabaseType databaseTypeSrc = DatabaseType.NotAvailable;
            if (this is DeviceMemoryViewPresenter)
            {
                databaseTypeSrc = DatabaseType.DeviceMemory;
            }
            else if (this is DatabaseViewPresenter)
            {
                databaseTypeSrc = DatabaseType.Database;
            }

            // The filter flags are checked = true, selected = false, visible = true. How they are
            // applied is up to getEntriesOfInterest.
            EntryOfInterestFilter aEntryOfInterestFilter = new EntryOfInterestFilter(true, false, true);
            bool isDatasetExported = this.OutputDatasets(DatasetOutputProcess.DatabaseExport,
                                                         databaseTypeSrc,
                                                         aMeasurements,
                                                         aEntryOfInterestFilter);

            // Only show the dialog "No dataset was selected!" when the user has left the dialog with OK.
            // When he aborts, i.e. no output has been initiated dsirectly because no dataset was selected
            // no additional dialog shall appear.
            if (!isDatasetExported && !_isAtLeastOneDatasetchecked)
            {
                // Shown only when OutputDatasets returned false and no entry reached the service.
                // A cancelled start dialog returns true, so in that case no message appears.
                MessageBoxView msgBox = new MessageBoxView(msgNoDatasetSelectedBuilder());
                msgBox.ShowDialog();
            }
        }

        // -------------------------------------------------------------------------
        // Receive subscription from DeviceMemory, Database and DatabaseListFilterView since 
        // the event is published globally. The Filter view shall only handle the notification 
        // when it is active
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void RequestPasteIdxFilename(object sender, EventArgsObjectModel e)
        {
            // The topic is published globally, so every list presenter receives it; only the
            // active view's presenter answers.
            if (View.IsActive)
            {
                if (e.Notification == Notifications.RequestForPasteIdx)
                {
                    // Hands the copied source index to the object model service so that the paste
                    // that follows knows where the datasets come from.
                    _objectModelService.DatabaseIdxSrc = _copyPasteHandler.CopyDescriptor.DatabaseIdx;
                }
            }
        }

        // Event handling
        [EventSubscription("OnCreateReport", ThreadOption.UserInterface)]
        public virtual void OnCreateReport(object sender, EventArgsDatabase e)
        {
            Notifications notification = e.Notification;

            switch (notification)
            {
                // Only OnCreateReport is acted on; other notifications on the topic are ignored.
                case Notifications.OnCreateReport:
                    {
                        if (View.IsActive)
                        {
                            // Null again lets getEntriesOfInterest choose the entries from the
                            // view.
                            CreateReport(null);
                            SetFocusToMyView();
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        // -------------------------------------------------------------------------
        public void CreateReport(List<IMeasurementNewAlritra> aMeasurements)
        {
            // The same run-time type test as in ExportDatasets selects DeviceMemory, Database or
            // NotAvailable.
            DatabaseType databaseTypeSrc = DatabaseType.NotAvailable;
            if (this is Views.DeviceMemoryView.DeviceMemoryViewPresenter)
            {
                databaseTypeSrc = DatabaseType.DeviceMemory;
            }
            else if (this is Views.DatabaseView.DatabaseViewPresenter)
            {
                databaseTypeSrc = DatabaseType.Database;
            }

            EntryOfInterestFilter aEntryOfInterestFilter = new EntryOfInterestFilter(true, false, true);
            // The same flow as the CSV export, but with the WriteToWord process. Unlike
            // ExportDatasets, focus is restored afterwards through RestoreLastFocus instead of
            // SetFocusToMyView.
            bool isDatasetExported = this.OutputDatasets(DatasetOutputProcess.WriteToWord,
                                              databaseTypeSrc,
                                              aMeasurements,
                                              aEntryOfInterestFilter);
            // The same rule for the "no dataset selected" message as in ExportDatasets.
            if (!isDatasetExported && !_isAtLeastOneDatasetchecked)
            {
                MessageBoxView msgBox = new MessageBoxView(msgNoDatasetSelectedBuilder());
                msgBox.ShowDialog();
            }
            // Restore focus
            RestoreLastFocus();
        }

        // Event handling
        [EventSubscription("NotifySelectItems", ThreadOption.UserInterface)]
        public void OnNotifySelectItems(object sender, Infrastructure.Interface.EventArgs<DatabaseType> e)
        {
            // Both selection events carry a database type, so only the list whose _databaseType
            // matches checks its items.
            if (_databaseType == e.Data)
            {
                View.CheckSelectedItems();
            }
        }

        // Event handling
        [EventSubscription("NotifySelectAllItems", ThreadOption.UserInterface)]
        public void OnNotifySelectAllItems(object sender, Infrastructure.Interface.EventArgs<DatabaseType> e)
        {
            if (_databaseType == e.Data)
            {
                View.CheckAllItems();
            }
        }

        // -------------------------------------------------------------------------
        internal virtual void NotifyAboutParentItemSelection(IMeasurementNewAlritra measurementNew)
        {
        }

        // Event handling
        [EventSubscription("PlayAvailableSoundFile", ThreadOption.UserInterface)]
        public void PlayAvailableSoundFile(object sender, Infrastructure.Interface.EventArgs<Stream> e)
        {
            // Check first
            Type senderType = View.GetType();
            // PlayFile fires this event with a view as the sender. Comparing that object's type
            // with this presenter's view type means only presenters whose view has the same class
            // go on to play.
            Type receiverType = sender.GetType();

            // Only process when the sender is same type as receiver
            if (senderType != receiverType)
            {
                return;
            }
            Stream voiceComment = null;
            voiceComment = ObjectModelService.VoiceComment;
            // The stop button is enabled before playback starts; _player_OnFilePlayed or StopPlay
            // disables it again.
            View.EnablePlaybarStopButton(true);
            // Nothing is played when the service holds no voice comment.
            if (voiceComment != null)
            {
                IMeasurementNewAlritra measurement = null;

                // Make a new measurement since one was not available
                IDatabaseIdxRow idxRow = new DatabaseIdxRow(ObjectModelService.MeasurementFrameOfVoiceComment);
                // Index and subindex come from the dataset id of the voice comment's measurement
                // frame, and the device serial number and measurement type from the same row.
                IndexInfoAlritra infoAlritra = new IndexInfoAlritra(idxRow.DatasetIdAsDatasetId.Index, idxRow.DatasetIdAsDatasetId.SubIndex);
                string serialNumber = idxRow.DevSerialNumber;
                MeasurementTypeAlritra measurementTypeAlritra = MeasurementTypeConvert.GetMeasurementTypeAlritra(idxRow.MeasurementTypeAsEnum);
                measurement = new MeasurementNewAlritra(infoAlritra,
                                                    serialNumber,
                                                    measurementTypeAlritra);
                // Set the properties
                measurement.VoiceCommentAvailable = true;
                measurement.IsVoiceCommentRead = true;
                measurement.VoiceCommentSoundData = voiceComment;
                EventArgs<IMeasurementNewAlritra> eventArgs = new EventArgs<IMeasurementNewAlritra>(measurement);
                // Plays the stream carried by the event, which PlayFile took from the same
                // ObjectModelService.VoiceComment property.
                PlayVoiceComment(e.Data);
            }
        }

        // -------------------------------------------------------------------------
        private void PlayVoiceComment(Stream aVoiceComment)
        {
            // A null stream returns early, so no player is created and the buttons stay as they
            // are.
            if (aVoiceComment == null)
            {
                return;
            }

            try
            {
                // The `as` cast yields null for any stream that is not a MemoryStream. Any
                // exception while building or starting the player ends in the catch below.
                _player = new SimpleAudioPlayer(aVoiceComment as MemoryStream);
                _player.OnFilePlayed += new EventHandler(_player_OnFilePlayed);
                _player.Play();
            }
            catch (Exception ex)
            {
                Logger.WriteError(LanguagePicker.Instance.GetValueForID("ID_CouldNotPlayVoiceCommentCaption"), Category.UI);
                Logger.WriteException(ex);
                // Calls the finished handler by hand so the play and stop buttons go back to their
                // idle state after the failure.
                _player_OnFilePlayed(_player, EventArgs.Empty);
                // The message text adds the exception message below the localised text, so the
                // user sees the cause.
                MessageBoxView msgBox = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_CouldNotPlayVoiceCommentText") + Environment.NewLine + ex.Message,
                                                            LanguagePicker.Instance.GetValueForID("ID_CouldNotPlayVoiceCommentCaption"),
                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                msgBox.ShowDialog();
            }
        }

        // -------------------------------------------------------------------------
        // Convenience function
        protected bool OutputDatasets(DatasetOutputProcess aDatasetOutputProcess,
                                      DatabaseType aDatabaseTypeSrc,
                                      List<IMeasurementNewAlritra> aMeasurements,
                                      EntryOfInterestFilter aEntryOfInterestFilter)
        {
            // Run state is stored in fields here because outputDatasets, which reads it, is called
            // later from the dialog's OnStart event and has no parameters.
            DialogResult res = DialogResult.None;
            _datasetOutputProcess = aDatasetOutputProcess;
            _databaseTypeSrc = aDatabaseTypeSrc;
            _isAtLeastOneDatasetchecked = false;
            _outputCounter = 0;

            // outputStart lets the service set up the run (for example by asking the user for a
            // target) and returns how that step ended.
            res = ObjectModelService.outputStart(aDatasetOutputProcess, aMeasurements);
            switch (res)
            {
                // None or Cancel means no output was started. Returning true keeps callers from
                // showing the "no dataset selected" message.
                case DialogResult.None:
                case DialogResult.Cancel:
                    _isOutputProcessAborted = true;
                    return true;

                case DialogResult.OK:
                default:
                    // OK and any other result continue. The count sizes the progress dialog, and
                    // the list is stored in _entriesOfInterest for outputDatasets.
                    int numberOfEntriesOfInterest = getEntriesOfInterest(aDatasetOutputProcess, aMeasurements, aEntryOfInterestFilter, out _entriesOfInterest);
                    if (_entriesOfInterest == null)
                    {
                        // A null list ends the run and returns false. Because
                        // _isAtLeastOneDatasetchecked was just reset, callers then show the "no
                        // dataset selected" message.
                        return _isOutputProcessAborted = false;
                    }
                    _measurementNewAlritra_CurrentlyOfInterestInItemList = null;
                    _screenshotNewAlritra_CurrentlyOfInterestInItemList = null;
                    // Cleared so that no item from a previous run is taken as the current one.
                    _progressDialogDataset = new ProgressDialogDataset(numberOfEntriesOfInterest);
                    switch (aDatasetOutputProcess)
                    {
                        case DatasetOutputProcess.DatabaseDelete:
                            // The dialog title is picked from the process type; processes not
                            // listed below get an empty title.
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_DeleteProgressBarTitle");
                            break;
                        case DatasetOutputProcess.DatabaseExport:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_ExportProgressBarTitle");
                            break;
                        case DatasetOutputProcess.DbImport:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_ImportCsvProgressBarTitle");
                            break;
                        case DatasetOutputProcess.DatabasePaste:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_PasteProgressBarTitle");
                            break;
                        case DatasetOutputProcess.WriteToWord:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_ReportProgressBarTitle");
                            break;
                        case DatasetOutputProcess.DeviceMemorySave:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_SaveProgressBarTitle");
                            break;
                        case DatasetOutputProcess.ZipArchiveSrc:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_ZipExportDbProgressBarTitle");
                            break;
                        case DatasetOutputProcess.ZipArchiveDst:
                            _progressDialogDataset.Text = LanguagePicker.Instance.GetValueForID("ID_ZipImportDbProgressBarTitle");
                            break;
                        default:
                            _progressDialogDataset.Text = "";
                            break;
                    }
                    _progressDialogDataset.ButtonCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");
                    _isCancelled = false;
                    // The OnStart handler does the actual output and then closes the dialog. That
                    // close is what ends the modal ShowDialog call below.
                    _progressDialogDataset.OnStart += new EventHandler(myProgressDialog_OnStart);
                    // The cancel click only raises a flag; the loop in outputDatasets checks it
                    // and stops at the next entry.
                    _progressDialogDataset.ButtonCancel.Click += new EventHandler(myProgressDialog_OnCancel);

                    res = _progressDialogDataset.ShowDialog();
                    // The returned flag is set to true inside outputDatasets when the run was
                    // cancelled or the service returned None or Cancel.
                    return _isOutputProcessAborted;
            }
        }

        // -------------------------------------------------------------------------
        private void myProgressDialog_OnCancel(object sender, EventArgs e)
        {
            // Also broadcasts OnCancelOutput globally, so the object model service or other
            // listeners can react while an entry is still being processed.
            _isCancelled = true;
            WorkItem.EventTopics["ObjectModelNotification"]
                .Fire(this,
                      new EventArgsObjectModel(Notifications.OnCancelOutput,
                      "CancelOutput"),
                      WorkItem,
                      PublicationScope.Global);
        }

        // -------------------------------------------------------------------------
        private void myProgressDialog_OnStart(object sender, EventArgs e)
        {
            // outputDatasets runs to the end before the dialog closes; the field is then set to
            // null so a new run builds a new dialog.
            outputDatasets();
            _progressDialogDataset.Close();
            _progressDialogDataset = null;
        }

        // -------------------------------------------------------------------------
        private void outputDatasets()
        {
            DialogResult res = DialogResult.None;

            // Each entry's Tag decides how the source row is built. A Tag of any other type leaves
            // _databaseIdxRowSrc null for the output call.
            foreach (Node entry in _entriesOfInterest)
            {
                _databaseIdxRowSrc = null;
                if (_isCancelled)
                {
                    // Only export, report and zip export broadcast an abort notification. Other
                    // processes, such as delete or paste, stop without one.
                    switch (_datasetOutputProcess)
                    {
                        case DatasetOutputProcess.DatabaseExport:
                            WorkItem.EventTopics["ObjectModelNotification"]
                                .Fire(this,
                                      new EventArgsObjectModel(Notifications.ExportAborted,
                                      "ExportAborted"),
                                      WorkItem,
                                      PublicationScope.Global);
                            break;
                        case DatasetOutputProcess.WriteToWord:
                            WorkItem.EventTopics["ObjectModelNotification"]
                                .Fire(this,
                                      new EventArgsObjectModel(Notifications.CreateReportAborted,
                                      "CreateReportAborted"),
                                      WorkItem,
                                      PublicationScope.Global);
                            break;

                        case DatasetOutputProcess.ZipArchiveSrc:
                            WorkItem.EventTopics["ObjectModelNotification"]
                                .Fire(this,
                                      new EventArgsObjectModel(Notifications.ZipExportAborted,
                                      "ZipExportAborted"),
                                      WorkItem,
                                      PublicationScope.Global);
                            break;
                    }

                    // outputFinish is called on every way out of the loop: user cancel here, a
                    // service abort further down, and the normal end.
                    ObjectModelService.outputFinish(_datasetOutputProcess);
                    _isOutputProcessAborted = true;
                    return;
                }

                // Here we have the plain tabular data of the measurement.
                // With the function calls to 'outputStart' and 'myProgressDialog_OnStart', a global structure with information
                // reagarding which data shall be exported - or reported - has been set to params already.
                // This information is needed by the service to be able to process the records below.
                IMeasurementFrame idxRowMeasurementFrame = null;
                bool restoreSubIdx = false;
                int sourceBuffer = 0;
                // Screenshot items always rebuild with restoreSubIdx true and buffer 0.
                if (entry.Tag is IMeasurementNewScreenshotAlritra)
                {
                    _screenshotNewAlritra_CurrentlyOfInterestInItemList = (IMeasurementNewScreenshotAlritra)entry.Tag;
                    restoreSubIdx = true;
                    sourceBuffer = 0; // for screenshots, we don't care so much about the buffer used
                    idxRowMeasurementFrame = new MeasurementFrame(_screenshotNewAlritra_CurrentlyOfInterestInItemList,
                                                                  sourceBuffer,
                                                                  restoreSubIdx);
                    _databaseIdxRowSrc = new DatabaseIdxRow(idxRowMeasurementFrame);
                }

                // Selection done in Device Memory view tree
                else if (entry.Tag is IMeasurementNewAlritra)
                {
                    _measurementNewAlritra_CurrentlyOfInterestInItemList = (IMeasurementNewAlritra)entry.Tag;
                    // A measurement with subindex 0 gets restoreSubIdx true; subindex 3, for
                    // example, gives false. The frame is then turned into a database row.
                    if (((IInfoBase)(IMeasurementNewAlritra)entry.Tag).Info.Subindex == 0)
                    {
                        restoreSubIdx = true;
                    }
                    else
                    {
                        restoreSubIdx = false;
                    }
                    sourceBuffer = 0; // for measurements, we don't care so much about the buffer used
                    idxRowMeasurementFrame = new MeasurementFrame(_measurementNewAlritra_CurrentlyOfInterestInItemList,
                                                                  sourceBuffer,
                                                                  restoreSubIdx);
                    _databaseIdxRowSrc = new DatabaseIdxRow(idxRowMeasurementFrame);
                }

                // Selection done in Database view tree
                else if (entry.Tag is IDatabaseIdxRow)
                {
                    // Rows from the database tree are used directly unless they are sub-rows.
                    _databaseIdxRowSrc = (IDatabaseIdxRow)entry.Tag;
                    // Process the parent node level to output also the subordinate measurements
                    if (_databaseIdxRowSrc.DatasetIdAsDatasetId.SubIndex != 0)
                    {
                        // For a sub-row (subindex not 0) the parent level is output instead, so
                        // that the subordinate measurements are included.
                        _databaseIdxRowSrc = _databaseIdxRowSrc.copy(_databaseIdxRowSrc);
                        if (_databaseIdxRowSrc.NumberOfSubindicesAsInt == 1)
                        {
                            // With exactly one subindex, the id is rewritten to the main dataset:
                            // for example index 12, subindex 1 becomes index 12, subindex 0.
                            DatasetId datasetId = new DatasetId(_databaseIdxRowSrc.DatasetIdAsDatasetId.Index, 0);
                            _databaseIdxRowSrc.DatasetIdAsDatasetId = datasetId;
                        }
                        else
                        {
                            // Here we handle the case where the sub nodes are requested for csv creation.
                            // Only the first dataset needs to be handled since the output function
                            // shall retrieve all child nodes
                            if (entry.Parent != null)
                            {
                                // With several subindices, the parent node's row is used; a
                                // sub-row without a parent keeps the copied row.
                                _databaseIdxRowSrc = (IDatabaseIdxRow)entry.Parent.Tag;
                            }
                        }
                    }
                }

                // Set before the service call, so a later abort by the service still counts as a
                // dataset having been checked.
                _isAtLeastOneDatasetchecked = true;
                // Each entry is handed to the service with the process and source type stored by
                // OutputDatasets.
                res = ObjectModelService.output(_datasetOutputProcess, _databaseTypeSrc, _databaseIdxRowSrc);
                switch (res)
                {
                    // None or Cancel from the service ends the whole run with the same
                    // notifications and cleanup as a user cancel.
                    case DialogResult.None:
                    case DialogResult.Cancel:
                        switch (_datasetOutputProcess)
                        {
                            case DatasetOutputProcess.DatabaseExport:
                                WorkItem.EventTopics["ObjectModelNotification"]
                                    .Fire(this,
                                          new EventArgsObjectModel(Notifications.ExportAborted,
                                          "ExportAborted"),
                                          WorkItem,
                                          PublicationScope.Global);
                                break;
                            case DatasetOutputProcess.WriteToWord:
                                WorkItem.EventTopics["ObjectModelNotification"]
                                    .Fire(this,
                                          new EventArgsObjectModel(Notifications.CreateReportAborted,
                                          "CreateReportAborted"),
                                          WorkItem,
                                          PublicationScope.Global);
                                break;

                            case DatasetOutputProcess.ZipArchiveSrc:
                                WorkItem.EventTopics["ObjectModelNotification"]
                                    .Fire(this,
                                          new EventArgsObjectModel(Notifications.ZipExportAborted,
                                          "ZipExportAborted"),
                                          WorkItem,
                                          PublicationScope.Global);
                                break;

                        }
                        ObjectModelService.outputFinish(_datasetOutputProcess);
                        _isOutputProcessAborted = true;
                        return;

                    // OK, Yes and No all go on to the next entry.
                    case DialogResult.OK:
                        break;
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        break;
                }
            }
            // Clears the current items so no stale reference survives the run, then lets the
            // service finish the output.
            _measurementNewAlritra_CurrentlyOfInterestInItemList = null;
            _screenshotNewAlritra_CurrentlyOfInterestInItemList = null;
            ObjectModelService.outputFinish(_datasetOutputProcess);
        }

        // -------------------------------------------------------------------------
        // Convenience function
        protected virtual int getEntriesOfInterest(DatasetOutputProcess aDatasetOutputProcess, List<IMeasurementNewAlritra> aMeasurements, EntryOfInterestFilter aEntryOfInterestFilter, out IList<Node> aEntriesOfInterest)
        {
            // In this class the list is always empty and the count zero, so the loop does nothing
            // and only outputFinish runs. A derived presenter overrides this to collect nodes from
            // its tree.
            aEntriesOfInterest = new List<Node>();
            return 0;
        }

        // -------------------------------------------------------------------------
        private void onDatabaseCopyDescriptorSet(bool aIsAvailable)
        {
            // Sends a one-element array holding the paste-availability flag, unlike the
            // five-element array that OnSelectionChanged sends on the same topic.
            WorkItem.EventTopics["ViewSelectionChanged"].
                Fire(this,
                     new Infrastructure.Interface.EventArgs<bool[]>(new bool[] { aIsAvailable }),
                     WorkItem,
                     PublicationScope.Global);
        }

        /// <summary>
        /// Empty here; a derived presenter supplies the localised "no dataset selected" text.
        /// </summary>
        protected virtual string msgNoDatasetSelectedBuilder()
        {
            return "";
        }

        // -------------------------------------------------------------------------
        #region Communication
        private void cm_OnSendCommand(string message)
        {
            // Notify progress bar
            this.WorkItem.EventTopics["StatusUpdate"].Fire(this, new Infrastructure.Interface.EventArgs<string>(message), this.WorkItem, PublicationScope.Global);

            // Every sent command is published as a status message. Only commands containing
            // GetDatasetCmd also advance the progress bar, with null event arguments.
            if (message.Contains(CommandStrings.GetDatasetCmd))
            {
                EventTopic pc = this.WorkItem.EventTopics["UpdateProgressBar"];
                pc.Fire(this, null, this.WorkItem, PublicationScope.Global);
            }

        }

        /// <summary>
        /// Opens the interface display with a localised "transferring" text and starts the pending
        /// progress bar; NotifyCommunicationStop undoes both.
        /// </summary>
        private void NotifyCommunicationStart()
        {
            // Set port up
            this.WorkItem.EventTopics["OnSelectedInterfaceOpened"].Fire(this, new Infrastructure.Interface.EventArgs<string>(LanguagePicker.Instance.GetValueForID("ID_ProgressBarItemTransfering")), this.WorkItem, PublicationScope.Global);
            // Start progress bar
            this.WorkItem.EventTopics["OnStartProgressbarPending"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
        }

        private void NotifyCommunicationStop()
        {
            // Close port down
            this.WorkItem.EventTopics["OnSelectedInterfaceClosed"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
            // Stop progress bar
            this.WorkItem.EventTopics["OnStopProgressbarPending"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
        }

        // -------------------------------------------------------------------------
        public void NotifyAboutDeviceDatasetChange()
        {
            // Asks the center view to clear itself after the device's datasets have changed.
            WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
        }
        #endregion

        // -------------------------------------------------------------------------
        protected void RestoreLastFocus()
        {
            // Publishes the Restore notification so that the last managed focus state is brought
            // back.
            WorkItem.EventTopics["ManagedStateNotification"].Fire(this,
                new Infrastructure.Interface.EventArgs<Views.Interfaces.ManagedStateNotification>(Views.Interfaces.ManagedStateNotification.Restore),
                WorkItem,
                PublicationScope.Global);
        }

        // -------------------------------------------------------------------------
        public IObjectModelService ObjectModelService
        {
            get { return _objectModelService; }
        }

        // -------------------------------------------------------------------------
        public IProjectManagerService ProjectManagerService
        {
            get { return _projectManagerService; }
        }

        // -------------------------------------------------------------------------
        public virtual void ReadDeviceIdxInfoSubNodes(IMeasurementNewAlritra measurement) { }

        // -------------------------------------------------------------------------
        public virtual void ReadScreenshot(IMeasurementNewScreenshotAlritra screenshot) { }

        // -------------------------------------------------------------------------
        public virtual void ReadSubMeasurement(ISubMeasurementAlritra subMeasurement,
                                       IMeasurementNewAlritra measurement)
        {
            // Hide all views shown at this moment
            // Hiding will also destroy the workspace and remove it from 
            // the list of available workspaces thus a first time show
            // of the desired view can be perfomed.
            foreach (object view in WorkItem.Workspaces["MainDatabaseDetailWorkspace"].SmartParts)
            {
                // Every view in the detail workspace is closed first, so the requested view is
                // then shown as a fresh first-time show.
                WorkItem.Workspaces["MainDatabaseDetailWorkspace"].Close(view);
            }
            // With a null sub-measurement the workspace is only cleared and no view is added.
            if (subMeasurement == null)
            {
                return;
            }
            WorkItem.EventTopics["OnAddView"].Fire(this, new Infrastructure.Interface.EventArgs<ISubMeasurementAlritra>(subMeasurement), WorkItem, PublicationScope.Global);
        }

        // -------------------------------------------------------------------------
        public void ReadVoiceCommentAsync(IMeasurementNewAlritra measurement)
        {
            // The Get call here has no true argument.
            ICommunicationManagerService communicationManagerService = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));
            // Reset before the read, but the return value of ReadVoiceComment overwrites it
            // anyway.
            _communicationResult.Result = false;
            // The handler is attached only around the read, so progress events reach this
            // presenter just during this call. The `-=` with a new delegate works because
            // delegates with the same target and method compare equal.
            communicationManagerService.OnSendCommand += new MessageHandler(cm_OnSendCommand);
            _communicationResult = communicationManagerService.ReadVoiceComment(measurement);
            communicationManagerService.OnSendCommand -= new MessageHandler(cm_OnSendCommand);
        }

        // -------------------------------------------------------------------------
        internal void PlayFile(IDatabaseListBaseView view)
        {
            // Does nothing when no voice comment is loaded.
            Stream voiceComment = null;
            voiceComment = ObjectModelService.VoiceComment;
            if (voiceComment == null)
            {
                return;
            }
            // Disables play and publishes the stream with the view as sender, at WorkItem scope
            // only; PlayAvailableSoundFile then filters receivers by the sender's type.
            View.EnablePlaybarPlayButton(false);
            WorkItem.EventTopics["PlayAvailableSoundFile"].
                Fire(view,
                     new Infrastructure.Interface.EventArgs<Stream>(voiceComment),
                     WorkItem,
                     PublicationScope.WorkItem);
        }

        internal void StopPlay(IDatabaseListBaseView view)
        {
            // _player is null if nothing has been played yet. The buttons are reset either way.
            if (_player != null)
            {
                _player.Stop();
            }
            View.EnablePlaybarPlayButton(true);
            View.EnablePlaybarStopButton(false);
        }

        // -------------------------------------------------------------------------
        #region Event handling
        // --------------------------------------------------------------------------------------
        private void _player_OnFilePlayed(object sender, EventArgs e)
        {
            // Raised by the player at the end of playback and called directly after a playback
            // error.
            View.EnablePlaybarPlayButton(true);
            View.EnablePlaybarStopButton(false);
        }
        #endregion

        // -------------------------------------------------------------------------
        internal void OnCheckedChanged()
        {
            // If null, the last active view was never set since the view was never active before
            if (_objectModelService.LastActiveView == null)
            {
                _objectModelService.LastActiveView = View;
            }

            // If another view was last active, Restore is published; LastActiveView itself is not
            // updated here.
            if (_objectModelService.LastActiveView != View)
            {
                WorkItem.EventTopics["ManagedStateNotification"].Fire(this,
                    new Infrastructure.Interface.EventArgs<Views.Interfaces.ManagedStateNotification>(Views.Interfaces.ManagedStateNotification.Restore),
                    WorkItem,
                    PublicationScope.Global);
            }
            // Always ends by broadcasting the current selection state.
            OnSelectionChanged();
        }

        // -------------------------------------------------------------------------
        internal void OnSelectionChanged()
        {
            // Array order is active, has nodes, has selected nodes, has visible checked nodes, has
            // visible checked dataset nodes; listeners depend on these positions.
            WorkItem.EventTopics["ViewSelectionChanged"].
                Fire(this,
                     new Infrastructure.Interface.EventArgs<bool[]>(new bool[] {
                View.IsActive,
                View.HasNodes,
                View.HasSelectedNodes,
                View.HasVisibleCheckedNodes,
                View.HasVisibleCheckedDatasetNodes}),
                WorkItem,
                PublicationScope.Global);
        }

        #region Helpers
        protected void SetFocusToMyView()
        {
            // Gives keyboard focus back to this presenter's view after an export or report.
            View.SetFocus(true);
        }
        #endregion

        #region Nested types
        // -------------------------------------------------------------------------
        public class EntryOfInterestFilter
        {
            /// <summary>
            /// Plain flag holder passed to getEntriesOfInterest. This class reads none of its
            /// flags; a derived presenter's override decides what they mean.
            /// </summary>
            private bool _isChecked;
            private bool _isSelected;
            private bool _isVisible;

            public EntryOfInterestFilter(bool aIsChecked, bool aIsSelected, bool aIsVisible)
            {
                _isChecked = aIsChecked;
                _isSelected = aIsSelected;
                _isVisible = aIsVisible;
            }

            public bool IsChecked
            {
                get { return _isChecked; }
                set { _isChecked = value; }
            }

            public bool IsSelected
            {
                get { return _isSelected; }
                set { _isSelected = value; }
            }

            public bool IsVisible
            {
                get { return _isVisible; }
                set { _isVisible = value; }
            }
        }

        // -------------------------------------------------------------------------
        protected delegate void DeviceMemorySelect(IDatabaseIdxRow aDatasetIdsRow);
        #endregion

    }
}
