/*
 * Presents the main database screen: it turns the focus and selection flags that the database,
 * device-memory and docking presenters publish into button enable states, and it runs
 * device-memory reads on request. Each read handler opens a modal WaitFormDatabase, passing this
 * presenter and a DeviceMemoryCmd. Once the dialog closes, the handler reads the shared
 * _communicationResult, which the ...Async methods reset and fill, and then shows errors or clears
 * the center view. Results reach other views only through CompositeUI event topics fired with
 * global scope, such as ShowDeviceMemoryDataset and UpdateDeviceMemoryListView.
 * Communication-manager events are attached only for the span of each read, to relay status text
 * and progress. Export, import, copy and report commands copy dialog settings into services and
 * then fire the topic that starts the work.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseTreeBaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Database.Views.ExportWizard;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess;
using Jalvanor.SRM3006.Database.Views.ReportForms;
using Jalvanor.SRM3006.Database.Views.ReportWizard;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using IDatabaseBase = Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces.IDatabaseBase;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.Controls;
using Jalvanor.SRM3006.Windows.Forms.Controls.Progress;
using Microsoft.Practices.CompositeUI;
using Jalvanor.SRM3006.Database.DataOut.Interfaces;
using Jalvanor.SRM3006.Database.DataOut;
using System.Text;
using Alritra.Logging;
using Jalvanor.SRM3006.Database.Views;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView
{
    /// <summary>
    /// Holds state shared by the UI-thread event handlers and the read methods: which list has
    /// focus, the last selection flags each list reported, the current device database, and the
    /// result and failure lists of the latest read.
    /// </summary>
    public class DatabaseMainViewPresenter : Presenter<IDatabaseMainView>
    {
		#region members

        /// <summary>
        /// Takes "Yes", "No" or "Cancel" from OnOutputProcessStateChange.
        /// OnReadIdxFromDeviceMainNode checks for "Cancel" right after it fires the device-memory
        /// close notification, then resets this to "Yes", so one cancel aborts only one read.
        /// </summary>
        protected string _outputProcessState = "Yes";

		/// <summary>
		/// Records which list last reported itself active. It starts as NotAvailable, OnViewReady
		/// sets it to DeviceMemory, and it is passed on by SelectItem and SelectAllItems and tested
		/// by OnChangeDatabase.
		/// </summary>
		private DatabaseType _databaseTypeInFocus = DatabaseType.NotAvailable;
		/// <summary>
		/// The three active flags are kept mutually exclusive by DatasetListViewsSelectionChanged:
		/// a report that makes one of them true sets the other two to false.
		/// </summary>
		private bool _activeCopyToClippboardProvider;
		private bool _activeDeviceMemory;
		private bool _activeDatabase;
		/// <summary>
		/// The nodes, selection and checked flags keep the last value their list reported even
		/// after that list loses focus. This is why SetSelectionDependantButtons ANDs most of them
		/// with the matching active flag.
		/// </summary>
		private bool _selectionInDeviceMemory;
		private bool _selectionInDatabase;
		private bool _checkedInDeviceMemory;
		private bool _checkedDatasetsInDeviceMemory;
		private bool _checkedInDatabase;
		private bool _checkedDatasetsInDatabase;
		private bool _nodesInDatabase;
		private bool _nodesInDeviceMemory;
		/// <summary>
		/// Set from the one-element arrays sent by either the database or the device-memory
		/// presenter, so the most recent sender decides its value.
		/// </summary>
		private bool _copyDataAvailable;
		private ICommunicationManagerService _commManagerService;
		private IObjectModelService _objectModelService;
		/// <summary>
		/// The database produced by the last successful main-node read.
		/// ReadDeviceIdxInfoMainNodesAsync disposes the previous instance when it replaces it, and
		/// RegisterDatabaseEvents attaches this presenter's handlers to whichever instance is held
		/// here.
		/// </summary>
		private IDatabaseBase _currentDatabase;
		/// <summary>
		/// Marked volatile so that a write through UserCanceled is seen without caching when
		/// CompleteMeasurementsWhereNecesary and CompleteScreenshots read it from another thread.
		/// </summary>
		private volatile bool _userCanceled;
		/// <summary>
		/// A single result slot shared by all reads. Each ...Async method replaces it at entry, and
		/// the UI handlers read it after their WaitFormDatabase closes, so only the latest read's
		/// outcome survives.
		/// </summary>
		private CommunicationResult _communicationResult = new CommunicationResult();
		/// <summary>
		/// Set by the entries-of-interest read and its two Complete helpers, and read by the UI
		/// handler to decide whether to list the failures.
		/// </summary>
		private bool _showNotCorrectReadOutMeasurements;
		/// <summary>
		/// These four lists hold one entries-of-interest read. The split and the Complete helpers
		/// fill them, and ClearEntriesOfInterest empties and nulls all of them once the UI handler
		/// is done.
		/// </summary>
		private List<IMeasurementNewAlritra> _measurementsNewAlritra;
		private List<IMeasurementNewAlritra> _failedMeasurementsNewAlritra;
		private List<IMeasurementNewScreenshotAlritra> _screenshotsNewAlritra;
		private List<IMeasurementNewScreenshotAlritra> _failedScreenshotsNewAlritra;
		private DatabaseTSDockingView _databaseDockingView;
		/// <summary>
		/// Created on the first OnCsvImport and reused after that. ObjectModelServiceRequest
		/// forwards import requests to it.
		/// </summary>
		private CsvImportHandler _csvImportHandler = null;

        delegate void NotifyErrorDuringReadDeviceIdxEntriesOfInterestDelegate(List<IMeasurementNewScreenshotAlritra> failedScreenshots, List<IMeasurementNewAlritra> failedMeasurements);
        #endregion members

        #region events
        /// <summary>
        /// Exposes the focused list type read-only. Only the selection handler,
        /// OnFrontLeft-independent, and OnViewReady change it.
        /// </summary>
        public DatabaseType DatabaseTypeInFocus
        {
            get
            {
                return _databaseTypeInFocus;
            }
        }

        #endregion events

		#region properties

		/// <summary>
		/// Consulted only after a failed complete read, to replace the failure message with the
		/// generic read-failed text.
		/// </summary>
		public bool UserCanceled
		{		
			get { return _userCanceled; }
			set { _userCanceled = value; }
		}

		/// <summary>
		/// CompositeUI injects the registered service through [ServiceDependency]. Main-node reads
		/// use this field, while the other reads fetch the service from WorkItem.Services.
		/// </summary>
		[ServiceDependency]
		public ICommunicationManagerService CommManager
        {
            get { return _commManagerService; }
            set { _commManagerService = value; }
        }

        [ServiceDependency]
        public IObjectModelService ObjectModelService
        {
            get { return _objectModelService; }
            set { _objectModelService = value; }
        }

		#endregion properties

		#region private

        /// <summary>
        /// Does nothing until a main-node read has produced a database. Every attach is paired with
        /// DeRegisterDatabaseEvents, so handlers are never stacked twice on one instance.
        /// </summary>
        private void RegisterDatabaseEvents()
        {
            if (_currentDatabase == null)
            {
                return;
            }
            _currentDatabase.SubDataRead += new DbPartRead(_currentDatabase_SubDataRead);
            _currentDatabase.InfoMeasurementsRead += new DbPartRead(_currentDatabase_InfoMeasurementsRead);
            _currentDatabase.InfoSubmeasurementsRead += new DbPartRead(currentDatabase_InfoSubmeasurementsRead);
        }

        /// <summary>
        /// OnReadIdxFromDeviceMainNode detaches before its read and reattaches afterwards. As a
        /// result the handlers end up on the database held after the read, and the replaced
        /// instance is disposed without them.
        /// </summary>
        private void DeRegisterDatabaseEvents()
        {
            if (_currentDatabase == null)
            {
                return;
            }
            // A freshly built delegate removes the earlier handler, because delegate equality
            // compares target and method rather than the instance.
            _currentDatabase.InfoSubmeasurementsRead -= new DbPartRead(currentDatabase_InfoSubmeasurementsRead);
            _currentDatabase.InfoMeasurementsRead -= new DbPartRead(_currentDatabase_InfoMeasurementsRead);
            _currentDatabase.SubDataRead -= new DbPartRead(_currentDatabase_SubDataRead);
        }

		/// <summary>
		/// Every read method attaches these just before talking to the device and detaches them on
		/// each exit path, so repeated reads do not relay the same status message several times.
		/// </summary>
		private void RegisterCommunicationServiceEvents(ICommunicationManagerService communicationService)
		{
            communicationService.OnSendCommand += new MessageHandler(communicationService_OnSendCommand);
            communicationService.OnReceivedCommand += new MessageHandler(communicationService_OnReceivedCommand);
            communicationService.OnError += new EventHandler<CommunicationManagerEventArgs>(communicationService_OnError);
		}

		private void DeRegisterCommunicationServiceEvents(ICommunicationManagerService communicationService)
		{
			communicationService.OnSendCommand -= new MessageHandler(communicationService_OnSendCommand);
			communicationService.OnReceivedCommand -= new MessageHandler(communicationService_OnReceivedCommand);
			communicationService.OnError -= new EventHandler<CommunicationManagerEventArgs>(communicationService_OnError);
		}

		/// <summary>
		/// Keeps the shown interface in step with selections made elsewhere. Any exception while
		/// updating the view is swallowed.
		/// </summary>
		[EventSubscription("OnComPortSelectionChanged", ThreadOption.UserInterface)]
        public void CommunicationSelector_SelectedInterfaceChanged(object sender, EventArgs e)
        {
            try
            {
                // The check compares types, not instances, so a change fired by any
                // DatabaseMainViewPresenter, this one included through SelectedInterfaceChanged,
                // is ignored here.
                if (sender.GetType() == this.GetType())
                {
                    //We changed the port selection ourselves
                    return;
                }
                View.ShowSelectedCommunicationInterface(CommManager.CommunicationSelector);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A one-element array carries copy-data availability. A longer array carries, in order:
        /// active, nodes present, selection, checked, and checked datasets. For example,
        /// {true,true,false,true,true} from DeviceMemoryViewPresenter puts device memory in focus,
        /// turns off the database and clipboard flags, and enables export but not select-section.
        /// </summary>
        [EventSubscription("ViewSelectionChanged", ThreadOption.UserInterface)]
        public void DatasetListViewsSelectionChanged(object sender, EventArgs<bool[]> e)
        {
            if (sender.GetType() == typeof(DatabaseViewPresenter))
            {
                if (e.Data.Length == 1)
                {
                    _copyDataAvailable = e.Data[0];            
                }
                else
                {
                    _activeDatabase = e.Data[0];
                    _nodesInDatabase = e.Data[1];
                    _selectionInDatabase = e.Data[2];
                    _checkedInDatabase = e.Data[3];
                    _checkedDatasetsInDatabase = e.Data[4];
                    if (_activeDatabase)
                    {
                        _databaseTypeInFocus = DatabaseType.Database;
                        _activeDeviceMemory = false;
                        _activeCopyToClippboardProvider = false;
                    }
                    else 
                    {
                        // Focus is cleared only if it still belongs to the database. A database
                        // list going inactive after device memory took focus therefore leaves the
                        // device-memory focus in place.
                        if (_databaseTypeInFocus == DatabaseType.Database)
                        {
                            _databaseTypeInFocus = DatabaseType.NotAvailable;
                        }
                    }
                }
            }
            // The docking view sends a single flag that says whether it can copy to the clipboard.
            // Its report deactivates both lists but leaves _databaseTypeInFocus unchanged.
            if (sender.GetType() == typeof(DatabaseTSDockingViewPresenter))
            {
                _activeCopyToClippboardProvider = e.Data[0];
                _activeDatabase = false;
                _activeDeviceMemory = false;
            }
            
            if (sender.GetType() == typeof(DeviceMemoryViewPresenter))
            {
                if (e.Data.Length == 1)
                {
                    _copyDataAvailable = e.Data[0];
                }
                else 
                {
                    _activeDeviceMemory = e.Data[0];
                    _nodesInDeviceMemory = e.Data[1];
                    _selectionInDeviceMemory = e.Data[2];
                    _checkedInDeviceMemory = e.Data[3];
                    _checkedDatasetsInDeviceMemory = e.Data[4];
                    if (_activeDeviceMemory)
                    {
                        _databaseTypeInFocus = DatabaseType.DeviceMemory;
                        _activeDatabase = false;
                        _activeCopyToClippboardProvider = false;
                    }
                    else if (_databaseTypeInFocus == DatabaseType.DeviceMemory)
                    {
                        _databaseTypeInFocus = DatabaseType.NotAvailable;
                    }
                }
            }
            SetSelectionDependantButtons();
        }

        /// <summary>
        /// Clears only the active flags. The per-list flags survive, so the save and delete
        /// buttons, which ignore the active flags, keep their state while the other buttons become
        /// disabled.
        /// </summary>
        internal void OnFrontLeft()
        {
            _activeDatabase = false;
            _activeDeviceMemory = false;
            _activeCopyToClippboardProvider = false;
            SetSelectionDependantButtons();
        }

        /// <summary>
        /// Recomputes every selection-driven button from the flags. Save follows the device-memory
        /// checked flag and delete follows the database checked flag whatever the focus, and paste
        /// needs an active database and available copy data. View exceptions are swallowed.
        /// </summary>
        private void SetSelectionDependantButtons()
        {
            try
            {
                View.EnableSelectSection((_activeDatabase && _selectionInDatabase) || (_activeDeviceMemory && _selectionInDeviceMemory),
                                        (_activeDatabase && _nodesInDatabase) || (_activeDeviceMemory && _nodesInDeviceMemory));
                View.EnableFileExportButton((_activeDatabase && _checkedInDatabase) || (_activeDeviceMemory && _checkedInDeviceMemory));
                View.EnableSaveButton(_checkedInDeviceMemory);
                View.EnableReportButtons((_activeDatabase && _checkedInDatabase) || (_activeDeviceMemory && _checkedInDeviceMemory));
                View.EnableDeleteButton(_checkedInDatabase);
                View.EnableCopyButton((_activeDatabase && _selectionInDatabase) || (_activeDeviceMemory && _selectionInDeviceMemory));
                View.EnablePasteButton(_activeDatabase && _copyDataAvailable);
                View.EnableCopyToClipboard(_activeCopyToClippboardProvider);
            }
            catch (Exception)
            {            
            }
        }

        /// <summary>
        /// Reloads the interface list and then reapplies the selection. The same type check as in
        /// the selection handler skips collection changes this presenter type fired itself.
        /// </summary>
        [EventSubscription("OnComPortCollectionChanged", ThreadOption.UserInterface)]
        public void OnComPortCollectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == this.GetType())
                {
                    //We changed the port collection ourselves
                    return;
                }
                View.LoadAvailableCommunicationInterfaces(CommManager.CommunicationSelector);
                View.ShowSelectedCommunicationInterface(CommManager.CommunicationSelector);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any comment other than the three known values leaves the previous state unchanged.
        /// </summary>
        [EventSubscription("OnOutputProcessStateChange", ThreadOption.UserInterface)]
        public virtual void OnOutputProcessStateChange(object sender, EventArgsObjectModel e)
        {
            switch (e.Comment)
            {
                case "Yes":
                    _outputProcessState = "Yes";
                    break;
                case "No":
                    _outputProcessState = "No";
                    break;
                case "Cancel":
                    _outputProcessState = "Cancel";
                    break;
            }
        }

        /// <summary>
        /// Reads the device index and returns the read result. Through the ref argument it tells
        /// the caller whether device memory was the last database type; that value is set even when
        /// the method returns false early. If device memory was last, saveDatasetCurrent(true) may
        /// be cancelled, and that stops the method before anything else happens.
        /// </summary>
        internal bool OnReadIdxFromDeviceMainNode(ref bool isDeviceEnabled)
		{
            isDeviceEnabled = ObjectModelService.DatabaseTypeLast == DatabaseType.DeviceMemory;


            if (isDeviceEnabled && ObjectModelService.saveDatasetCurrent(true) == DialogResult.Cancel)
            {
                return false;
            }

            // The close notification goes out before _outputProcessState is checked, so the check
            // sees any "Cancel" stored through OnOutputProcessStateChange up to that point.
            this.WorkItem.EventTopics["ObjectModelNotification"].Fire
                (this, new EventArgsObjectModel(Notifications.OnDeviceMemoryClose, "Database"), this.WorkItem, PublicationScope.Global);

            if (isDeviceEnabled)
            {
                if (_outputProcessState == "Cancel")
                {
                    _outputProcessState = "Yes";
                    return false;
                }
                this.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
            }

            // Progress and status start before the modal dialog opens and stop on both return
            // paths below.
            NotifyCommunicationStart();
            DeRegisterDatabaseEvents();
            WaitFormDatabase waitFormDatabase = new WaitFormDatabase(View.GetShellForm(), this, DeviceMemoryCmd.ReadIdxMainNodes);
            waitFormDatabase.ShowDialog();
            // The ID_ErrorReadingMeasurements message is matched by its localized text. Such a
            // read counts as partly usable: it skips this early return, still shows its error, and
            // goes on through the calibration check and the list update.
            if (!_communicationResult.Result &&
				!_communicationResult.Message.Text.Equals(LanguagePicker.Instance.GetValueForID("ID_ErrorReadingMeasurements")))
			{
				NotifyCommunicationStop();
				string caption = _communicationResult.Message.Caption;
				string text = _communicationResult.Message.Text;
				ShowErrorMessage(caption, text);
                RegisterDatabaseEvents();
                if (_currentDatabase != null)
                {
                    this.WorkItem.EventTopics["RefreshDeviceMemoryListView"].Fire(this,
                        new EventArgs<IDatabaseBase>(_currentDatabase), this.WorkItem, PublicationScope.Global);
                }
				// Always false here. Only an existing database refreshes its list, since a failed
				// read keeps the previous one.
				return _communicationResult.Result;
			}
 
			if (!_communicationResult.Result &&
				_communicationResult.Message.Text.Equals(LanguagePicker.Instance.GetValueForID("ID_ErrorReadingMeasurements")))
			{
				string caption = _communicationResult.Message.Caption;
				string text = _communicationResult.Message.Text;
				ShowErrorMessage(caption, text);
			}

			// The calibration check runs after both successful and partly failed reads, and its
			// failure is reported on its own without changing the return value.
			if (!_commManagerService.CheckCalibrationIfNecessary())
			{
				string caption = LanguagePicker.Instance.GetValueForID("ID_CheckCalibrationIfNecessaryReadoutFailedCaption");
				string text = LanguagePicker.Instance.GetValueForID("ID_CheckCalibrationIfNecessaryReadoutFailedText");
				ShowErrorMessage(caption, text);
			}

            NotifyCommunicationStop();
            RegisterDatabaseEvents();
            // Refresh dataset list
            this.WorkItem.EventTopics["UpdateDeviceMemoryListView"].Fire(this,
                new EventArgs<IDatabaseBase>(_currentDatabase), this.WorkItem, PublicationScope.Global);
            // For example, a read that fails with ID_ErrorReadingMeasurements shows that error,
            // updates the list from the database that is now current, and returns false.
            return _communicationResult.Result;
		}

		/// <summary>
		/// Loads a measurement's submeasurement info through the modal wait form. On failure it
		/// shows the error and clears the center view. Exceptions are swallowed.
		/// </summary>
		[EventSubscription("ReadDeviceIdxInfoSubMeasurementNodes", ThreadOption.UserInterface)]
		public void ReadDeviceIdxInfoSubNodes(object sender, EventArgs<IMeasurementNewAlritra> e)
		{
			try
			{
				WaitFormDatabase waitFormDatabase = new WaitFormDatabase(View.GetShellForm(), this, DeviceMemoryCmd.ReadIdxSubNodes, e);
				waitFormDatabase.ShowDialog();
                if (!_communicationResult.Result)
				{
					string caption = _communicationResult.Message.Caption;
					string text = _communicationResult.Message.Text;
					ShowErrorMessage(caption, text);
					ClearCenterView();
				}
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Loads a screenshot through the modal wait form. On failure it shows the message box
        /// directly, so an empty caption or text is not replaced by the defaults that
        /// ShowErrorMessage would supply.
        /// </summary>
        [EventSubscription("ReadScreenshot", ThreadOption.UserInterface)]
        public void ReadScreenshotFromDevice(object sender, EventArgs<IMeasurementNewAlritra> e)
        {
            try
            {
                WaitFormDatabase waitFormDatabase = new WaitFormDatabase(View.GetShellForm(), this, DeviceMemoryCmd.ReadScreenshot, e);
                waitFormDatabase.ShowDialog();
                if (!_communicationResult.Result)
                {
                    MessageBoxView messageBoxView = new MessageBoxView(_communicationResult.Message.Text,
                        _communicationResult.Message.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    messageBoxView.ShowDialog();
                    
                    ClearCenterView();

                    // The direct cast throws if submeasurement 1 is not a screenshot, and the
                    // catch below then ends the handler with nothing more done. A null result ends
                    // it before the item is marked failed.
                    ISubMeasurementScreenshotAlritra subMeasurementScreenshot = (ISubMeasurementScreenshotAlritra)e.Data.GetSubmeasurement(1);
                    if (subMeasurementScreenshot == null)
                    {
                        return;
                    }
                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetAsFailed"].Fire(this,
                            new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(
                                new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(subMeasurementScreenshot, e.Data)),
                            this.WorkItem, PublicationScope.Global);
                    this.WorkItem.EventTopics["StatusUpdate"].Fire(this,
                        new EventArgs<string>(""), this.WorkItem, PublicationScope.Global);
                }

            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Loads one submeasurement through the modal wait form. A failure whose caption or text is
		/// empty only clears the center view, without a message box.
		/// </summary>
		[EventSubscription("ReadSubMeasurement", ThreadOption.UserInterface)]
		public void ReadSubMeasurementFromDevice(object sender, EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> e)
		{
			try
			{
				WaitFormDatabase waitFormDatabase = new WaitFormDatabase(View.GetShellForm(), this, DeviceMemoryCmd.ReadSubMeasurement, e);
				waitFormDatabase.ShowDialog();
				if (!_communicationResult.Result)
				{
					string caption = _communicationResult.Message.Caption;
					string text = _communicationResult.Message.Text;
					if (!String.IsNullOrEmpty(caption) && !String.IsNullOrEmpty(text))
					{
						ShowErrorMessage(caption, text);
					}
					ClearCenterView();
				}
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Completes the measurements and screenshots in the list through the modal wait form. It
        /// then lists any failures, using the flag, failure lists and _communicationResult left by
        /// ReadDeviceIdxEntriesOfInterest(e).
        /// </summary>
        [EventSubscription("ReadDeviceIdxEntriesOfInterest", ThreadOption.UserInterface)]
        public void ReadDeviceIdxEntriesOfInterest(object sender, EventArgs<List<IMeasurementNewAlritra>> e)
        {
			try
			{
				WaitFormDatabase waitFormDatabase = new WaitFormDatabase(View.GetShellForm(), this, DeviceMemoryCmd.ReadDeviceIdxEntriesOfInterest, e);
				waitFormDatabase.ShowDialog();

				if (_showNotCorrectReadOutMeasurements)
				{
					ShowNotCorrectReadOutMeasurements(_failedScreenshotsNewAlritra, _failedMeasurementsNewAlritra);
				}
				// ClearEntriesOfInterest runs on either branch, so the lists from this read are
				// dropped before the next read can start.
				if (_showNotCorrectReadOutMeasurements)
				{
					ClearEntriesOfInterest();
				}
				else
				{
					ClearEntriesOfInterest();
				}
			}
			catch (Exception)
			{
			}
        }

        /// <summary>
        /// Shows the docking view and asks the layout to load; that OnLoadLayout topic alone is
        /// limited to this WorkItem. It then sets the starting button states, loads the
        /// communication interfaces and gives device memory the initial focus.
        /// </summary>
        public override void OnViewReady()
		{
			base.OnViewReady();
            _databaseDockingView = this.ShowViewInWorkspace<DatabaseTSDockingView>("DatabaseDockingWorkspace");
			//view Layout
			EventTopic eventTopicOnLoadLayout = WorkItem.EventTopics["OnLoadLayout"];
			eventTopicOnLoadLayout.Fire(this, (EventArgs)null, WorkItem, PublicationScope.WorkItem);
			//define Button group layout
			View.ShowCopyPasteButtonsSection(true);
			View.EnableCopyPasteSection(false);
			View.ShowImportExportButtonsSection(true);
			View.EnableImportExportSection(false);
			View.EnableFileImportButton(true);
			View.ShowReportButtonsSection(true);
			View.EnableReportButtons(false);

			View.LoadAvailableCommunicationInterfaces(CommManager.CommunicationSelector);
			View.ShowSelectedCommunicationInterface(CommManager.CommunicationSelector);

			_databaseTypeInFocus = DatabaseType.DeviceMemory;
		}

        /// <summary>
        /// Fires the general layout reset before the database-specific one, both globally and with
        /// null arguments.
        /// </summary>
        public void ResetLayoutDatabase()
        {
            EventTopic eventTopicOnResetLayout = WorkItem.EventTopics["OnResetLayout"];
            eventTopicOnResetLayout.Fire(this, null, WorkItem, PublicationScope.Global);
            eventTopicOnResetLayout = WorkItem.EventTopics["OnResetLayoutDatabase"];
            eventTopicOnResetLayout.Fire(this, null, WorkItem, PublicationScope.Global);
        }
        #endregion private

 
        #region public

		public void OnCloseView()
		{
			CloseView();
		}

		/// <summary>
		/// Creates the view as a new smart part of this WorkItem and shows it in the named
		/// workspace, which must exist in WorkItem.Workspaces.
		/// </summary>
		protected virtual TView ShowViewInWorkspace<TView>(string workspaceName)
        {
            TView view = WorkItem.SmartParts.AddNew<TView>();
            WorkItem.Workspaces[workspaceName].Show(view);
            return view;
        }

        /// <summary>
        /// Reuses the given view when it is not null; otherwise it creates one as the first
        /// overload does.
        /// </summary>
        protected virtual TView ShowViewInWorkspace<TView>(TView view, string workspaceName)
        {
            if (view == null)
            {
                view = WorkItem.SmartParts.AddNew<TView>();
            }
            WorkItem.Workspaces[workspaceName].Show(view);
            return view;
        }

        /// <summary>
        /// Only DatabaseListBaseViewPresenter senders update LastActiveView, which
        /// OnCopyToClipboard later inspects. Any other object leaves it unchanged.
        /// </summary>
        private void SaveAsLastActive(object aLastActiveView)
        {
            if (aLastActiveView is DatabaseListBaseViewPresenter)
            {
                _objectModelService.LastActiveView = ((DatabaseListBaseViewPresenter)aLastActiveView).View;
            }
        }

        internal void OnCutDatabaseEntry()
        {
			MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
			messageBoxView.ShowDialog();
			WorkItem.EventTopics["OnCutDatabaseEntry"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);        
        }

		internal void OnZipExport()
		{
			MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
			messageBoxView.ShowDialog();
			WorkItem.EventTopics["OnZipExport"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);        
		}

		internal void OnZipImport()
		{
			MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
			messageBoxView.ShowDialog();
			WorkItem.EventTopics["OnZipImport"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);        
		}

        /// <summary>
        /// Used after failed reads so the center view does not keep showing data from an earlier
        /// dataset.
        /// </summary>
        public void ClearCenterView()
		{
			WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);        
		}

		/// <summary>
		/// Subscribers receive the focused list type, including NotAvailable when no list has
		/// focus.
		/// </summary>
		internal void SelectItem()
		{
			WorkItem.EventTopics["NotifySelectItems"].Fire
				(this, new EventArgs<Jalvanor.SRM3006.ObjectModel.Model.Interfaces.DatabaseType>(_databaseTypeInFocus), WorkItem, PublicationScope.Global);                
		}

		internal void SelectAllItems()
		{
			WorkItem.EventTopics["NotifySelectAllItems"].Fire
				(this, new EventArgs<Jalvanor.SRM3006.ObjectModel.Model.Interfaces.DatabaseType>(_databaseTypeInFocus), WorkItem, PublicationScope.Global);                
		}

		/// <summary>
		/// The close notification and view clearing from OnChangeDatabase go out before the new
		/// database is opened.
		/// </summary>
		internal void OnOpenDatabase(string aDatabaseToOpen)
		{
			OnChangeDatabase();
			_objectModelService.openDatabase(aDatabaseToOpen);
		}

		internal void OnNewDatabase(string aNewDatabase)
		{
			OnChangeDatabase();
			_objectModelService.newDatabase(aNewDatabase);
		}

		/// <summary>
		/// Fires nothing unless the database list has focus. When device memory is focused, opening
		/// or creating a database sends no close notification.
		/// </summary>
		private void OnChangeDatabase()
		{
			bool isDatabaseEnabled = _databaseTypeInFocus == DatabaseType.Database;

			if (isDatabaseEnabled)
			{
				this.WorkItem.EventTopics["ObjectModelNotification"].Fire
					(this, new EventArgsObjectModel(Notifications.OnDatabaseClose, "Database"), this.WorkItem, PublicationScope.Global);

				this.WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
			}
		}

		/// <summary>
		/// Splits the list by type, reads measurements first and screenshots second, and records
		/// whether any item failed. When both kinds are present, CompleteScreenshots replaces
		/// _communicationResult, so later messages reflect the screenshot read. For example, with
		/// two measurements read fine and one screenshot failing, the flag ends true and the result
		/// holds the screenshot failure.
		/// </summary>
		public void ReadDeviceIdxEntriesOfInterest(EventArgs<List<IMeasurementNewAlritra>> e)
		{
			List<IMeasurementNewAlritra> allMeasurements = e.Data;
			SeperateScreenshotsAndMeasurements(allMeasurements, out _screenshotsNewAlritra, out _measurementsNewAlritra);
			NotifyCommunicationStart();

			// Reset before the reads. Each Complete helper then sets the flag, and the screenshot
			// helper ORs its outcome in so a measurement failure is not lost.
			_showNotCorrectReadOutMeasurements = false;
			if(_measurementsNewAlritra != null && _measurementsNewAlritra.Count > 0)
			{
				if(!CompleteMeasurementsWhereNecesary(_measurementsNewAlritra, out _failedMeasurementsNewAlritra))
				{
					_showNotCorrectReadOutMeasurements = true;
				}
				// Needs a non-null failure list from the measurement read. A false return alone is
				// already enough to set the flag.
				if (_failedMeasurementsNewAlritra.Count > 0)
				{
					_showNotCorrectReadOutMeasurements = true;
				}
			}
			if (_screenshotsNewAlritra != null && _screenshotsNewAlritra.Count > 0)
			{
				if (!CompleteScreenshots(_screenshotsNewAlritra, out _failedScreenshotsNewAlritra))
				{
					_showNotCorrectReadOutMeasurements = true;
				}
				if (_failedScreenshotsNewAlritra.Count > 0)
				{
					_showNotCorrectReadOutMeasurements = true;
				}
			}

			NotifyCommunicationStop();
             
        }

        internal void OnReadBitmapFromDevice()
		{
			MessageBoxView messageBoxView = new MessageBoxView("Not implemented!");
			messageBoxView.ShowDialog();
            WorkItem.EventTopics["OnReadBitmapFromDevice"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);        
        }

        #endregion public

		#region Device Memory Worker Thread Read methods used 

		/// <summary>
		/// Starts with a fresh result. The read passes that field by ref, so the service can store
		/// its outcome there directly.
		/// </summary>
		public void ReadDeviceIdxInfoMainNodesAsync()
		{
			_communicationResult = new CommunicationResult();
			
			IDatabaseBase currentDatabase = ReadDeviceIdxInfoMainNodes(ref _communicationResult);
            // Only a returned database replaces and disposes the current one. After a failed read
            // the previous database and its list stay in use, and the result is forced to false.
            if (currentDatabase != null)
			{
                if (_currentDatabase != null)
                {
                    _currentDatabase.Dispose();
                }
                _currentDatabase = currentDatabase;
			}
			if (currentDatabase == null)
			{
				_communicationResult.Result = false;
			}
		}

		/// <summary>
		/// Reads submeasurement info only for a measurement that does not have it yet; otherwise it
		/// just reports success. On failure the dataset is shown as failed; on success Result is
		/// set to true again.
		/// </summary>
		public void ReadDeviceIdxInfoSubNodesAsync(EventArgs<IMeasurementNewAlritra> e)
		{
			_communicationResult = new CommunicationResult();
			
			IMeasurementNewAlritra measurement = e.Data;
			if (!measurement.IsInfoSubMeasurementsRead)
			{
				ICommunicationManagerService commManager = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));

				NotifyCommunicationStart();
				RegisterCommunicationServiceEvents(commManager);
				_communicationResult = commManager.ReadDeviceIdxInfoSubNodes(measurement);
				if (!_communicationResult.Result)
				{
					DeRegisterCommunicationServiceEvents(commManager);

                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
							new EventArgs<IMeasurementNewAlritra>(e.Data), this.WorkItem, PublicationScope.Global);
				}
				else
				{
					DeRegisterCommunicationServiceEvents(commManager);
					_communicationResult.Result = true;
				}
				NotifyCommunicationStop();
			}
			else
			{
				_communicationResult.Result = true;
			}
			// The flag is checked again after any read, so the info view is shown from here only
			// while the measurement still reports its submeasurement info as unread.
			if (!measurement.IsInfoSubMeasurementsRead)
			{
				this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfo"].Fire(this,
                        new EventArgs<IMeasurementNewAlritra>(measurement), this.WorkItem, PublicationScope.Global);  
			}
		}

        /// <summary>
        /// Null data returns at once with the fresh result left as constructed. If submeasurement
        /// info is already present, the screenshot is taken from submeasurement 1 without device
        /// traffic. Otherwise a one-element ReadScreenshots call fetches it.
        /// </summary>
        public void ReadScreenshotFromDeviceAsync(EventArgs<IMeasurementNewAlritra> e)
        {
            _communicationResult = new CommunicationResult();
            if (e.Data == null)
            {
                return;
            }
            if (e.Data.IsInfoSubMeasurementsRead)
            {
                ISubMeasurementScreenshotAlritra subMeasurementScreenshot = (e.Data.GetSubmeasurement(1)) as ISubMeasurementScreenshotAlritra;
                if (subMeasurementScreenshot == null)
                {
                    // A missing screenshot counts as a failure only when the measurement frame is
                    // OK. It is then shown as failed with a null key; when the frame is not OK the
                    // read succeeds and nothing is shown.
                    if (e.Data.IsMeasurementFrameOk)
                    {
                        _communicationResult.Result = false;
                        _communicationResult.Message.Caption = LanguagePicker.Instance.GetValueForID("ID_ReadSubMeasurementFailedScreenshotCaption");
                        _communicationResult.Message.Text = LanguagePicker.Instance.GetValueForID("ID_ReadSubMeasurementFailedScreenshotText");

                        this.WorkItem.EventTopics["ShowDeviceMemoryDatasetAsFailed"].Fire(this,
                            new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(subMeasurementScreenshot, e.Data)),
                            this.WorkItem, PublicationScope.Global);

                    }
                    else
                    {
                        _communicationResult.Result = true;
                    }
                    return;
                }
                else
                {
                    _communicationResult.Result = true;
                    this.WorkItem.EventTopics["ShowDeviceMemoryDataset"].Fire(this,
                        new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(new KeyValuePair<ISubMeasurementAlritra,IMeasurementNewAlritra>(subMeasurementScreenshot, e.Data)),
                        this.WorkItem, PublicationScope.Global);                        
                    return;
                }
            }
            ICommunicationManagerService commManager = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));
            try
            {
                NotifyCommunicationStart();
                RegisterCommunicationServiceEvents(commManager);
                
                List<IMeasurementNewScreenshotAlritra> newScreenshots = new List<IMeasurementNewScreenshotAlritra>();
                newScreenshots.Add(e.Data as IMeasurementNewScreenshotAlritra);
                List<IMeasurementNewScreenshotAlritra> failedScreenshots = null;

                // The service fills the screenshot in the list it was given, which is why
                // submeasurement 1 is read again from newScreenshots[0].
                _communicationResult = commManager.ReadScreenshots(newScreenshots, out failedScreenshots);
				if (_communicationResult.Result)
				{
					ISubMeasurementScreenshotAlritra subMeasurementScreenshot = (newScreenshots[0].GetSubmeasurement(1)) as ISubMeasurementScreenshotAlritra;
                    if (subMeasurementScreenshot == null)
                    {
						// A read that succeeded without producing a screenshot is turned into a
						// failure with a localized message. The finally block still stops progress
						// and detaches events after this return.
						_communicationResult = new CommunicationResult();
						_communicationResult.Result = false;

						_communicationResult.Message.Caption = LanguagePicker.Instance.GetValueForID("ID_ReadSubMeasurementFailedScreenshotCaption");
						_communicationResult.Message.Text = LanguagePicker.Instance.GetValueForID("ID_ReadSubMeasurementFailedScreenshotText");

						this.WorkItem.EventTopics["ShowDeviceMemoryDatasetAsFailed"].Fire(this,
							new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(subMeasurementScreenshot, e.Data)),
							this.WorkItem, PublicationScope.Global);
						return;
                    }
                    else
                    {
						_communicationResult.Result = true;
                        this.WorkItem.EventTopics["ShowDeviceMemoryDataset"].Fire(this,
                            new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(subMeasurementScreenshot, newScreenshots[0])),
                            this.WorkItem, PublicationScope.Global);                        
                    }
                }
                else
                {
                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
                        new EventArgs<IMeasurementNewAlritra>(e.Data), this.WorkItem, PublicationScope.Global);
                }
            }
            catch (Exception ex)
            {
				Logger.WriteException(ex);
            }
            finally
            {
                DeRegisterCommunicationServiceEvents(commManager);
                NotifyCommunicationStop();
            }
        }

		/// <summary>
		/// A null submeasurement returns before any events are attached. Data already read is shown
		/// without device traffic; unread data is read first, and a failed read marks the dataset
		/// failed and keeps the failed result.
		/// </summary>
		public void ReadSubMeasurementFromDeviceAsync(EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>> e)
		{
			_communicationResult = new CommunicationResult();

			if(e.Data.Key == null)
			{
				return;
			}
			
			ICommunicationManagerService commManager = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));
			RegisterCommunicationServiceEvents(commManager);

			if (!e.Data.Key.IsSubDataReadAlritra)
			{
				NotifyCommunicationStart();
				_communicationResult = commManager.ReadSubMeasurement(e.Data.Key);
				if (!_communicationResult.Result)
				{
					NotifyCommunicationStop();
					DeRegisterCommunicationServiceEvents(commManager);

                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetAsFailed"].Fire(this,
							new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(e.Data), this.WorkItem, PublicationScope.Global);
					return;
				}
			}
			else
			{
                this.WorkItem.EventTopics["ShowDeviceMemoryDataset"].Fire(this,
                        new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(e.Data), this.WorkItem, PublicationScope.Global);                
			}
			DeRegisterCommunicationServiceEvents(commManager);
			NotifyCommunicationStop();
			// Both paths that reach this line report success, whatever the earlier read stored in
			// Result.
			_communicationResult.Result = true;
		}

		/// <summary>
		/// Marks every failed item in the list and builds one message: the base text, then one line
		/// per failure. Index 3, subindex 2 gives "3.2 &lt;type name&gt; (Data)" for a measurement
		/// and "S.3.2 &lt;type name&gt; (Image)" for a screenshot. List painting is suspended while
		/// the items are marked.
		/// </summary>
		private void ShowNotCorrectReadOutMeasurements(List<IMeasurementNewScreenshotAlritra> failedScreenshots,
													List<IMeasurementNewAlritra> failedMeasurements)
		{
			string caption = LanguagePicker.Instance.GetValueForID("ID_OnReadMeasurementCompleteFailedCaption");
			string text = LanguagePicker.Instance.GetValueForID("ID_OnReadMeasurementCompleteFailedText");
			this.WorkItem.EventTopics["SuspendPaintInDatabaseListView"].Fire(this, new EventArgs<bool>(true), this.WorkItem, PublicationScope.Global);
			StringBuilder sb = new StringBuilder();
			sb.Append(text);
			try
			{
				if (failedMeasurements != null)
				{
					foreach (IMeasurementNewAlritra measurement in failedMeasurements)
					{
						this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
								new EventArgs<IMeasurementNewAlritra>(measurement), this.WorkItem, PublicationScope.Global);
						sb.Append(Environment.NewLine);
						MeasurementType measType = MeasurementTypeConvert.GetMeasurementType(measurement.Type);
						// The type name is looked up under "ID_MeasurementTypeName." plus the enum
						// member's name, so renaming a MeasurementType member changes the key
						// used.
						sb.AppendFormat("{0} {1} (Data)", measurement.Info.Index + "." + measurement.Info.Subindex,
														  LanguagePicker.Instance.GetValueForID("ID_MeasurementTypeName." + measType.ToString()));
					}
				}

				if (failedScreenshots != null)
				{
					foreach (IMeasurementNewScreenshotAlritra measurement in failedScreenshots)
					{
						this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
								new EventArgs<IMeasurementNewAlritra>(measurement), this.WorkItem, PublicationScope.Global);
						sb.Append(Environment.NewLine);
						MeasurementType measType = MeasurementTypeConvert.GetMeasurementType(measurement.Type);
                        sb.AppendFormat("S.{0}.{1} {2} (Image)",
                                          measurement.Info.Index,
                                          measurement.Info.Subindex,
                                          LanguagePicker.Instance.GetValueForID("ID_MeasurementTypeName." + measType.ToString())
                                          );
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteException(ex);
			}
			finally
			{
				text = sb.ToString();
				this.WorkItem.EventTopics["SuspendPaintInDatabaseListView"].Fire(this, new EventArgs<bool>(false), this.WorkItem, PublicationScope.Global);
				if (!_communicationResult.Result)
				{
					caption = _communicationResult.Message.Caption;
					text = text + Environment.NewLine + Environment.NewLine + _communicationResult.Message.Text;
					ClearCenterView();
				}
				ShowErrorMessage(caption, text);
			}
		}

		#endregion Device Memory Worker Thread Read methods used 

		#region Device Memory Thread Read methods used 

		/// <summary>
		/// The caller passes _communicationResult itself by ref, so the first assignment writes
		/// that same field. ReadInfoMeasurements gets the field by ref too, and whatever it stores
		/// there becomes the shared result.
		/// </summary>
		private IDatabaseBase ReadDeviceIdxInfoMainNodes(ref CommunicationResult result)
		{
			result = _communicationResult;
			RegisterCommunicationServiceEvents(_commManagerService);
			IDatabaseBase currentDatabase = _commManagerService.ReadInfoMeasurements(ref _communicationResult);
            DeRegisterCommunicationServiceEvents(_commManagerService);
			return currentDatabase;
		}

		/// <summary>
		/// Returns false only when the service reports overall failure. Items that failed
		/// individually still return true and appear only in aFailedMeasurements. The flag is
		/// overwritten here, not combined.
		/// </summary>
		private bool CompleteMeasurementsWhereNecesary(	List<IMeasurementNewAlritra> measurements, 
														out List<IMeasurementNewAlritra> aFailedMeasurements)
		{
			ICommunicationManagerService commManager = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));
			RegisterCommunicationServiceEvents(commManager);

			_communicationResult = commManager.ReadMeasurementsComplete(measurements, out aFailedMeasurements);
			_showNotCorrectReadOutMeasurements = !_communicationResult.Result || aFailedMeasurements.Count > 0;
			if (!_communicationResult.Result)
			{
				// After a user cancel, the service's message is replaced by the generic
				// read-failed text and caption.
				if (this.UserCanceled)
				{
					MessageInfo messageInfo = _communicationResult.Message;
					messageInfo.Text = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedText");
					messageInfo.Caption = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedCaption");
					_communicationResult.Message = messageInfo;
				}
				DeRegisterCommunicationServiceEvents(commManager);
				return false;
			}
			DeRegisterCommunicationServiceEvents(commManager);
			return true;
		}

        /// <summary>
        /// Works like CompleteMeasurementsWhereNecesary but ORs its outcome into the flag, so a
        /// failure from the earlier measurement read survives.
        /// </summary>
        private bool CompleteScreenshots(List<IMeasurementNewScreenshotAlritra> screenshots,
													out List<IMeasurementNewScreenshotAlritra> aFailedScreenshots)
        {
            ICommunicationManagerService commManager = (ICommunicationManagerService)WorkItem.Services.Get(typeof(ICommunicationManagerService));
            RegisterCommunicationServiceEvents(commManager);

            _communicationResult = commManager.ReadScreenshots(screenshots, out aFailedScreenshots);
            _showNotCorrectReadOutMeasurements = _showNotCorrectReadOutMeasurements || !_communicationResult.Result || aFailedScreenshots.Count > 0;
            if (!_communicationResult.Result)
            {
                if (this.UserCanceled)
                {
                    MessageInfo messageInfo = _communicationResult.Message;
                    messageInfo.Text = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedText");
                    messageInfo.Caption = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedCaption");
                    _communicationResult.Message = messageInfo;
                }
                DeRegisterCommunicationServiceEvents(commManager);
                return false;
            }
            DeRegisterCommunicationServiceEvents(commManager);
            return true;
        }
        #endregion Device Memory Thread Read methods used 

        #region Com port selection

        /// <summary>
        /// The listeners of this global topic include this presenter type, whose handler skips the
        /// event because the sender's type matches.
        /// </summary>
        internal void ComPortCollectionChange()
		{
			WorkItem.EventTopics["OnComPortCollectionChanged"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
		}

		#endregion Com port selection

		#region Communication delegates

		/// <summary>
		/// Device errors are relayed as error status text.
		/// </summary>
		private void communicationService_OnError(object sender, CommunicationManagerEventArgs e)
		{
			WorkItem.EventTopics["StatusUpdateError"].Fire(this, new EventArgs<string>(e.Message), WorkItem, PublicationScope.Global);
		}

		private void communicationService_OnReceivedCommand(string message)
		{
		}

		/// <summary>
		/// Every sent command is echoed to the status bar. Each one containing GetDatasetCmd also
		/// steps the progress bar once, so progress advances per dataset request.
		/// </summary>
		private void communicationService_OnSendCommand(string message)
		{
			WorkItem.EventTopics["StatusUpdate"].Fire(this, new EventArgs<string>(message), WorkItem, PublicationScope.Global);
            if (message.Contains(CommandStrings.GetDatasetCmd))
            {
                EventTopic eventTopicOnUpdateProgressBar = WorkItem.EventTopics["UpdateProgressBar"];
                eventTopicOnUpdateProgressBar.Fire(this, null, WorkItem, PublicationScope.Global);
            }
		}

		/// <summary>
		/// Announces the interface as open with the transferring text and starts the pending
		/// progress bar. NotifyCommunicationStop reverses both, and the read methods call the two
		/// in pairs.
		/// </summary>
		private void NotifyCommunicationStart()
		{
            WorkItem.EventTopics["OnSelectedInterfaceOpened"].Fire(this,
                                new EventArgs<string>(LanguagePicker.Instance.GetValueForID("ID_ProgressBarItemTransfering")), WorkItem, PublicationScope.Global);
			WorkItem.EventTopics["OnStartProgressbarPending"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
		}

		private void NotifyCommunicationStop()
		{
			WorkItem.EventTopics["OnSelectedInterfaceClosed"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
			WorkItem.EventTopics["OnStopProgressbarPending"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
		}

		#endregion Communication delegates

		#region Communication interface changed

		/// <summary>
		/// A null selector or no selected interface returns without saving or firing anything. The
		/// saved value is the position in CommunicationInterfaces; for example, picking the second
		/// of three interfaces stores 1.
		/// </summary>
		internal void SelectedInterfaceChanged(ICommunicationInterfaceSelector selector)
		{
            if (selector == null)
            {
                return;
            }
            if (selector.SelectedInterface == null)
            {
                return;
            }
            SRMUserSettings.Instance.LastUsedComInterfaceIndex = selector.CommunicationInterfaces.IndexOf(selector.SelectedInterface);
            EventTopic eventTopicOnComPortSelectionChanged = WorkItem.EventTopics["OnComPortSelectionChanged"];
            eventTopicOnComPortSelectionChanged.Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
            // The interface is treated as ICommunicationPortSelectable. The port is saved only
            // when the interface supports port selection; otherwise only the index is kept.
            if (!((ICommunicationPortSelectable)selector.SelectedInterface).SupportsPortsSelection)
            {
                return;
            }
            SRMUserSettings.Instance.LastUsedComPort = ((ICommunicationPortSelectable)selector.SelectedInterface).SelectedPort;
		}

		#endregion Communication interface changed

		#region Show messages

		/// <summary>
		/// An empty text falls back to the generic read-failed text, and an empty caption falls
		/// back to the generic error title, so the box is never blank.
		/// </summary>
		private void ShowErrorMessage(string caption, string text)
		{
			if (String.IsNullOrEmpty(text))
			{
				text = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedText");
			}
			if (String.IsNullOrEmpty(caption))
			{
				caption = LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle");
			}
			MessageBoxView messageBoxView = new MessageBoxView(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			messageBoxView.ShowDialog();
		}

		#endregion Show messages

		#region Database event handlers

		/// <summary>
		/// Pairs the submeasurement with its measurement in the key/value shape that
		/// ShowDeviceMemoryDataset subscribers expect.
		/// </summary>
		private void _currentDatabase_SubDataRead(object sender, DbReadingEventArgs args)
		{
            KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra> pair = new KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>(args.SubMeasurement, args.Measurement);
            this.WorkItem.EventTopics["ShowDeviceMemoryDataset"].Fire(this, new EventArgs<KeyValuePair<ISubMeasurementAlritra, IMeasurementNewAlritra>>(pair), this.WorkItem, PublicationScope.Global);
		}

		private void _currentDatabase_InfoMeasurementsRead(object sender, DbReadingEventArgs args)
		{
            // Refreshes the device-memory list from _currentDatabase rather than from the sender.
            this.WorkItem.EventTopics["UpdateDeviceMemoryListView"].Fire(this, new EventArgs<IDatabaseBase>(_currentDatabase), this.WorkItem, PublicationScope.Global);
		}

		private void currentDatabase_InfoSubmeasurementsRead(object sender, DbReadingEventArgs args)
		{
			// Events without a measurement are ignored.
			if (args.Measurement == null)
			{
				return;
			}
			this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfo"].Fire(this, new EventArgs<IMeasurementNewAlritra>(args.Measurement), this.WorkItem, PublicationScope.Global);
		}

        #endregion Database event handlers

        #region ImportExportLogic

        /// <summary>
        /// Splits by runtime type: any IMeasurementNewScreenshotAlritra goes to the screenshot
        /// list, and everything else goes to the measurement list. Both out lists are always new
        /// and non-empty input order is kept.
        /// </summary>
        private void SeperateScreenshotsAndMeasurements(List<IMeasurementNewAlritra> allMeasurements, 
								out List<IMeasurementNewScreenshotAlritra> screenshotsNewAlritra,
								out List<IMeasurementNewAlritra> measurementsNewAlritra)
        {
			screenshotsNewAlritra = new List<IMeasurementNewScreenshotAlritra>();
			measurementsNewAlritra = new List<IMeasurementNewAlritra>();
			foreach (IMeasurementNewAlritra measurementAlritra in allMeasurements)
            {
				if(measurementAlritra is IMeasurementNewScreenshotAlritra)
				{
					screenshotsNewAlritra.Add(measurementAlritra as IMeasurementNewScreenshotAlritra);
				}
				else
				{
					measurementsNewAlritra.Add(measurementAlritra);
				}
            }
        }

        #endregion ImportExportLogic

        #region unLogic

        internal void OnPasteDatabaseEntry()
        {
        }

        internal void OnDeleteDatabaseEntry()
        {
        }

        /// <summary>
        /// Chooses what to copy from the last active view. A registers view copies by the data type
        /// of the current dataset's frame, and the general info view exports its info. Other frame
        /// data types copy nothing.
        /// </summary>
        internal void OnCopyToClipboard()
        {
            IDataOutCopy dataOutCopy = new DataOutCopy(_objectModelService);
            if (_objectModelService.LastActiveView is RegistersView)
            {
                switch (_objectModelService.DatasetComplete.MeasurementFrame.MeasurementFrameDataType)
                {
                    case MeasurementFrameDataType.DatasetScreenshot:
                        dataOutCopy.ExportToClipboardScreenshot();
                        break;
                    case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                        // The display mode is compared by its enum name, so renaming the Graphical
                        // member changes which export path runs.
                        string mode = (_objectModelService.ViewOptions.DataDisplayMode).ToString();
                        if (mode.Equals("Graphical"))
                        {
                            dataOutCopy.ExportToClipboardGraph();
                        }
                        else
                        {
                            MeasurementType measurementType = _objectModelService.DatasetComplete.MeasurementFrame.MeasurementFrameInfo.MeasurementType;
                            dataOutCopy.ExportToClipboard(measurementType);
                        }
                        break;
                }
            }

			if (_objectModelService.LastActiveView is GeneralInfoView.GeneralInfoView)
			{
				dataOutCopy.ExportGeneralInfo();
			}
        }

        /// <summary>
        /// Fires OnCopyDatabaseEntry; the subscribers of that topic do the copying.
        /// </summary>
        public void OnCopyFromDeviceMemory()
		{
            this.WorkItem.EventTopics["OnCopyDatabaseEntry"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
		}

        public void OnDeleteInDatabase()
		{
            this.WorkItem.EventTopics["OnDeleteDatabaseEntry"].Fire(this, new EventArgsDatabase(Notifications.OnDeleteDatasets), this.WorkItem, PublicationScope.Global);
        }

        /// <summary>
        /// Offers single-file export only when the focused list has checked datasets. On OK the
        /// dialog's separators, GPS, date, time, folder and file options are copied into the export
        /// service before OnCsvExport fires, so subscribers read them from there. Cancel leaves the
        /// service untouched.
        /// </summary>
        public void OnCsvExport()
        {
            IProjectManagerService projectManagerService = (IProjectManagerService)this.WorkItem.Services.Get(typeof(IProjectManagerService));
            IDatabaseCsvExportService databaseExport = WorkItem.Services.Get<IDatabaseCsvExportService>();
            ExportDbToCsvView exportDatabaseDatasetsView = new ExportDbToCsvView(projectManagerService);
            exportDatabaseDatasetsView.ExportToSingleFileEnabled = (_activeDatabase && _checkedDatasetsInDatabase) || (_activeDeviceMemory && _checkedDatasetsInDeviceMemory);

            DialogResult dialogResult = exportDatabaseDatasetsView.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                databaseExport.colSep = exportDatabaseDatasetsView.colSep;
                databaseExport.decSep = exportDatabaseDatasetsView.decSep;
                databaseExport.selGpsFormat = exportDatabaseDatasetsView.selGpsFormat;
                databaseExport.selGpsAltitude = exportDatabaseDatasetsView.selGpsAltitude;
                databaseExport.selDateFormat = exportDatabaseDatasetsView.selDateFormat;
                databaseExport.selTimeFormat = exportDatabaseDatasetsView.selTimeFormat;
                databaseExport.selFolder = exportDatabaseDatasetsView.selectedFolder;
                databaseExport.oneFile = exportDatabaseDatasetsView.oneFile;
                this.WorkItem.EventTopics["OnCsvExport"].Fire(this, new EventArgsDatabase(Notifications.OnExportDatasets, "Create export button click"), this.WorkItem, PublicationScope.Global);
            }
        }
        public void OnPasteToDatabase()
        {
            this.WorkItem.EventTopics["OnPasteDatasets"].Fire(this, new EventArgsDatabase(Notifications.OnPasteDatasets, " Paste button click"), this.WorkItem, PublicationScope.Global);
        }

        public void OnSaveToDatabase()
        {
            this.WorkItem.EventTopics["OnSaveDatasets"].Fire(this, new EventArgsDatabase(Notifications.OnSaveDatasets, "Save button click"), this.WorkItem, PublicationScope.Global);
        }

        #endregion unLogic

        #region ReadDeviceIdxEntriesOfInterest results post processing

        private void NotifyErrorDuringReadDeviceIdxEntriesOfInterest(List<IMeasurementNewScreenshotAlritra> failedScreenshots,
                                                                    List<IMeasurementNewAlritra> failedMeasurements)
        {
            this.WorkItem.EventTopics["SuspendPaintInDatabaseListView"].Fire(this, new EventArgs<bool>(true), this.WorkItem, PublicationScope.Global);
            if (failedMeasurements != null)
            {
                foreach (IMeasurementNewAlritra measurement in failedMeasurements)
                {
                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
                                new EventArgs<IMeasurementNewAlritra>(measurement), this.WorkItem, PublicationScope.Global);
                }
            }

            if (failedScreenshots != null)
            {
                foreach (IMeasurementNewScreenshotAlritra screenshot in failedScreenshots)
                {
                    this.WorkItem.EventTopics["ShowDeviceMemoryDatasetInfoAsFailed"].Fire(this,
                                new EventArgs<IMeasurementNewAlritra>(screenshot), this.WorkItem, PublicationScope.Global);
                }
            }
             this.WorkItem.EventTopics["SuspendPaintInDatabaseListView"].Fire(this, new EventArgs<bool>(false), this.WorkItem, PublicationScope.Global);
        }
        /// <summary>
        /// Empties, trims and nulls each of the four lists. The next split creates new lists, and
        /// ShowNotCorrectReadOutMeasurements accepts null failure lists.
        /// </summary>
        private void ClearEntriesOfInterest()
        {
            if (_failedMeasurementsNewAlritra != null)
            {
                _failedMeasurementsNewAlritra.Clear();
                _failedMeasurementsNewAlritra.TrimExcess();
                _failedMeasurementsNewAlritra = null;
            }

            if (_failedScreenshotsNewAlritra != null)
            {
                _failedScreenshotsNewAlritra.Clear();
                _failedScreenshotsNewAlritra.TrimExcess();
                _failedScreenshotsNewAlritra = null;
            }

            if (_measurementsNewAlritra != null)
            {
                _measurementsNewAlritra.Clear();
                _measurementsNewAlritra.TrimExcess();
                _measurementsNewAlritra = null;
            }

            if (_screenshotsNewAlritra != null)
            {
                _screenshotsNewAlritra.Clear();
                _screenshotsNewAlritra.TrimExcess();
                _screenshotsNewAlritra = null;
            }
        }

        internal void OnCsvImport()
        {
            if (_csvImportHandler == null)
            {
                _csvImportHandler = new CsvImportHandler(this.WorkItem);
            }
            _csvImportHandler.InitiateImport();
        }

        /// <summary>
        /// Only RequestImportDatasets is forwarded to the import handler. Every other notification
        /// on this topic is ignored here, including the close notifications this presenter fires
        /// itself.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ObjectModelServiceRequest(object sender, EventArgsObjectModel e)
        {
            if (e.Notification == Notifications.RequestImportDatasets)
            {
                _csvImportHandler.ObjectModelServiceRequest(sender, e);
            }
        }
        #endregion ReadDeviceIdxEntriesOfInterest results post processing

        #region Report

        /// <summary>
        /// Opens the report wizard at the last report directory. On OK it copies the header, footer
        /// text and save destination into the report service before OnCreateReport fires. Cancel
        /// fires nothing.
        /// </summary>
        public void OnCreateReport()
        {
            ICreateReportService createReportService = WorkItem.Services.Get<ICreateReportService>();
            IProjectManagerService projectManagerService = WorkItem.Services.Get<IProjectManagerService>();
            var reportObject = new ReportWizard.ReportWizard(projectManagerService, SRMUserSettings.Instance.SelectedFileReportDirectory);
            if (reportObject.ShowDialog() == DialogResult.OK)
            {
                createReportService.headertext = reportObject._reportHeader;
                createReportService.bottomtext = reportObject._reportBottom;
                createReportService.savertffilename = reportObject._saveDestination;
                WorkItem.EventTopics["OnCreateReport"].Fire(this, new EventArgsDatabase(Notifications.OnCreateReport, "Create report button click"), WorkItem, PublicationScope.Global);
            }
        }

        internal void OnPrintReport()
        {
			MessageBoxView messageBoxView = new MessageBoxView("Print Report not implemented!");
			WorkItem.EventTopics["OnPrintReport"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
        }

        public void OnReportPreview()
        {
            WorkItem.EventTopics["OnCreateReport"].Fire(this, new EventArgs(), this.WorkItem, PublicationScope.Global);
            MessageBoxView messageBoxView = new MessageBoxView("Report Preview not implemented!");
            Form reportPreview = new ReportPreview(new GenericGraphData(WorkItem.Services.Get<IObjectModelService>()));
            reportPreview.Show();
        }
        #endregion Report
    }
}
