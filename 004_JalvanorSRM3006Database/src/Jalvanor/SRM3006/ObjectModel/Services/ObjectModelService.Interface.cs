using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

using Jalvanor.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;

using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Database.Views.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Data;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.PM.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.AttachedInfo;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.ViewOptions;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services
{
    /// <summary>
    /// Implements both service interfaces with one shared set of *Current fields. Whatever a view
    /// reads through either interface therefore reflects the dataset that the handlers below loaded
    /// last, whether it came from device memory or from the file database.
    /// </summary>
    public class ObjectModelService : IObjectModelService, IObjectModelServiceDatasetAccess
    {
        #region members

          /// <summary>
          /// The work item whose EventTopics carry the notifications this service fires, and whose
          /// Services supply the project manager that output falls back to for raw device memory.
          /// It is assigned once in the constructor.
          /// </summary>
          private WorkItem            _thisWorkItem = null;
          /// <summary>
          /// Owns the file work: index loading, dataset serialization, voice comments and the
          /// output process. Its PersistencyManagerRequest event is wired to
          /// ObjectModelServiceRequest, so the manager and this service call each other by request
          /// name.
          /// </summary>
          private PersistencyManager  _persistencyManager = null;

          /// <summary>
          /// Tracks how far the current dataset has been built: datasetObsolete,
          /// measurementFrameInitialized, datasetInitialized and finally datasetLoaded. The three
          /// Changed handlers and storeDatasetCompleteActive act only on datasetLoaded, so changes
          /// made while a dataset is still being assembled are neither counted as edits nor
          /// snapshotted.
          /// </summary>
          private ModelState          _objectModelState;
          /// <summary>
          /// Records what the service is doing: idle, loadingActiveDataset or outputting.
          /// ShowDeviceMemoryDataset and OnAddView promote a dataset to active or fire their
          /// notifications only while it reads loadingActiveDataset. The public setter lets callers
          /// choose that mode before they trigger device reads.
          /// </summary>
          private ServiceState        _objectModelServiceState;
          /// <summary>
          /// Raised by the Changed handlers when the evaluation, view options or attached info of a
          /// loaded database dataset are edited. saveDatasetCurrent writes the dataset only when
          /// this flag is set, and both that method and updateActiveDatasetState reset it.
          /// </summary>
          private bool                _datasetAdornmentsOrExtensionsHaveChangedInDatabase;
          /// <summary>
          /// The same flag for a loaded device-memory dataset. saveDatasetCurrent and
          /// cleanupDeviceMemory clear it.
          /// </summary>
          private bool                _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory;
          /// <summary>
          /// Set together with the device-memory dirty flag and exposed as
          /// DoDeviceMemorySaveOnApplicationClose. cleanupDeviceMemory clears it, and so does
          /// updateActiveDatasetState when an output answered Yes or No for the active
          /// device-memory frame.
          /// </summary>
          private bool                _doDeviceMemorySaveOnApplicationClose;
          /// <summary>
          /// Set by output for processes that change the database file. outputFinish fires
          /// DatabaseChanged only when this is true, then clears it; outputStart clears it as well.
          /// </summary>
          private bool                _databaseHasChanged;
          /// <summary>
          /// Set only by a DeviceMemorySave output that answered Yes, and cleared again by
          /// outputStart and outputFinish.
          /// </summary>
          private bool                _deviceMemoryHasChanged;
          /// <summary>
          /// The store the current dataset was last taken from, exposed as DatabaseTypeLast. Its
          /// starting value, DeviceMemoryConnection, is a type that getDatabase maps to no store.
          /// </summary>
          private DatabaseType        _databaseTypeLast;
          /// <summary>
          /// The display mode to reapply when the next dataset is shown. It is captured from the
          /// outgoing view options only when those options offer GraphAndTable or ResultTrace, and
          /// viewOptions_Changed updates it whenever the user switches the display mode.
          /// </summary>
          private DisplayMode         _dataDisplayModeLast;
          /// <summary>
          /// Makes ShowDeviceMemoryDataset handle screenshots in two calls while
          /// _screenshotUpdateOneStep is false. The first call only re-reads through OnAddView and
          /// sets this flag; the next call builds the screenshot and clears the flag.
          /// </summary>
          private bool                _screenshotUpdateReadOnce;
          /// <summary>
          /// Reset by outputStart and set by the first output call of a run.
          /// </summary>
          private bool                _outputDatasetInitialized;
          /// <summary>
          /// Counts the NotifyDatasetWasOutput requests since the last outputStart. It is read
          /// through DatasetOutputCounter.
          /// </summary>
          private int                 _datasetOutputCounter;
          /// <summary>
          /// The display mode saved together with the active snapshot.
          /// restoreDatasetCompleteCurrent copies it back into _dataDisplayModeLast, and
          /// outputStart resets it to measurementData.
          /// </summary>
          private DisplayMode         _dataDisplayModeReference;
          /// <summary>
          /// The index row passed to the output call now running. outputFinish sets it back to
          /// null.
          /// </summary>
          private IDatabaseIdxRow     _databaseIdxRowSrc;

          /// <summary>
          /// The raw device measurement whose frame is current. ShowDeviceMemoryDataset compares it
          /// by reference, so the parent frame is rebuilt only when a different measurement object
          /// arrives.
          /// </summary>
          private Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra _measurementNewAlritra;
          /// <summary>
          /// The raw sub-measurement of the current device-memory frame. Both
          /// initializeMeasurementFrameCurrent overloads and ShowDeviceMemoryDataset replace it.
          /// </summary>
          private Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra _subMeasurementAlritra;
          /// <summary>
          /// The raw device memory from the last UpdateDeviceMemoryListView event. Each rebuild of
          /// _deviceMemory in ShowDeviceMemoryDataset, loadDataset and output wraps this object in
          /// a new DeviceMemory.
          /// </summary>
          private Database_DeviceMemory.Interfaces.IDeviceMemory             _deviceMemoryAlritra;

          /// <summary>
          /// The four stores that getDatabase returns by DatabaseType. loadDataset and output
          /// replace the database, paste and import stores with new empty instances on every call,
          /// so their contents last only until the next load or output.
          /// </summary>
          private IDatabase           _database;
          private IDeviceMemory       _deviceMemory;
          private IDbImport           _dbImport;
          private IDbPaste            _dbPaste;

          /// <summary>
          /// Frame sets, one for each store (database, import, paste, device memory) and data kind
          /// (measurement with spectrum, or screenshot), selected through getMeasurementSet.
          /// openDatabase swaps the database pair for new empty sets, and UpdateActiveDeviceMemory
          /// swaps the device-memory pair.
          /// </summary>
          private IMeasurementSet     _measurementSetDatabase;
          private IMeasurementSet     _measurementSetDbImport;
          private IMeasurementSet     _measurementSetDbPaste;
          private IMeasurementSet     _measurementSetDeviceMemory;
          private IMeasurementSet     _screenshotSetDatabase;
          private IMeasurementSet     _screenshotSetDbImport;
          private IMeasurementSet     _screenshotSetDbPaste;
          private IMeasurementSet     _screenshotSetDeviceMemory;

          /// <summary>
          /// A copy of the dataset most recently loaded completely. storeDatasetCompleteActive
          /// writes it and restoreDatasetCompleteCurrent turns it back into the current dataset;
          /// null means there is nothing to restore.
          /// </summary>
          private IDatasetComplete    _datasetCompleteActive;
          /// <summary>
          /// The voice-comment frame saved with the active snapshot. Restoring puts it back into
          /// the PersistencyManager through MeasurementFrameOfVoiceComment.
          /// </summary>
          private IMeasurementFrame   _measurementFrameForVoiceCommentActive;

          /// <summary>
          /// The fields from here down describe the dataset now shown. initializeObjectModel
          /// refills them from a DatasetComplete, while several handlers also assign some of them
          /// directly before they rebuild it.
          /// </summary>
          private IDatabaseBase       _databaseBaseCurrent;
          private IMeasurementSet     _measurementSetCurrent;
          private IMeasurementFrame   _measurementFrameCurrent;
          private IDataset            _datasetCurrent;
          private IScreenshot         _screenshotCurrent;
          private ISubMeasurement     _subMeasurementCurrent;
          private IDatasetComplete    _datasetCompleteCurrent;
          /// <summary>
          /// The text rendering of the current frame and sub-measurement.
          /// Instance_FormatSettingsChanged and initializeObjectModelAccess rebuild it, and
          /// initializeObjectModelAccess sets it to null for anything that is not a measurement
          /// with spectrum.
          /// </summary>
          private CModelDataAsStrings _modelDataAsStringsCurrent;
          private IDisplayViewFrameInfo         _displayViewFrameInfoCurrent;
          private IDisplayViewFrameInfoOverview _displayViewFrameInfoOverviewCurrent;
          /// <summary>
          /// Each accessor wraps the matching *ModelCurrent. Whenever a new accessor is created,
          /// its Changed event has to be hooked again, as the constructor, openDatabase and
          /// initializeObjectModelAccess each do; an accessor that is left unhooked raises edits
          /// that nothing receives.
          /// </summary>
          private ModelAccess.AttachedInfo.AttachedInfo _attachedInfoCurrent;
          private IAttachedInfoModel  _attachedInfoModelCurrent;
          private ModelAccess.Evaluation.EvaluationSet _evaluationSetCurrent;
          private IEvaluationSetModel _evaluationSetModelCurrent;
          /// <summary>
          /// One trace accessor per measurement type. Only the accessor matching the current
          /// sub-measurement is rebuilt, so the others keep whatever they held before.
          /// TraceCollectionAccess picks one by type, and LteTDD shares the Lte field.
          /// </summary>
          private ITraceCollectionAccessLevelRecorder _traceCollectionAccessLevelRecorderCurrent;
          private ITraceCollectionAccessLte           _traceCollectionAccessLteCurrent;
          private ITraceCollectionAccessN5G           _traceCollectionAccessN5GCurrent;
          private ITraceCollectionAccessSafety        _traceCollectionAccessSafetyCurrent;
          private ITraceCollectionAccessSafetyCon     _traceCollectionAccessSafetyConCurrent;
          private ITraceCollectionAccessScope         _traceCollectionAccessScopeCurrent;
          private ITraceCollectionAccessSpectrum      _traceCollectionAccessSpectrumCurrent;
          private ITraceCollectionAccessUmts          _traceCollectionAccessUmtsCurrent;
          private ModelAccess.ViewOptions.ViewOptions _viewOptionsCurrent;
          private IViewOptionsModel   _viewOptionsModelCurrent;

        #endregion

        #region construction

        /// <summary>
        /// Creates the three model and accessor pairs with their Changed handlers, sets the idle
        /// states, wires the PersistencyManager callback and creates eight empty frame sets. The
        /// first DatasetComplete is built while _database and _measurementFrameCurrent are still
        /// null, so a new service starts with a current dataset that has neither a frame nor a
        /// store, and no active snapshot.
        /// </summary>
        public ObjectModelService(WorkItem aWorkItem)
        {
            _thisWorkItem = aWorkItem;

            _viewOptionsModelCurrent = new ViewOptionsModel();
            _viewOptionsCurrent = new ModelAccess.ViewOptions.ViewOptions(_viewOptionsModelCurrent);
            _viewOptionsCurrent.Changed += new ModelChangeHandler(viewOptions_Changed);

            _evaluationSetModelCurrent = new EvaluationSetModel();
            _evaluationSetCurrent = new ModelAccess.Evaluation.EvaluationSet(_evaluationSetModelCurrent);
            _evaluationSetCurrent.Changed += new ModelChangeHandler(evaluationSet_Changed);

            _attachedInfoModelCurrent = new AttachedInfoModel();
            _attachedInfoCurrent = new ModelAccess.AttachedInfo.AttachedInfo(_attachedInfoModelCurrent);
            _attachedInfoCurrent.Changed += new ModelChangeHandler(attachedInfo_Changed);

            // Subscribes to the settings singleton for the lifetime of the service, so that
            // _modelDataAsStringsCurrent follows changes to the number and date format settings.
            SRMUserSettings.Instance.FormatSettingsChanged += new EventHandler(Instance_FormatSettingsChanged);

            _objectModelState = ModelState.undef;
            _objectModelServiceState = ServiceState.idle;

            _persistencyManager = new PersistencyManager();
            // Requests that the PersistencyManager raises by name arrive at
            // ObjectModelServiceRequest.
            _persistencyManager.PersistencyManagerRequest += new PersistencyManager.PersistencyRequestHandler(ObjectModelServiceRequest);

            // All eight sets exist from the start, each created with its data kind. Later only the
            // database pair (in openDatabase) and the device-memory pair (in
            // UpdateActiveDeviceMemory and when null in initializeMeasurementFrameCurrent) are
            // replaced.
            _measurementSetDatabase = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
            _measurementSetDbImport = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
            _measurementSetDbPaste = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
            _measurementSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
            _screenshotSetDatabase = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
            _screenshotSetDbImport = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
            _screenshotSetDbPaste = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
            _screenshotSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());

            // Both DatasetAdorned and DatasetComplete receive references that are still null at
            // this point: _database and _measurementFrameCurrent.
            IDatasetAdorned aDatasetAdorned = new DatasetAdorned(_database, _evaluationSetModelCurrent, _viewOptionsModelCurrent);
            _datasetCompleteCurrent = new DatasetComplete(_measurementFrameCurrent, aDatasetAdorned, _attachedInfoModelCurrent);

            _datasetAdornmentsOrExtensionsHaveChangedInDatabase = false;
            _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = false;
            _doDeviceMemorySaveOnApplicationClose = false;
            // The starting display mode is plain measurement data, and the starting store is
            // DeviceMemoryConnection.
            _dataDisplayModeLast = DisplayMode.measurementData;
            _databaseTypeLast = DatabaseType.DeviceMemoryConnection;
            _datasetCompleteActive = null;
        }

        /// <summary>
        /// Rebuilds the text rendering only when both a frame and a sub-measurement are current.
        /// While a screenshot is shown, _subMeasurementCurrent is null and the previous rendering
        /// is kept.
        /// </summary>
        private void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            if (_measurementFrameCurrent != null && _subMeasurementCurrent != null)
            {
                _modelDataAsStringsCurrent = ModelDataAsStringsBuilder.GetModelDataAsStrings(_measurementFrameCurrent, _subMeasurementCurrent);
            }
        }

        #endregion

        #region events

          /// <summary>
          /// Published globally under the same topic name that the rest of the class fires directly
          /// through _thisWorkItem.EventTopics. OnObjectModelNotification raises this event itself,
          /// and only when it has subscribers.
          /// </summary>
          [EventPublication("ObjectModelNotification", PublicationScope.Global)]
                             public event EventHandler<EventArgsObjectModel> ObjectModelNotification;
          protected virtual void OnObjectModelNotification(EventArgsObjectModel eventArgs)
          {
              if (ObjectModelNotification != null)
              { ObjectModelNotification(this, eventArgs); }
          }

        /// <summary>
        /// Dispatches a PersistencyManager request by its name; a name not listed is ignored. Most
        /// cases only forward the request as a global notification with a text that tells the
        /// subscribers which step is meant. The screenshot, sub-measurement, export and report
        /// cases also rebuild the current object model, so listeners find the right dataset in the
        /// service when they handle the notification.
        /// </summary>
        public void ObjectModelServiceRequest(IDatabaseIdxRow aDatabaseIdxRow,string aRequest)
        {
            try
            {
               DatasetAdorned aDatasetAdornedCurrent = null;
               switch (aRequest)
               {
                   // This is the only case that passes the index row as the sender, so subscribers
                   // learn which device-memory entry is wanted. Every other case sends the service
                   // itself.
                   case "RequestForDeviceMemoryIdx": _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(aDatabaseIdxRow, new EventArgsObjectModel(Notifications.RequestForDeviceMemoryIdx, "DeviceMemoryIdx"), _thisWorkItem, PublicationScope.Global);
                                                     break;
                   case "RequestForDeviceMemoryNodes": _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestForDeviceMemoryNodes, "DeviceMemoryNodes"), _thisWorkItem, PublicationScope.Global);
                                                     break;
                   // The read request is fired first so that the device read can fill
                   // _deviceMemory.Screenshots. The screenshot is then looked up by the header of
                   // the requested row and becomes the current dataset.
                   case "RequestForScreenshotRead": _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReadFromDevice_Screenshot, "Screenshot"), _thisWorkItem, PublicationScope.Global);
                                                     _screenshotCurrent = _deviceMemory.Screenshots[aDatabaseIdxRow.DatasetHeaderLong.DatasetHeader];
                                                     _datasetCurrent = _screenshotCurrent;
                                                     // Screenshots get no evaluation, view-option or
                                                     // attached-info models, so all three are set to null
                                                     // before the complete dataset is rebuilt around the
                                                     // current frame and store.
                                                     _evaluationSetModelCurrent = null;
                                                     _viewOptionsModelCurrent = null;
                                                     _attachedInfoModelCurrent = null;
                                                     aDatasetAdornedCurrent = new DatasetAdorned(_databaseBaseCurrent, _evaluationSetModelCurrent, _viewOptionsModelCurrent);
                                                     _datasetCompleteCurrent = new DatasetComplete(_measurementFrameCurrent, aDatasetAdornedCurrent, _attachedInfoModelCurrent);
                                                     // initializeObjectModel derives the current fields
                                                     // again from the store, and
                                                     // initializeObjectModelAccess then rebuilds the
                                                     // accessors, reapplying the remembered display mode.
                                                     initializeObjectModel(_datasetCompleteCurrent);
                                                     initializeObjectModelAccess(_dataDisplayModeLast);                                                  
                                                     break;
                   case "RequestForSubMeasurementRead": _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReadFromDevice_SubMeasurement, "SubMeasurement"), _thisWorkItem, PublicationScope.Global);
                                                                    // The read may not have produced the sub-measurement
                                                                    // under this header. In that case the case ends and
                                                                    // leaves every current field unchanged.
                                                                    if (!_deviceMemory.SubMeasurements.ContainsKey(aDatabaseIdxRow.DatasetHeaderLong.DatasetHeader))
                                                                        break;
                                                     _subMeasurementCurrent = _deviceMemory.SubMeasurements[aDatabaseIdxRow.DatasetHeaderLong.DatasetHeader];
                                                     _datasetCurrent = _subMeasurementCurrent;
                                                     // Unlike screenshots, sub-measurements get models
                                                     // that the three builders derive from their own
                                                     // data.
                                                     _evaluationSetModelCurrent = EvaluationSetModelBuilder.GetInitializedEvaluationSetModel(_subMeasurementCurrent);
                                                     _viewOptionsModelCurrent = ViewOptionsModelBuilder.GetInitializedViewOptionsModel(_subMeasurementCurrent);
                                                     _attachedInfoModelCurrent = AttachedInfoModelBuilder.GetInitializedAttachedInfoModel(_subMeasurementCurrent);
                                                     aDatasetAdornedCurrent = new DatasetAdorned(_databaseBaseCurrent, _evaluationSetModelCurrent, _viewOptionsModelCurrent);
                                                     _datasetCompleteCurrent = new DatasetComplete(_measurementFrameCurrent, aDatasetAdornedCurrent, _attachedInfoModelCurrent);
                                                     initializeObjectModel(_datasetCompleteCurrent);
                                                     initializeObjectModelAccess(_dataDisplayModeLast);                                                  
                                                     break;
                   case "RequestForVoiceCommentRead": _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReadForVoiceComment, "VoiceComment"), _thisWorkItem, PublicationScope.Global);                       
                                                     break;

                   // CSV export runs in three steps, create, one export per dataset and finish,
                   // all forwarded as RequestExportDatasets. Only the text argument tells the
                   // steps apart.
                   case "RequestToCreateExportCsv":  _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestExportDatasets, "CreateExportCsv"), _thisWorkItem, PublicationScope.Global);
                                                     break;        
                   case "RequestToExportDatasetCsv": 
                                                     // Sub-index 0 marks a measurement-level entry with
                                                     // no dataset of its own, as in loadActiveDataset.
                                                     // Only a non-zero sub-index refreshes the object
                                                     // model from the current dataset before listeners
                                                     // are asked to export it.
                                                     if (_datasetCompleteCurrent.MeasurementFrame.MeasurementFrameInfo.DatasetId.SubIndex !=0)
                                                     {
                                                         initializeObjectModel(_datasetCompleteCurrent);
                                                         initializeObjectModelAccess(_dataDisplayModeLast);                                                  
                                                     }
                                                     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestExportDatasets, "ExportDatasetCsv"), _thisWorkItem, PublicationScope.Global);   
                                                     break;         
                   case "RequestToFinishExportCsv":  _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestExportDatasets, "FinishExportCsv"), _thisWorkItem, PublicationScope.Global);
                                                     break;


                   case "RequestForImportIdx":       _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestImportDatasets, "ImportIdx"), _thisWorkItem, PublicationScope.Global);
                                                     break;                
                   case "RequestToImportMeasurementFrameCsv":   
                                                     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestImportDatasets, "ImportMeasurementFrameCsv"), _thisWorkItem, PublicationScope.Global);   
                                                     break;         
                   case "RequestToImportDatasetCsv":
                                                     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestImportDatasets, "ImportDatasetCsv"), _thisWorkItem, PublicationScope.Global);   
                                                     break;         
           
                   case "RequestForPasteIdx":        _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestForPasteIdx, "PasteIdx"), _thisWorkItem, PublicationScope.Global);
                                                     break;                

                   case "RequestToCreateReportAsRtf":     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReportDatasets, "CreateReportAsRtf"), _thisWorkItem, PublicationScope.Global);
                                                     break;        
                   // Unlike the export case, the report step always refreshes the object model
                   // from the current dataset before it asks listeners to write the dataset as
                   // RTF.
                   case "RequestToGenerateDatasetReportAsRtf": 
                                                     initializeObjectModel(_datasetCompleteCurrent);
                                                     initializeObjectModelAccess(_dataDisplayModeLast);                                                  
                                                     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReportDatasets, "DoDatasetReportAsRtf"), _thisWorkItem, PublicationScope.Global);                                                
                                                     break;        
                   case "RequestToFinishReportAsRtf":
                                                     _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.RequestReportDatasets, "FinishReportAsRtf"), _thisWorkItem, PublicationScope.Global);   
                                                     break;  

                   // A pull-style query: the PersistencyManager raises this request to learn the
                   // service's two dirty flags, and the case copies them into its properties.
                   case "RequestAdornmentAndExtensionChangedState":
                                                     _persistencyManager.DatasetAdornmentsOrExtensionsHaveChangedInDatabase = _datasetAdornmentsOrExtensionsHaveChangedInDatabase;    
                                                     _persistencyManager.DatasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory;    
                                                     break;      

                   // Counts each dataset written. The notification goes out on the
                   // NotifyDatasetWasOutput topic, not on ObjectModelNotification, so only
                   // subscribers of that topic receive it.
                   case "NotifyDatasetWasOutput":    _datasetOutputCounter++;
                                                     _thisWorkItem.EventTopics["NotifyDatasetWasOutput"].Fire(this, new EventArgsObjectModel(Notifications.DatasetWasOuput, "NotifyDatasetWasOutput"), _thisWorkItem, PublicationScope.Global);
                                                     break;     
                                                     
                   // Also goes out on the NotifyDatasetWasOutput topic, with its own Notification
                   // value. Subscribers of that topic tell the two requests apart by that value.
                   case "RequestEntriesOfInterestDatabase":
                                                     _thisWorkItem.EventTopics["NotifyDatasetWasOutput"].Fire(this, new EventArgsObjectModel(Notifications.RequestEntriesOfInterestDatabase, "RequestEntriesOfInterestDatabase"), _thisWorkItem, PublicationScope.Global);
                                                     break; 

                   default:           break;
               } //switch
            }
            catch (Exception ex)
            {
              var ExceptionMessage = ex.Message;
              throw ex;
            }
        } //ObjectModelServiceRequest()

        /// <summary>
        /// Runs on the UI thread when the device-memory list delivers a memory object; a null
        /// payload is ignored. It marks the store as obsolete, clears the device-memory edit state,
        /// keeps the raw memory for later wrapping and drops the active snapshot, so no restore can
        /// return to a dataset from the previous memory.
        /// </summary>
        [EventSubscription("UpdateDeviceMemoryListView", ThreadOption.UserInterface)]
        public void UpdateActiveDeviceMemory(object sender, EventArgs<Database_DeviceMemory.Interfaces.IDatabaseBase> evDatabase)
        {
            if (evDatabase.Data == null)
                return;
            
            _objectModelState = ModelState.databaseBaseObsolete;
            cleanupDeviceMemory();
            _deviceMemoryAlritra = (Database_DeviceMemory.Interfaces.IDeviceMemory)evDatabase.Data;
            var _classNameDeviceMemory = _deviceMemoryAlritra.GetType().Name;
            // Only a memory whose runtime class name is exactly DeviceMemory gets new empty
            // device-memory frame sets. Any other class keeps the previous sets together with the
            // frames they hold.
            switch (_classNameDeviceMemory)
            {
                case "DeviceMemory":
                    _measurementSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
                    _screenshotSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
                    break;
                default:
                    break;    
            }
            _datasetCompleteActive = null;
        }

        /// <summary>
        /// Handles both the index-node read event and the screenshot read event. It builds the
        /// measurement-level frame for the device entry and adds it to the matching device-memory
        /// set; an entry whose Type is Alritra is returned from at once.
        /// </summary>
        [EventSubscription("ReadDeviceIdxInfoSubMeasurementNodes", ThreadOption.UserInterface)]
        [EventSubscription("ReadScreenshot", ThreadOption.UserInterface)]
        public void ReadDeviceIdxInfoSubNodes(object sender, EventArgs<Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra> e)
        {
            if(e.Data.Type == Database_DeviceMemory.Common.Interfaces.MeasurementTypeAlritra.Alritra)
                return;

            try
            {
                _objectModelState = ModelState.datasetObsolete;
                // Device-memory frames use doublet index 0 and are marked as stored within a
                // measurement set. OnAddView and ShowDeviceMemoryDataset pass the same pair.
                const int doubletIndex = 0;
                const bool storedAsPartOfMeasurementSet = true;
                initializeMeasurementFrameCurrent(DatabaseType.DeviceMemory, e.Data, doubletIndex, storedAsPartOfMeasurementSet);
            }
            catch (Exception exception)
            {
                var ExceptionMessage = exception.Message;
                throw exception;
            }
        }

        #endregion

        #region actions
       /// <summary>
       /// Lets the PersistencyManager localize its texts again on the UI thread when the language
       /// changes.
       /// </summary>
       [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
       public void OnLanguageChanged(object sender, EventArgs e)
       {
            _persistencyManager.LocalizeThis();
       }

        /// <summary>
        /// Tries to load the index of the database at the given path; a failure is swallowed and
        /// leaves the service unchanged. On success the path is saved as the last used database,
        /// the current dataset is reset, the database frame sets are emptied and all three model
        /// and accessor pairs are replaced. DatabaseChanged is fired afterwards.
        /// </summary>
        public void openDatabase(string aDatabasePath)
        {
            IDatabaseIdx oDatabaseIdx = null;
            try
            {
                oDatabaseIdx = _persistencyManager.loadDatabaseIdx(aDatabasePath, true);
            }
            catch (Exception)
            {
            }

            if (oDatabaseIdx != null)
            {
                SRMUserSettings.Instance.LastUsedDatabase = aDatabasePath;
                SRMUserSettings.Instance.SaveSettings();

                // Clearing the snapshot first sends restoreDatasetCompleteCurrent down its reset
                // path. That path detaches the current dataset from its store and models and fires
                // MeasurementSetFrameChanged, so the views drop what they showed from the old
                // database.
                _datasetCompleteActive = null;
                
                restoreDatasetCompleteCurrent();
                // The store is marked obsolete only after the reset, so the Changed handlers stay
                // inactive while the models below are replaced.
                _objectModelState = ModelState.databaseBaseObsolete;

                _measurementSetDatabase = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
                _screenshotSetDatabase = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());

                // Each old accessor is unhooked before it is replaced, so the old accessor, which
                // still wraps the old model, can no longer raise Changed into this service. The
                // new accessor is hooked right after it is created.
                _viewOptionsCurrent.Changed -= viewOptions_Changed;
                _viewOptionsModelCurrent = new ViewOptionsModel();
                _viewOptionsCurrent = new ModelAccess.ViewOptions.ViewOptions(_viewOptionsModelCurrent);
                _viewOptionsCurrent.Changed += new ModelChangeHandler(viewOptions_Changed);
                
                _evaluationSetCurrent.Changed -= evaluationSet_Changed;
                _evaluationSetModelCurrent = new EvaluationSetModel();
                _evaluationSetCurrent = new ModelAccess.Evaluation.EvaluationSet(_evaluationSetModelCurrent);
                _evaluationSetCurrent.Changed += new ModelChangeHandler(evaluationSet_Changed);

                _attachedInfoCurrent.Changed -= attachedInfo_Changed;
                _attachedInfoModelCurrent = new AttachedInfoModel();
                _attachedInfoCurrent = new ModelAccess.AttachedInfo.AttachedInfo(_attachedInfoModelCurrent);

                _attachedInfoCurrent.Changed += new ModelChangeHandler(attachedInfo_Changed);

            // Fired only inside the success branch. A path that fails to load produces no
            // notification.
            _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatabaseChanged, "Database"), _thisWorkItem, PublicationScope.Global);
            }
        }

        /// <summary>
        /// Creates an empty index at the path and then opens it, so a new database goes through the
        /// same reset and notification as an existing one.
        /// </summary>
        public void newDatabase(string aDatabasePath)
        {
            _persistencyManager.createNewDatabaseIdx(aDatabasePath);
            openDatabase(aDatabasePath);
        }

        /// <summary>
        /// Builds the parent measurement frame and then the sub-measurement frame, both added to
        /// the device-memory sets, and advances _objectModelState through the first three stages.
        /// MeasurementSetFrameChanged fires only for frames that are not screenshots and only while
        /// an active dataset is loading. Any exception, including the one the inner catch rethrows,
        /// ends in the outer catch and is dropped.
        /// </summary>
        [EventSubscription("OnAddView", ThreadOption.UserInterface)]
        public void OnAddView(object sender, EventArgs<Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra> e)
        {
            try
            {
                // The parent measurement comes from the sub-measurement itself, so the event needs
                // to carry only the sub-measurement.
                Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra aMeasurementNewAlritra = e.Data.GetParentMeasurement();
                
                _objectModelState = ModelState.datasetObsolete;
                Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra aSubMeasurementAlritra;
                var doubletIndex = 0;
                var storedAsPartOfMeasurementSet = true;

                initializeMeasurementFrameCurrent(DatabaseType.DeviceMemory, aMeasurementNewAlritra, doubletIndex, storedAsPartOfMeasurementSet);
                _objectModelState = ModelState.measurementFrameInitialized;
                aSubMeasurementAlritra = e.Data;
                // The second overload replaces _measurementFrameCurrent with the frame of the
                // sub-measurement; after this call the parent frame remains only as an entry in
                // its set.
                initializeMeasurementFrameCurrent(aSubMeasurementAlritra, doubletIndex, storedAsPartOfMeasurementSet);
                _objectModelState = ModelState.datasetInitialized;
                if (_measurementFrameCurrent.MeasurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot && _objectModelServiceState == ServiceState.loadingActiveDataset)
                {
                    try
                    {
                        _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetFrameChanged, "Init"), _thisWorkItem, PublicationScope.Global);
                    }
                    catch (Exception ex)
                    {
                        var ExceptionMessage = ex.Message;
                        throw ex;
                    }
                 }

            }
            catch (Exception exception)
            {
                var ExceptionMessage = exception.Message;
            }
        }

        /// <summary>
        /// Turns a device-memory sub-measurement and its parent measurement into the current
        /// dataset. Pairs whose sub-measurement is null or not yet read are ignored. The method
        /// then wraps the raw memory, builds the frames, creates the dataset and registers it in
        /// the store, chooses data-derived or empty models, rebuilds the object model, saves the
        /// dataset into the user's temporary device-memory database and, while an active dataset is
        /// loading, snapshots it and announces DatasetChanged.
        /// </summary>
        [EventSubscription("ShowDeviceMemoryDataset", ThreadOption.UserInterface)]
        public  void ShowDeviceMemoryDataset(object sender, EventArgs<KeyValuePair<Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra, Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra>> aKeyValuePairMeasurementAlritra)
        {
            int doubletIndex = 0;
            bool storedAsPartOfMeasurementSet = true;   

            if (aKeyValuePairMeasurementAlritra.Data.Key == null || aKeyValuePairMeasurementAlritra.Data.Key.IsSubDataReadAlritra == false)
                return;

            // A new DeviceMemory wrapper is built on each call when raw memory is known. If none
            // is known, the previous wrapper stays current.
            if (_deviceMemoryAlritra != null)
            {
                _deviceMemory = new DeviceMemory(_deviceMemoryAlritra);
            }

            _databaseBaseCurrent = _deviceMemory;
            _databaseTypeLast = DatabaseType.DeviceMemory;

            try
            {
                // This is a reference comparison: the parent frame is rebuilt only when a
                // different measurement object arrives. Switching between sub-measurements of the
                // same measurement goes straight to the sub-measurement frame.
                if (_measurementNewAlritra != aKeyValuePairMeasurementAlritra.Data.Value)
                {
                    _objectModelState = ModelState.datasetObsolete;
                    _measurementNewAlritra = aKeyValuePairMeasurementAlritra.Data.Value;    
                    initializeMeasurementFrameCurrent(DatabaseType.DeviceMemory, _measurementNewAlritra, doubletIndex, storedAsPartOfMeasurementSet);
                    _objectModelState = ModelState.measurementFrameInitialized;
                }
                _subMeasurementAlritra = aKeyValuePairMeasurementAlritra.Data.Key;

                initializeMeasurementFrameCurrent(_subMeasurementAlritra, doubletIndex, storedAsPartOfMeasurementSet);

                bool isDatasetDataValid = false;
                switch (_measurementFrameCurrent.MeasurementFrameDataType)
                {
                    case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                                                                                // The parent measurement's comment is copied onto
                                                                                // the raw sub-measurement before it is wrapped, so
                                                                                // the wrapped sub-measurement carries that comment.
                                                                                _subMeasurementAlritra.SetComment(_measurementNewAlritra.Comment); 
                                                                                _screenshotCurrent = null;
                                                                                // CreateSubMeasurement returns null for a
                                                                                // measurement type it does not list. The
                                                                                // DatasetHeader access on the next lines then
                                                                                // throws, and the outer catch rethrows the
                                                                                // exception.
                                                                                _subMeasurementCurrent = CreateSubMeasurement(_subMeasurementAlritra);
                                                                                _datasetCurrent = _subMeasurementCurrent; 

                                                                                var kvpSubMeasurement = new KeyValuePair<IDatasetHeader, ISubMeasurement>(_subMeasurementCurrent.DatasetHeader, _subMeasurementCurrent);
                                                                                try
                                                                                {
                                                                                    // The sub-measurement is added only once per header.
                                                                                    // Its validity is then read back from the store by
                                                                                    // the frame's header, and any failure in this block
                                                                                    // leaves isDatasetDataValid false.
                                                                                    if (!_deviceMemory.SubMeasurements.ContainsKey(_subMeasurementCurrent.DatasetHeader))
                                                                                    {
                                                                                        _deviceMemory.SubMeasurements.Add(kvpSubMeasurement);
                                                                                    }

                                                                                    isDatasetDataValid = _databaseBaseCurrent.SubMeasurements[_measurementFrameCurrent.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader].IsDatasetDataValid;

                                                                                }
                                                                                catch (Exception) { }
                                                                                break;
                    case MeasurementFrameDataType.DatasetScreenshot:
                                                                    // This is the screenshot two-step. Outside a
                                                                    // one-step run, the first call only re-reads through
                                                                    // OnAddView, sets _screenshotUpdateReadOnce and
                                                                    // returns; the following call builds the screenshot
                                                                    // and clears the flag. During outputStart's
                                                                    // entries-of-interest read, _screenshotUpdateOneStep
                                                                    // is true, so the re-read and the build happen in
                                                                    // the same call.
                                                                    if (_screenshotUpdateOneStep == false && _screenshotUpdateReadOnce == false)
                                                                    {
                                                                        OnAddView(sender, new EventArgs<Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra>(aKeyValuePairMeasurementAlritra.Data.Key));
                                                                        _screenshotUpdateReadOnce = true;
                                                                        return;
                                                                    }
                                                                   if (_screenshotUpdateOneStep == true)
                                                                       OnAddView(sender, new EventArgs<Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra>(aKeyValuePairMeasurementAlritra.Data.Key)); 

                                                                   // The screenshot is built from the raw
                                                                   // sub-measurement cast to the screenshot interface.
                                                                   // The current sub-measurement is set to null so that
                                                                   // Dataset returns the screenshot.
                                                                   _screenshotCurrent = new Screenshot((Database_DeviceMemory.Screenshots.Interfaces.ISubMeasurementScreenshotAlritra)_subMeasurementAlritra);
                                                                    _subMeasurementCurrent = null;
                                                                    _datasetCurrent = _screenshotCurrent;
                                                                    var kvpScreenshot = new KeyValuePair<IDatasetHeader, IScreenshot>(_screenshotCurrent.DatasetHeader, _screenshotCurrent);
                                                                    try
                                                                    {
                                                                        if (!_deviceMemory.Screenshots.ContainsKey(_screenshotCurrent.DatasetHeader))
                                                                        {
                                                                            _deviceMemory.Screenshots.Add(kvpScreenshot);
                                                                        }
                                                                        isDatasetDataValid = _databaseBaseCurrent.Screenshots[_measurementFrameCurrent.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader].IsDatasetDataValid;
                                                                    }
                                                                    catch (Exception) { }

                                                                    if (_screenshotUpdateOneStep == false)
                                                                        _screenshotUpdateReadOnce = false; 
                                                                    break;
                }

                // Assigned again after the switch; it points to the same wrapper that was assigned
                // before the try.
                _databaseBaseCurrent = _deviceMemory; 

                DatasetAdorned aDatasetAdornedCurrent = null;
                // The outgoing models' display mode is remembered before they are replaced, but
                // only when their options offer a choice of display (GraphAndTable or
                // ResultTrace).
                if (_viewOptionsModelCurrent != null)
                {
                    if (_viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.GraphAndTable || _viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.ResultTrace)
                    {
                        _dataDisplayModeLast = _viewOptionsModelCurrent.DataDisplayMode;
                    }
                }

                // Models are derived from the data only for a valid dataset in a measurement set.
                // A screenshot set or invalid data gets three new empty models instead.
                if (isDatasetDataValid && _measurementSetCurrent.MeasurementDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
                {
                    _evaluationSetModelCurrent = EvaluationSetModelBuilder.GetInitializedEvaluationSetModel(_subMeasurementCurrent);
                    _viewOptionsModelCurrent = ViewOptionsModelBuilder.GetInitializedViewOptionsModel(_subMeasurementCurrent);
                    _attachedInfoModelCurrent = AttachedInfoModelBuilder.GetInitializedAttachedInfoModel(_subMeasurementCurrent);
                }
                else
                {
                    _evaluationSetModelCurrent = new EvaluationSetModel();
                    _viewOptionsModelCurrent = new ViewOptionsModel();
                    _attachedInfoModelCurrent = new AttachedInfoModel();
                }

                aDatasetAdornedCurrent = new DatasetAdorned(_databaseBaseCurrent, _evaluationSetModelCurrent, _viewOptionsModelCurrent);
                
                _datasetCompleteCurrent = new DatasetComplete(_measurementFrameCurrent, aDatasetAdornedCurrent, _attachedInfoModelCurrent);

                // Access objects are rebuilt only for valid data. With invalid data the previous
                // accessors stay in place, while the state still becomes datasetLoaded.
                initializeObjectModel(_datasetCompleteCurrent);
                if (isDatasetDataValid)
                    initializeObjectModelAccess(_dataDisplayModeLast);
                _objectModelState = ModelState.datasetLoaded;

                // Every device-memory dataset shown here is serialized with a BinaryFormatter into
                // the user's temporary device-memory database, whether or not it was edited.
                // saveDatasetCurrent writes to the same file after edits.
                var userTmpIdxFilename = _persistencyManager.getUserTmpIdxFilename(DatasetOutputProcess.DeviceMemorySave, Defaults.DefaultDbFileNameWithExtension);
                _persistencyManager.doSaveDataset(_datasetCompleteCurrent, userTmpIdxFilename, _measurementFrameCurrent, new BinaryFormatter());

                // Only a load running as loadingActiveDataset promotes the dataset to the active
                // snapshot. The idle and outputting states keep just the current fields, so a
                // dataset read during output never replaces what restore brings back.
                // DatasetChanged fires only for valid data.
                switch (_objectModelServiceState)
                {
                    case ServiceState.loadingActiveDataset:

                        storeDatasetCompleteActive();

                        if (_datasetCompleteCurrent.Dataset.IsDatasetDataValid)
                        {
                            _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatasetChanged, "Dataset.New"), _thisWorkItem, PublicationScope.Global);
                        }
                        break;
                    case ServiceState.idle:
                        break;

                    case ServiceState.outputting:
                        break;
                }
            }
            catch (Exception exception)
            {
                var ExceptionMessage = exception.Message;
                throw exception;
            }
          }

        /// <summary>
        /// Clears DatasetReadSuccessful when the info read of a device-memory entry fails.
        /// outputStart sets the flag to true again at the start of every output run.
        /// </summary>
        [EventSubscription("ShowDeviceMemoryDatasetInfoAsFailed", ThreadOption.UserInterface)]
        public void ShowDeviceMemorySubMeasurementInfoAsFailed (object sender, EventArgs<Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra> e)
        {
           _persistencyManager.DatasetReadSuccessful = false;
        }

        /// <summary>
        /// Clears the same flag when the read of a single device-memory dataset fails.
        /// </summary>
        [EventSubscription("ShowDeviceMemoryDatasetAsFailed", ThreadOption.UserInterface)]
        public void ShowDeviceMemorySubMeasurementAsFailed(object sender, EventArgs<KeyValuePair<Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra, Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra>> aKeyValuePairMeasurementAlritra)
        {
            _persistencyManager.DatasetReadSuccessful = false;

        }

        /// <summary>
        /// Adds a dataset to the import store under its own header, cast to the interface that
        /// matches its kind. Any other kind returns without changing anything. The import store
        /// object is then assigned to the PersistencyManager again, so it works on the store that
        /// holds the addition.
        /// </summary>
        public void addDatasetToImportDb(MeasurementFrameDataType aMeasurementFrameDataType, IDataset aDataset)
        {
            switch (aMeasurementFrameDataType)
            {
                case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                    _dbImport.SubMeasurements.Add(aDataset.DatasetHeader, (ISubMeasurement)aDataset);
                    break;
                case MeasurementFrameDataType.DatasetScreenshot:
                    _dbImport.Screenshots.Add(aDataset.DatasetHeader, (IScreenshot)aDataset);
                    break;
                default:
                    return;
            }
            _persistencyManager.DbImport = _dbImport;
        } //addDatasetToImportDb

        /// <summary>
        /// Loads the dataset of an index row from the database or from device memory and makes it
        /// both current and active. SerializationException reaches the caller when the dataset file
        /// could not be read; any other failure only returns the service to idle.
        /// </summary>
        public void loadActiveDataset(DatasetOutputProcess aDatasetOutputProcess, DatabaseType aDatabaseTypeDst, IDatabaseIdxRow aDatabaseIdxRowDst)
        {
            try
            {

            _objectModelServiceState = ServiceState.loadingActiveDataset;
            // The row is copied because the single-dataset normalization below rewrites its
            // DatasetId and sub-index count, and the caller's row must stay as it is.
            IDatabaseIdxRow aDatabaseIdxRow = aDatabaseIdxRowDst.copy();
            
            switch (aDatabaseTypeDst)
            {
                case DatabaseType.Database: _databaseBaseCurrent = _database;
                                            break;
                case DatabaseType.DeviceMemory: _databaseBaseCurrent = _deviceMemory;
                                            break;
                default: return;
            }
            _databaseTypeLast = aDatabaseTypeDst;

            bool aExceptionOccurred = false;
            IDatasetComplete aDatasetCompleteSrc = null;
                try
                {
                    _persistencyManager.loadVoiceComment(aDatabaseIdxRow, aDatabaseTypeDst);
                    // A manually stored entry at sub-index 0 that has exactly one sub-index is
                    // treated as its own sub-index 1. For example, id (7,0) with one sub-index
                    // becomes (7,1) with a count of 0, so it loads as a dataset rather than as a
                    // measurement-level entry.
                    if (aDatabaseIdxRow.DatasetIdAsDatasetId.SubIndex == 0 && aDatabaseIdxRow.NumberOfSubindicesAsInt == 1 && aDatabaseIdxRow.StoringModeAsEnum == StoringMode.MAN)
                    {
                        IDatasetId aDatasetId = new Jalvanor.SRM3006.ObjectModel.Model.DatasetId(aDatabaseIdxRow.DatasetIdAsDatasetId.Index, 1);
                        aDatabaseIdxRow.DatasetIdAsDatasetId = aDatasetId;
                        aDatabaseIdxRow.NumberOfSubindicesAsInt = 0;
                    }
                    // A row still at sub-index 0 is a measurement-level entry without a dataset of
                    // its own. The snapshot is dropped, the current dataset is reset through the
                    // restore path, and the method returns to idle without loading anything.
                    if(aDatabaseIdxRow.DatasetIdAsDatasetId.SubIndex == 0)
                    {
                        _datasetCompleteActive = null;
                        restoreDatasetCompleteCurrent();
                        _objectModelServiceState = ServiceState.idle;
                        return;
                    }

                    // loadDataset reports read failures as SerializationException. They are only
                    // remembered here, so any partial dataset can still be handled below.
                    aDatasetCompleteSrc = loadDataset(aDatasetOutputProcess, aDatabaseTypeDst, aDatabaseIdxRow);
                }
                catch (SerializationException serializationException)
                {
                    new Jalvanor.SRM3006.ObjectModel.Model.DatasetId(serializationException.Message);
                    aExceptionOccurred = true;
                }
        
                // The frame for the loaded dataset is taken from the destination store's set for
                // its kind, using the header of the frame that loadDataset returned.
                if (aDatasetCompleteSrc != null && aDatasetCompleteSrc.Dataset != null)
                {
                    _measurementSetCurrent = getMeasurementSet(aDatabaseTypeDst, aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum);
                    _measurementFrameCurrent = _measurementSetCurrent[aDatasetCompleteSrc.MeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong];

                    // With a read failure and a partial dataset, _loadActiveDataset only marks the
                    // row in the panel, because it swallows its own SerializationException. A new
                    // SerializationException then reaches the caller.
                    if (!aExceptionOccurred)
                    {
                        _loadActiveDataset(aDatasetCompleteSrc, false);
                    }
                    else
                    {
                        _loadActiveDataset(aDatasetCompleteSrc, true);
                        _objectModelServiceState = ServiceState.idle;
                        throw new SerializationException();
                    }
                }
                else if (aExceptionOccurred && aDatabaseTypeDst == DatabaseType.Database)
                {
                    // The dataset file could not be read: the panels are cleared and the database list marks the row.
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetMarkedInPanel, @"Panel = Database"), _thisWorkItem, PublicationScope.Global);
                    _objectModelServiceState = ServiceState.idle;
                    throw new SerializationException();
                }

                _databaseTypeLast = aDatabaseTypeDst;
                _objectModelServiceState = ServiceState.idle;

            }
            catch(Exception exception) when (!(exception is SerializationException))
            {
                _objectModelServiceState = ServiceState.idle;
            }
            
        }

        /// <summary>
        /// Starts from new empty database, paste and import stores, rewraps the raw device memory,
        /// and asks the PersistencyManager to fill a DatasetComplete that starts with the
        /// destination store and no models. A null dataset id from the PersistencyManager makes the
        /// result null, which loadActiveDataset treats as nothing loaded.
        /// </summary>
        private IDatasetComplete loadDataset(DatasetOutputProcess aDatasetOutputProcess, DatabaseType aDatabaseTypeDst, IDatabaseIdxRow aDatabaseIdxRowDst)
        {
            _database = new Model.Database();

            _dbPaste = new DbPaste();

            _dbImport = new DbImport();

            if (_deviceMemoryAlritra != null)
            {
                _deviceMemory = new DeviceMemory(_deviceMemoryAlritra);
            }

            IDatasetComplete aDatasetCompleteDst = null;
            IDatabaseBase aDatabaseBaseDst = getDatabase(aDatabaseTypeDst);
            IMeasurementSet aMeasurementSetDst = getMeasurementSet(aDatabaseTypeDst, aDatabaseIdxRowDst.MeasurementFrameDataTypeAsEnum);
            try
            {
                if (_subMeasurementCurrent != null && _measurementSetCurrent != null && _measurementFrameCurrent != null && _measurementSetCurrent.ContainsKey(aDatabaseIdxRowDst.DatasetHeaderLong))  
                {
                    new DatabaseIdxRow(_measurementFrameCurrent);
                }

                IEvaluationSetModel aEvaluationSetModel = null;
                IViewOptionsModel aViewOptionsModel = null;
                // The three models start as null. The PersistencyManager fills the DatasetComplete
                // through the ref parameter, and _loadActiveDataset adopts the stored models only
                // when all three come back.
                IDatasetAdorned aDatasetAdorned = new DatasetAdorned(aDatabaseBaseDst, aEvaluationSetModel, aViewOptionsModel);
                IAttachedInfoModel aAttachedInfoModel = null;
                aDatasetCompleteDst = new DatasetComplete(aDatabaseIdxRowDst.MeasurementFrameSubset, aDatasetAdorned, aAttachedInfoModel);

                IDatasetId aDatasetId = _persistencyManager.loadDataset(aDatasetOutputProcess, aDatabaseIdxRowDst, aMeasurementSetDst, ref aDatasetCompleteDst, _datasetCompleteActive);
                if (aDatasetId == null)
                { aDatasetCompleteDst = null; }
            }
            // Any failure to read the dataset file (a locked file, or one that holds something
            // else, too) is reported as unreadable, so the list marks the row. A missing file is
            // no failure: the persistency returns no dataset for it.
            catch (Exception serializationException)
            {
                throw new SerializationException(serializationException.Message);
            }
            return aDatasetCompleteDst;
        } //loadDataset()

        /// <summary>
        /// Adopts a loaded DatasetComplete as the current and active dataset. It takes the stored
        /// models when all three are present, adds the frame to the current set, announces the
        /// frame, selects the dataset from the loaded store, rebuilds the object model and its
        /// access, snapshots it and fires DatasetChanged. Every exception is swallowed, including
        /// the SerializationException of the failure branch.
        /// </summary>
        private void _loadActiveDataset(IDatasetComplete aDatasetComplete, bool aExceptionOccurred)
        {
            try
            {
                if (!aExceptionOccurred && aDatasetComplete != null)
                {
                    // Remembers the outgoing display mode under the same GraphAndTable or
                    // ResultTrace rule that ShowDeviceMemoryDataset uses.
                    if (_viewOptionsModelCurrent != null)
                    {
                        if (_viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.GraphAndTable || _viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.ResultTrace)
                        {
                            _dataDisplayModeLast = _viewOptionsModelCurrent.DataDisplayMode;
                        }
                    }
                    // The models are taken as a group. If any of the three is missing, the
                    // previous current models remain in use for the new dataset.
                    if (aDatasetComplete.DatasetAdorned.EvaluationSetModel != null && aDatasetComplete.DatasetAdorned.ViewOptionsModel != null && aDatasetComplete.AttachedInfoModel != null)
                    {
                       _evaluationSetModelCurrent = aDatasetComplete.DatasetAdorned.EvaluationSetModel;
                       _viewOptionsModelCurrent = aDatasetComplete.DatasetAdorned.ViewOptionsModel;
                       _attachedInfoModelCurrent = aDatasetComplete.AttachedInfoModel;
                    }
                    // Steps the state through datasetObsolete, measurementFrameInitialized and
                    // datasetInitialized, so the Changed handlers stay inactive until
                    // datasetLoaded is set below.
                    _objectModelState = ModelState.datasetObsolete;

                    _measurementSetCurrent.Add(_measurementFrameCurrent);
                    setDisplayModeOptions(_measurementFrameCurrent);
                    _objectModelState = ModelState.measurementFrameInitialized;

                    // A subscriber that fails on MeasurementSetFrameChanged does not stop the
                    // load.
                    try
                    {
                        _objectModelState = ModelState.datasetInitialized;
                        _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetFrameChanged, "Init"), _thisWorkItem, PublicationScope.Global);
                    }
                    catch (Exception ex)
                    {
                        var ExceptionMessage = ex.Message;
                    }

                    // The current store becomes the store the loaded dataset carries, which
                    // replaces the one chosen in loadActiveDataset.
                    _databaseBaseCurrent = aDatasetComplete.DatasetAdorned.Database;
                    var aDatasetHeader = aDatasetComplete.MeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader;
                    switch (_measurementFrameCurrent.MeasurementFrameDataType)
                    {
                        case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                            _datasetCurrent = _databaseBaseCurrent.SubMeasurements[aDatasetHeader];
                            _screenshotCurrent = null;
                            _subMeasurementCurrent = _databaseBaseCurrent.SubMeasurements[aDatasetHeader];

                            var kvpSubMeasurement = new KeyValuePair<IDatasetHeader, ISubMeasurement>(_subMeasurementCurrent.DatasetHeader, _subMeasurementCurrent);

                            try
                            {
                                if (!_databaseBaseCurrent.SubMeasurements.ContainsKey(aDatasetComplete.MeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader))
                                {
                                    _databaseBaseCurrent.SubMeasurements.Add(kvpSubMeasurement);
                                }
                            }
                            catch (Exception) { }

                            break;
                        case MeasurementFrameDataType.DatasetScreenshot:
                            // Screenshots are looked up with sub-index 1 whatever the frame's
                            // header says. A header with id (12,0) is looked up as (12,1), and
                            // every other header field is kept.
                            var aDatasetId = new DatasetId(aDatasetHeader.DatasetId.Index, 1);
                            var aScreenshotDatasetHeader = new DatasetHeader(aDatasetId, aDatasetHeader.DeviceInfo, aDatasetHeader.MeasurementType, aDatasetHeader.NumberOfSubindices, aDatasetHeader.StoringDate, aDatasetHeader.StoringMode, aDatasetHeader.VoiceCommentAvailable);
                            _datasetCurrent = _databaseBaseCurrent.Screenshots[aScreenshotDatasetHeader];
                            _screenshotCurrent = _databaseBaseCurrent.Screenshots[aScreenshotDatasetHeader];
                            _subMeasurementCurrent = null;

                            var kvpScreenshot = new KeyValuePair<IDatasetHeader, IScreenshot>(_screenshotCurrent.DatasetHeader, _screenshotCurrent);

                            try
                            {
                                if (!_databaseBaseCurrent.Screenshots.ContainsKey(aDatasetComplete.MeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader))
                                {
                                    _databaseBaseCurrent.Screenshots.Add(kvpScreenshot);
                                }
                            }
                            catch (Exception) { }
                            break;
                    }

                    DatasetAdorned aDatasetAdornedCurrent = new DatasetAdorned(_databaseBaseCurrent, _evaluationSetModelCurrent, _viewOptionsModelCurrent);

                    _datasetCompleteCurrent = new DatasetComplete(_measurementFrameCurrent, aDatasetAdornedCurrent, _attachedInfoModelCurrent);

                    // The object model is derived again from the new DatasetComplete, so the
                    // current dataset fields are replaced by what the store holds under the
                    // frame's header.
                    initializeObjectModel(_datasetCompleteCurrent);
                    initializeObjectModelAccess(_dataDisplayModeLast);

                    _objectModelState = ModelState.datasetLoaded;

                    // The snapshot succeeds here only because the state now reads datasetLoaded;
                    // storeDatasetCompleteActive ignores every other state.
                    storeDatasetCompleteActive();

                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatasetChanged, "Dataset.New"), _thisWorkItem, PublicationScope.Global);
                }
                else if (aExceptionOccurred)
                {
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetMarkedInPanel, @"Panel = Database"), _thisWorkItem, PublicationScope.Global);
                    throw new SerializationException();
                }
            }
            catch (Exception ex)
            {
                var ExceptionMessage = ex.Message;
            }
        }

        /// <summary>
        /// Subscribes to the service's own notification topic. Only OnCancelOutput is handled: it
        /// sets the PersistencyManager's cancel flag for the output now running.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void OnCancel(object sender, EventArgsObjectModel e) 
        {
            Notifications Notification = e.Notification;
            switch (Notification)
            {
                case Notifications.OnCancelOutput: _persistencyManager.CancelOutput = true;
                                                   break;
                default:
                                                   break;
            }                        
        }

        /// <summary>
        /// Starts an output run. It sets the state to outputting, resets read success, optionally
        /// reads the device entries of interest in one-step mode, clears the change flags, counter
        /// and display reference, and then runs the PersistencyManager's own start. Any failure
        /// returns DialogResult.None and sets the service back to idle.
        /// </summary>
        public DialogResult outputStart(DatasetOutputProcess aDatasetOutputProcess, List<Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra> aEntriesOfInterestSrc)
        {
            DialogResult aDialogResult;
            try
            {
                _objectModelServiceState = ServiceState.outputting;

                _persistencyManager.DatasetReadSuccessful = true;

                // _screenshotUpdateOneStep is true only around this fire, so any screenshot reads
                // it triggers are completed in a single ShowDeviceMemoryDataset call.
                if (aEntriesOfInterestSrc != null && aEntriesOfInterestSrc.Count != 0)
                {
                    _screenshotUpdateOneStep = true;
                    _thisWorkItem.EventTopics["ReadDeviceIdxEntriesOfInterest"].Fire(this, new EventArgs<List<Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra>>(aEntriesOfInterestSrc), _thisWorkItem, PublicationScope.Global);
                    _screenshotUpdateOneStep = false;
                }
               _databaseHasChanged = false;
               _deviceMemoryHasChanged = false;

                _dataDisplayModeReference = DisplayMode.measurementData;
                _outputDatasetInitialized = false;
                _datasetOutputCounter = 0;
                aDialogResult = _persistencyManager.outputStart(aDatasetOutputProcess);
            }
            catch (Exception)
            {
                aDialogResult = DialogResult.None;
                _objectModelServiceState = ServiceState.idle;
             }
            return aDialogResult;
        }

        /// <summary>
        /// Outputs a single index row from the source store. Every call starts with an empty
        /// database and new paste and import stores, rebuilds the device-memory wrapper, maps the
        /// row's frame into its source set and leaves the work to the PersistencyManager. Yes and
        /// No update the active dataset's pending state, and Yes, No and Cancel are each announced
        /// on OnOutputProcessStateChange.
        /// </summary>
        public DialogResult output(DatasetOutputProcess aDatasetOutputProcess, DatabaseType aDatabaseTypeSrc, IDatabaseIdxRow aDatabaseIdxRowSrc)
        {
            _databaseIdxRowSrc = aDatabaseIdxRowSrc;

            DialogResult aDialogResult;
            try
            {
                if (!_outputDatasetInitialized)
                {
                    _outputDatasetInitialized = true;
                }
                _database = new Model.Database();
               
                // An existing wrapper is replaced by one built only from its device info, free
                // memory and set count. Without a wrapper, the raw memory comes from the project
                // manager service when none is known yet.
                if (_deviceMemory != null)  
                    _deviceMemory = new DeviceMemory(_deviceMemory.DeviceInfo, _deviceMemory.FreeMemory, _deviceMemory.NoOfMeasurementSets);
                else
                {
                    var aPM = _thisWorkItem.Services.Get<IProjectManagerService>();
                    if (_deviceMemoryAlritra == null)
                        _deviceMemoryAlritra = ((PM.Interfaces.IProjectManager)aPM).DeviceMemory;
                    _deviceMemory = new DeviceMemory(_deviceMemoryAlritra);
                }

                _dbPaste = new DbPaste();   

                _dbImport = new DbImport();

                aDialogResult = DialogResult.None;

                IDatabaseBase aDatabaseBaseSrc = getDatabase(aDatabaseTypeSrc);

                // Only DeviceMemoryConnection or an unlisted type leaves no store here. The user
                // then sees a localized error prefixed with the process name, and the call returns
                // None.
                if(aDatabaseBaseSrc == null)
                { 
                     var aOutputProcessDialogResultCaption = LanguagePicker.Instance.GetValueForID(@"ID_CaptionDatasetOutputProcessError");
                     var aOutputProcessDialogResultText = LanguagePicker.Instance.GetValueForID(@"ID_msgDatasetOutputProcessError");
           
                     var aReminderMessage = new MessageBoxView(aDatasetOutputProcess.ToString() + @" " + aOutputProcessDialogResultText, aDatasetOutputProcess.ToString() + @" " + aOutputProcessDialogResultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                     aReminderMessage.ShowDialog();
                     return DialogResult.None;
                }

                var aDatasetHeaderLong = aDatabaseIdxRowSrc.DatasetHeaderLong;
                // A row without a long header is skipped, and the result stays None.
                if (aDatasetHeaderLong != null)
                {
                // A one-entry map from header to row is turned into a map from header to
                // measurement set. The helper also adds the row's frame to that set and makes it
                // the current set.
                IDictionary<IDatasetHeaderLong, IDatabaseIdxRow> _aMeasurementFrames = new Dictionary<IDatasetHeaderLong, IDatabaseIdxRow>(new DatasetHeaderLong());
                    _aMeasurementFrames.Add(aDatasetHeaderLong, aDatabaseIdxRowSrc);
                    IDictionary<IDatasetHeaderLong, IMeasurementSet> aMeasurementSetsSrc = new Dictionary<IDatasetHeaderLong, IMeasurementSet>(new DatasetHeaderLong());
                    fillWithCorrectMeasurementSetInstances(aDatabaseTypeSrc, _aMeasurementFrames, aMeasurementSetsSrc);
                    try
                    {
                        aDialogResult = _persistencyManager.output(aDatasetOutputProcess, aDatabaseIdxRowSrc, aMeasurementSetsSrc, aDatabaseBaseSrc, ref _datasetCompleteCurrent, _datasetCompleteActive);

                        // On Yes the kind of process decides which change flags are raised.
                        // Database-changing processes set _databaseHasChanged, DeviceMemorySave
                        // sets both flags, and export, zip and device-memory delete or clean set
                        // none.
                        switch (aDialogResult)
                        {
                            case DialogResult.Yes:

                                updateActiveDatasetState();

                                switch (aDatasetOutputProcess)
                                {
                                    case DatasetOutputProcess.DatabaseDelete:
                                    case DatasetOutputProcess.DatabasePaste:
                                    case DatasetOutputProcess.DatabaseRename:
                                    case DatasetOutputProcess.DatabaseClean:
                                    case DatasetOutputProcess.DbImport:
                                                             _databaseHasChanged = true;
                                                             break;
                                    case DatasetOutputProcess.DeviceMemorySave:
                                                            _deviceMemoryHasChanged = true;
                                                            _databaseHasChanged = true;
                                                            break;
                                    case DatasetOutputProcess.DatabaseExport:
                                    case DatasetOutputProcess.ZipArchiveSrc:
                                    case DatasetOutputProcess.DeviceMemoryDelete:
                                    case DatasetOutputProcess.ZipArchiveDst:
                                    case DatasetOutputProcess.DeviceMemoryClean:
                                                            break;
                                    default:
                                                             aDialogResult = DialogResult.None;
                                                             break;
                                }
                        _thisWorkItem.EventTopics["OnOutputProcessStateChange"].Fire(this, new EventArgsObjectModel(Notifications.OutputProcessDialogResult, @"Yes"), _thisWorkItem, PublicationScope.Global);
                                break;

                            case DialogResult.No:

                                updateActiveDatasetState();

                        _thisWorkItem.EventTopics["OnOutputProcessStateChange"].Fire(this, new EventArgsObjectModel(Notifications.OutputProcessDialogResult, @"No"), _thisWorkItem, PublicationScope.Global);
                                break;

                            case DialogResult.Cancel:
                        _thisWorkItem.EventTopics["OnOutputProcessStateChange"].Fire(this, new EventArgsObjectModel(Notifications.OutputProcessDialogResult, @"Cancel"), _thisWorkItem, PublicationScope.Global);
                                break;

                            default:
                                 break;
                        }
                        
                    }
                    catch (Exception exception)
                    {
                        var ExceptionMessage = exception.Message;
                    }
                }
            }
            catch (Exception)
            {
                aDialogResult = DialogResult.None;
                _objectModelServiceState = ServiceState.idle;
            }
            return aDialogResult;
        }

        /// <summary>
        /// Ends an output run. It restores the active snapshot as the current dataset before the
        /// PersistencyManager finishes, empties the import and paste stores, fires DatabaseChanged
        /// only when some output changed the database, and clears both change flags, the service
        /// state and the source row.
        /// </summary>
        public DialogResult outputFinish(DatasetOutputProcess aDatasetOutputProcess)
        {
            DialogResult aDialogResult;
            try
            {
                // Restoring comes first because output replaced the stores and the current frame
                // set while it worked.
                restoreDatasetCompleteCurrent();
                aDialogResult = _persistencyManager.outputFinish(aDatasetOutputProcess);

                _dbImport = new DbImport();
                _dbPaste = new DbPaste();

                if (_databaseHasChanged)
                {
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatabaseChanged, "Database"), _thisWorkItem, PublicationScope.Global);
                }
                _databaseHasChanged = false;

                _deviceMemoryHasChanged = false;
   
                    _objectModelServiceState = ServiceState.idle;
            }
            catch (Exception)
            {
                aDialogResult = DialogResult.None;
                _objectModelServiceState = ServiceState.idle;
            }

            _databaseIdxRowSrc = null;

            return aDialogResult;
        }

        /// <summary>
        /// Saves edits of the current dataset into its store according to the user's answer.
        /// Without a current dataset, store or frame it returns Yes at once. Cancel, an unexpected
        /// answer or an exception returns Cancel, and every path resets the state to idle before it
        /// returns.
        /// </summary>
        public DialogResult saveDatasetCurrent(bool aShowCancelButton)
        {
            _objectModelServiceState = ServiceState.loadingActiveDataset;
            DialogResult aDialogResult = DialogResult.Yes;
                       
            if (_datasetCompleteCurrent == null || _datasetCompleteCurrent.DatasetAdorned.Database == null || _datasetCompleteCurrent.MeasurementFrame == null)
                return DialogResult.Yes;

            try
            {
                const string captDlgTitle       = "ID_SaveDialogTitle";
                const string msgSaveDesiredPart1= "ID_msgSaveDesiredPart1";
                const string msgSaveDesiredPart2= "ID_msgSaveDesiredPart2";
                const string msgSaveDesiredPart3 = "ID_msgSaveDesiredPart3";

                string captionText        = LanguagePicker.Instance.GetValueForID(captDlgTitle);
                string messageTextPart1   = LanguagePicker.Instance.GetValueForID(msgSaveDesiredPart1);
                string messageTextPart2   = LanguagePicker.Instance.GetValueForID(msgSaveDesiredPart2);
                string messageTextPart3 = LanguagePicker.Instance.GetValueForID(msgSaveDesiredPart3);
                // The third message part, preceded by a blank line, is added only for
                // device-memory datasets.
                string messageTextPart4 = _datasetCompleteCurrent.DatasetAdorned.Database.DatabaseType == DatabaseType.DeviceMemory ? System.Environment.NewLine + System.Environment.NewLine + messageTextPart3 : "";
                string messageText        = messageTextPart1 + System.Environment.NewLine + System.Environment.NewLine + messageTextPart2 + messageTextPart4;

                if (aShowCancelButton)
                    new MessageBoxView(messageText, captionText, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                else
                    new MessageBoxView(messageText, captionText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                var aMeasurementFrame = _datasetCompleteCurrent.MeasurementFrame;
                var aMeasurementFrameInfo = _datasetCompleteCurrent.MeasurementFrame.MeasurementFrameInfo;

                    var aSerializerBinaryFormatter = new BinaryFormatter();

                    switch (aDialogResult)
                {
                        case DialogResult.Yes:
                            // Handling depends on the store. Import datasets are not written. A
                            // database dataset gets its destination frame created and is written
                            // to the last used database only if it was edited. A device-memory
                            // dataset is written to the user's temporary database and announced
                            // with CheckInPanel. Each store's dirty flag is cleared afterwards in
                            // every case.
                            switch (_datasetCompleteCurrent.DatasetAdorned.Database.DatabaseType)
                            {
                                case DatabaseType.DbImport:
                                    break;
                                    
                                case DatabaseType.Database:
                                    _persistencyManager.createMeasurementFrameDst(aMeasurementFrame, aMeasurementFrameInfo.DatasetId, aMeasurementFrameInfo.DoubletIndex);
                                    
                                    var savedDatabase = SRMUserSettings.Instance.LastUsedDatabase;
                                    if (_datasetAdornmentsOrExtensionsHaveChangedInDatabase)
                                        _persistencyManager.doSaveDataset(_datasetCompleteCurrent, savedDatabase, _measurementFrameCurrent, aSerializerBinaryFormatter);
                                    _datasetAdornmentsOrExtensionsHaveChangedInDatabase = false;
                                    break;
                
                                case DatabaseType.DeviceMemory:
                                    var userTmpIdxFilename = _persistencyManager.getUserTmpIdxFilename(DatasetOutputProcess.DeviceMemorySave, Defaults.DefaultDbFileNameWithExtension);
                                    if (_datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory)
                                    {
                                        _persistencyManager.doSaveDataset(_datasetCompleteCurrent, userTmpIdxFilename, _measurementFrameCurrent, aSerializerBinaryFormatter);

                                        var aDatabaseIdxRow = new DatabaseIdxRow(aMeasurementFrame);
                                        _thisWorkItem.EventTopics["CheckInPanel"].Fire(this, new EventArgs<IDatabaseIdxRow>(aDatabaseIdxRow), _thisWorkItem, PublicationScope.Global);
                                    }
                                    
                                    _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = false;
                                    break;
                            }
                            break;
                        // Declining clears the edit state of the dataset's store without writing
                        // anything.
                        case DialogResult.No:
                            switch (_datasetCompleteCurrent.DatasetAdorned.Database.DatabaseType)
                            {
                                case DatabaseType.Database:
                                    _datasetAdornmentsOrExtensionsHaveChangedInDatabase = false;
                                    break;
                                case DatabaseType.DeviceMemory:
                                    _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = false;
                                    break;
                            }
                            break;
                        // Cancel, and any other result, returns Cancel and leaves the dirty flags
                        // set, so the question can be asked again.
                        case DialogResult.Cancel:
                            _objectModelServiceState = ServiceState.idle;
                            return DialogResult.Cancel;
                        default:
                            _objectModelServiceState = ServiceState.idle;
                            return DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                var ExceptionMessage = exception.Message;
                _objectModelServiceState = ServiceState.idle;
                return DialogResult.Cancel;
            }
            _objectModelServiceState = ServiceState.idle;
            return aDialogResult;
        }
        /// <summary>
        /// After an output answered Yes or No, clears the pending-save state of the active dataset,
        /// but only when the output dealt with exactly its frame. A database dataset loses its
        /// dirty flag, and a device-memory dataset loses its save-on-close flag.
        /// </summary>
        private void updateActiveDatasetState()
        {
            if (_datasetCompleteActive != null && _datasetCompleteActive.MeasurementFrame != null)
                if (_datasetCompleteActive.MeasurementFrame.Equals(_datasetCompleteCurrent.MeasurementFrame) == true)
                {
                    switch (_datasetCompleteActive.DatasetAdorned.Database.DatabaseType)
                    {
                        case DatabaseType.Database: _datasetAdornmentsOrExtensionsHaveChangedInDatabase = false;
                            break;
                        case DatabaseType.DeviceMemory: _doDeviceMemorySaveOnApplicationClose = false;
                            break;
                        default: break;
                    }
                }
        }

        /// <summary>
        /// Lets the PersistencyManager discard its device-memory data and clears both device-memory
        /// edit flags, so DoDeviceMemorySaveOnApplicationClose reads false afterwards.
        /// </summary>
        public void cleanupDeviceMemory()
        {
            _persistencyManager.cleanupDeviceMemory();
            _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = false;
            _doDeviceMemorySaveOnApplicationClose = false;
        }

        /// <summary>
        /// Makes a device-memory measurement the current frame and adds it to the matching
        /// device-memory set, creating the set first when it is null. The exact runtime type
        /// chooses the kind: screenshot measurements use the screenshot set and plain measurements
        /// the measurement set. The new frame is returned.
        /// </summary>
        private IMeasurementFrame initializeMeasurementFrameCurrent(DatabaseType aDatabaseType, Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra aMeasurementNewAlritra, int doubletIndex, bool storedAsPartOfMeasurementSet)
        {
           _measurementNewAlritra = aMeasurementNewAlritra;
           if (_measurementNewAlritra.GetType() == typeof(Database_DeviceMemory.Screenshots.MeasurementNewScreenshotAlritra))
           {
               if (_screenshotSetDeviceMemory == null)
               {
                   _screenshotSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
               }
               _measurementSetCurrent = _screenshotSetDeviceMemory;
               _measurementFrameCurrent = new MeasurementFrame((Database_DeviceMemory.Screenshots.Interfaces.IMeasurementNewScreenshotAlritra)_measurementNewAlritra, doubletIndex, storedAsPartOfMeasurementSet);
           }
              
           else if (_measurementNewAlritra.GetType() == typeof(Database_DeviceMemory.MeasurementNewAlritra))
           {
               if (_measurementSetDeviceMemory == null)
               {
                   _measurementSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
               }
               _measurementSetCurrent = _measurementSetDeviceMemory;
               _measurementFrameCurrent = new MeasurementFrame(_measurementNewAlritra, doubletIndex , storedAsPartOfMeasurementSet);

               // For sub-index 0 the measurement's voice comment is loaded, and the current frame
               // becomes a copy of the PersistencyManager's voice-comment frame. That copy is the
               // frame added to the set.
               if (aMeasurementNewAlritra.Info.Subindex == 0)
               {
                   _persistencyManager.loadVoiceComment(new DatabaseIdxRow(_measurementFrameCurrent), aDatabaseType);
                   _measurementFrameCurrent = MeasurementFrameOfVoiceComment.copy();
               }
            }

            _measurementSetCurrent.Add(_measurementFrameCurrent);
            setDisplayModeOptions(_measurementFrameCurrent);
            return _measurementFrameCurrent;

        }
        /// <summary>
        /// The same steps for a sub-measurement. Kinds are recognized by exact runtime type:
        /// screenshot sub-measurements, or the nine listed measurement types for the measurement
        /// set. A subclass of any of these types does not match.
        /// </summary>
        private void initializeMeasurementFrameCurrent(Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra aSubMeasurementAlritra, int doubletIndex, bool storedAsPartOfMeasurementSet)
          {
              _subMeasurementAlritra = aSubMeasurementAlritra;
                if (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Screenshots.SubMeasurementScreenshotAlritra))      
                {
                   if (_screenshotSetDeviceMemory == null)
                    {
                        _screenshotSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetScreenshot, new DatasetHeaderLong());
                    }
                   _measurementSetCurrent = _screenshotSetDeviceMemory;
                    _measurementFrameCurrent = new MeasurementFrame((Database_DeviceMemory.Screenshots.Interfaces.ISubMeasurementScreenshotAlritra)_subMeasurementAlritra, doubletIndex, storedAsPartOfMeasurementSet);
                }
                else if ((_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.LevelRecorder.SubMeasurementLevelRecorderAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Lte.SubMeasurementLteAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.LteTDD.SubMeasurementLteTDDAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.N5G.SubMeasurementN5GAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Safety.SubMeasurementSafetyEvaluationAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Safety.SubMeasurementSafetyEvaluation_ConAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Scope.SubMeasurementScopeAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Spectrum.SubMeasurementSpectrumAlritra)) || (_subMeasurementAlritra.GetType() == typeof(Database_DeviceMemory.Umts.SubMeasurementUmtsAlritra)))

                {
                    if (_measurementSetDeviceMemory == null)
                    {
                        _measurementSetDeviceMemory = new MeasurementSet(MeasurementFrameDataType.DatasetMeasurementAndSpectrum, new DatasetHeaderLong());
                    }
                    _measurementSetCurrent = _measurementSetDeviceMemory;
                    _measurementFrameCurrent = new MeasurementFrame(_subMeasurementAlritra, doubletIndex, storedAsPartOfMeasurementSet);
                }

                _measurementSetCurrent.Add(_measurementFrameCurrent);
                setDisplayModeOptions(_measurementFrameCurrent);
            }

            /// <summary>
            /// Takes a snapshot of the current dataset as the active one, only when a store and a
            /// frame are current and the state is datasetLoaded; a partly loaded dataset never
            /// becomes active. The display mode and the voice-comment frame are saved with it for
            /// restoreDatasetCompleteCurrent.
            /// </summary>
            private void storeDatasetCompleteActive()
            {
                if (_databaseBaseCurrent != null && _measurementFrameCurrent != null)
                {
                    if (_objectModelState == ModelState.datasetLoaded)
                    {

                        _dataDisplayModeReference = _dataDisplayModeLast;


                        _datasetCompleteActive = _datasetCompleteCurrent.copy();
                        _measurementFrameForVoiceCommentActive = MeasurementFrameOfVoiceComment;
                    }
                }
            }
            /// <summary>
            /// Brings the active snapshot back as the current dataset. Without a complete snapshot
            /// it resets the current dataset instead. Exceptions in either branch are swallowed.
            /// </summary>
            private void restoreDatasetCompleteCurrent()
            {
                try
                {
                    if (_datasetCompleteActive != null && _datasetCompleteActive.MeasurementFrame != null && _datasetCompleteActive.Dataset != null)
                    {
                        // The service state is switched to loadingActiveDataset only while the
                        // snapshot is unpacked, and the saved value is put back afterwards.
                        ServiceState aObjectModelServiceState = _objectModelServiceState;

                                                _objectModelServiceState = ServiceState.loadingActiveDataset;

                                initializeObjectModel(_datasetCompleteActive);
                                // The current dataset becomes a copy() of the snapshot, after
                                // initializeObjectModel has already derived the current fields
                                // from the snapshot itself.
                                _datasetCompleteCurrent = _datasetCompleteActive.copy();
                                _dataDisplayModeLast = _dataDisplayModeReference;

                                initializeObjectModelAccess(_dataDisplayModeLast);
                                 MeasurementFrameOfVoiceComment = _measurementFrameForVoiceCommentActive;

                                                _objectModelServiceState = aObjectModelServiceState;
                    }
                    else
                    {
                        // A snapshot that exists but has no frame also removes the frame from the
                        // current dataset. The store and models are removed in every case of this
                        // branch.
                        if (_datasetCompleteActive != null && _datasetCompleteActive.MeasurementFrame == null)
                        { _datasetCompleteCurrent.MeasurementFrame = null; }
                        _datasetCompleteActive = null;

                        _datasetCompleteCurrent.DatasetAdorned.Database = null;
                        _datasetCompleteCurrent.DatasetAdorned.EvaluationSetModel = null;
                        _datasetCompleteCurrent.DatasetAdorned.ViewOptionsModel = null;
                        _datasetCompleteCurrent.AttachedInfoModel = null;
                        
                        initializeObjectModel(_datasetCompleteCurrent);
                        _objectModelState = ModelState.datasetObsolete;

                        // The frame-changed notification tells the views that the current dataset
                        // has been reset.
                        _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.MeasurementSetFrameChanged, "Init"), _thisWorkItem, PublicationScope.Global);
                    }
                }
                catch (Exception e)
                {
                    var EMessage  = e.Message;
                }
            }
            /// <summary>
            /// For each row, adds the row's frame to the set for the given store and kind, and maps
            /// the row's header to that set. The last set handled becomes the current set; with
            /// output's single row, that is the row's own set.
            /// </summary>
            private void fillWithCorrectMeasurementSetInstances(DatabaseType aDatabaseTypeFrom, IDictionary<IDatasetHeaderLong, IDatabaseIdxRow> aMeasurementFramesFrom, IDictionary<IDatasetHeaderLong, IMeasurementSet> aMeasurementSetsTo)
            {
                IMeasurementSet aMeasurementSet;
                IMeasurementFrame aMeasurementFrame;

                foreach (IDatasetHeaderLong key in aMeasurementFramesFrom.Keys)
                {
                    aMeasurementSet = getMeasurementSet(aDatabaseTypeFrom, aMeasurementFramesFrom[key].MeasurementFrameDataTypeAsEnum);
                    aMeasurementFrame = aMeasurementFramesFrom[key].MeasurementFrameSubset;
                    aMeasurementSet.Add(aMeasurementFrame);
                    aMeasurementSetsTo.Add(key, aMeasurementSet);
                    _measurementSetCurrent = aMeasurementSet;
                }
            }

            /// <summary>
            /// Wraps a raw sub-measurement in the model class for its own measurement type, after
            /// casting it to the matching interface. LteTDD is passed on through the Lte interface.
            /// An unlisted type returns null.
            /// </summary>
            private ISubMeasurement CreateSubMeasurement(Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra aSubMeasurementAlritra)
            {
                switch (MeasurementTypeConvert.GetMeasurementType(aSubMeasurementAlritra.OwnMeasurementType))
                {
                    case MeasurementType.LevelRecorder: Database_DeviceMemory.LevelRecorder.Interfaces.ISubMeasurementLevelRecorderAlritra aSubMeasurementLevelRecorderAlritra = (Database_DeviceMemory.LevelRecorder.Interfaces.ISubMeasurementLevelRecorderAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementLevelRecorder(aSubMeasurementLevelRecorderAlritra);
                    case MeasurementType.Lte: Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra aSubMeasurementLteAlritra = (Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementLte(aSubMeasurementLteAlritra);
                    case MeasurementType.LteTDD: Database_DeviceMemory.LteTDD.Interfaces.ISubMeasurementLteTDDAlritra aSubMeasurementLteTDDAlritra = (Database_DeviceMemory.LteTDD.Interfaces.ISubMeasurementLteTDDAlritra)aSubMeasurementAlritra;
                                               return new SubMeasurementLteTDD((Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra)aSubMeasurementLteTDDAlritra);
                    case MeasurementType.N5G: Database_DeviceMemory.N5G.Interfaces.ISubMeasurementN5GAlritra aSubMeasurementN5GAlritra = (Database_DeviceMemory.N5G.Interfaces.ISubMeasurementN5GAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementN5G(aSubMeasurementN5GAlritra);

                    case MeasurementType.Safety: Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra aSubMeasurementSafetyAlritra = (Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementSafety(aSubMeasurementSafetyAlritra);
                    case MeasurementType.SafetyCon: Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra aSubMeasurementSafetyConAlritra = (Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementSafetyCon(aSubMeasurementSafetyConAlritra);

                    case MeasurementType.Scope: Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra aSubMeasurementScopeAlritra = (Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementScope(aSubMeasurementScopeAlritra);
                    case MeasurementType.Spectrum: Database_DeviceMemory.Spectrum.Interfaces.ISubMeasurementSpectrumAlritra aSubMeasurementSpectrumAlritra = (Database_DeviceMemory.Spectrum.Interfaces.ISubMeasurementSpectrumAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementSpectrum(aSubMeasurementSpectrumAlritra);
                    case MeasurementType.Umts: Database_DeviceMemory.Umts.Interfaces.ISubMeasurementUmtsAlritra aSubMeasurementUmtsAlritra = (Database_DeviceMemory.Umts.Interfaces.ISubMeasurementUmtsAlritra)aSubMeasurementAlritra;
                                                return new SubMeasurementUmts(aSubMeasurementUmtsAlritra);
                }
                return null;
            }

            /// <summary>
            /// Unpacks a DatasetComplete into the current fields: frame, store, frame set, dataset,
            /// sub-measurement or screenshot, and the three models. The dataset is looked up in the
            /// store by the frame's header. An empty store collection sets the dataset fields to
            /// null, and without a frame every dataset and model field becomes null. Exceptions are
            /// swallowed and leave the fields as far as they had been set.
            /// </summary>
            private void initializeObjectModel(IDatasetComplete aDatasetCompleteCurrent)
            {
                try
                {
                    _measurementFrameCurrent = aDatasetCompleteCurrent.MeasurementFrame;

                    _databaseBaseCurrent = aDatasetCompleteCurrent.DatasetAdorned.Database;

                    if (_measurementFrameCurrent != null)
                    {
                        IDatasetHeader aDatasetHeader = _measurementFrameCurrent.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader;
                        _measurementSetCurrent = getMeasurementSet(aDatasetCompleteCurrent.DatasetAdorned.Database.DatabaseType, aDatasetCompleteCurrent.MeasurementFrame.MeasurementFrameDataType);
                        switch (aDatasetCompleteCurrent.MeasurementFrame.MeasurementFrameDataType)
                        {
                            case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                                if (_databaseBaseCurrent.SubMeasurements.Count != 0)
                                {
                                    _datasetCurrent = _databaseBaseCurrent.SubMeasurements[aDatasetHeader];
                                    _subMeasurementCurrent = _databaseBaseCurrent.SubMeasurements[aDatasetHeader];
                                }
                                else
                                {
                                    _datasetCurrent = null;
                                    _subMeasurementCurrent = null;
                                }
                                _screenshotCurrent = null;
                                break;
                            case MeasurementFrameDataType.DatasetScreenshot:
                                    if (_databaseBaseCurrent.Screenshots.Count != 0)
                                {
                                    _datasetCurrent = _databaseBaseCurrent.Screenshots[aDatasetHeader];
                                    _screenshotCurrent = _databaseBaseCurrent.Screenshots[aDatasetHeader];
                                }
                                else
                                {
                                    _datasetCurrent = null;
                                    _screenshotCurrent = null;
                                }
                                _subMeasurementCurrent = null;
                                break;
                            // View-frame data selects no dataset, so the previous dataset fields
                            // stay, while the models are still taken from the DatasetComplete.
                            case MeasurementFrameDataType.DatasetViewFrameData:
                                break;
                        }
                        _evaluationSetModelCurrent = aDatasetCompleteCurrent.DatasetAdorned.EvaluationSetModel;
                        _viewOptionsModelCurrent = aDatasetCompleteCurrent.DatasetAdorned.ViewOptionsModel;
                        _attachedInfoModelCurrent = aDatasetCompleteCurrent.AttachedInfoModel;
                    }
                    else
                    {
                        _datasetCurrent = null;
                        _screenshotCurrent = null;
                        _subMeasurementCurrent = null;

                        _evaluationSetModelCurrent = null;
                        _viewOptionsModelCurrent = null;
                        _attachedInfoModelCurrent = null;
                    }
                }
                catch (Exception e)
                {
                    var ExceptionMessage = e.Message;
                }
            }
            /// <summary>
            /// Rebuilds the access layer for a measurement with spectrum whose dataset is present:
            /// view-frame info, text rendering, the trace accessor for its type and the three
            /// accessors around the current models. Old Changed handlers are unhooked first and new
            /// ones hooked last. Anything else clears only the text rendering.
            /// </summary>
            private void initializeObjectModelAccess(DisplayMode aLastDataDisplayMode)
            {
                try
                {
                      if (_measurementFrameCurrent.MeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum && _datasetCurrent != null)
                      {
                            _displayViewFrameInfoCurrent = new DisplayViewFrameInfo(_subMeasurementCurrent);
                            _modelDataAsStringsCurrent = ModelDataAsStringsBuilder.GetModelDataAsStrings(_measurementFrameCurrent, _subMeasurementCurrent);
                            
                            _evaluationSetCurrent.Changed -= evaluationSet_Changed;
                            _viewOptionsCurrent.Changed -= viewOptions_Changed;
                            _attachedInfoCurrent.Changed -= attachedInfo_Changed;
                            
                            setObjectModelAccess();

                            // The remembered display mode is written into the model before the new
                            // accessor wraps it, so the change cannot reach the Changed handlers.
                            // The default measurementData is never written, so a model keeps its
                            // own mode in that case.
                            if (_viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.GraphAndTable || _viewOptionsModelCurrent.DataDisplayModeOptions == DisplayModeOptions.ResultTrace)
                            {
                                if (aLastDataDisplayMode != DisplayMode.measurementData)
                                    _viewOptionsModelCurrent.DataDisplayMode = aLastDataDisplayMode;
                            }
                            _attachedInfoCurrent = new ModelAccess.AttachedInfo.AttachedInfo(_attachedInfoModelCurrent);

                            _attachedInfoCurrent.Changed += attachedInfo_Changed;
                            _viewOptionsCurrent = new ModelAccess.ViewOptions.ViewOptions(_viewOptionsModelCurrent);
                            _viewOptionsCurrent.Changed += viewOptions_Changed;
                            _evaluationSetCurrent = new ModelAccess.Evaluation.EvaluationSet(_evaluationSetModelCurrent);
                            _evaluationSetCurrent.Changed += evaluationSet_Changed;
                    }
                    else
                    {
                        _modelDataAsStringsCurrent = null;
                    }
                }
                catch (Exception e)
                {
                    var ExceptionMessage = e.Message;
                }
            }
            /// <summary>
            /// Refreshes the overview info for the frame and sets the display options for its
            /// measurement type on the view-options accessor that is current at that moment.
            /// </summary>
            private void setDisplayModeOptions(IMeasurementFrame aMeasurementFrame)
            {
                _displayViewFrameInfoOverviewCurrent = new DisplayViewFrameInfoOverview(aMeasurementFrame);
                ViewOptions.DataDisplayModeOptions = ViewOptionsModelBuilder.GetDisplayModeOptions(aMeasurementFrame.MeasurementFrameInfo.MeasurementType);
            }
            /// <summary>
            /// Builds the trace accessor for the current sub-measurement's type by casting it to
            /// that type's interface. Unlisted types build nothing and leave every accessor as it
            /// was.
            /// </summary>
            private void setObjectModelAccess()
            {
                switch (_subMeasurementCurrent.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.LevelRecorder:
                        setObjectModelAccessLevelRecorder((ISubMeasurementLevelRecorder)_subMeasurementCurrent);
                        break;
                    case MeasurementType.Lte:
                        setObjectModelAccessLte((ISubMeasurementLte)_subMeasurementCurrent);
                        break;
                    case MeasurementType.LteTDD:
                        setObjectModelAccessLteTDD((ISubMeasurementLteTDD)_subMeasurementCurrent);
                        break;
                    case MeasurementType.N5G:
                        setObjectModelAccessN5G((ISubMeasurementN5G)_subMeasurementCurrent);
                        break;
                    case MeasurementType.Safety:
                        setObjectModelAccessSafety((ISubMeasurementSafety)_subMeasurementCurrent);
                        break;
                    case MeasurementType.SafetyCon:
                        setObjectModelAccessSafetyCon((ISubMeasurementSafetyCon)_subMeasurementCurrent);
                        break;
                    case MeasurementType.Scope:
                        setObjectModelAccessScope((ISubMeasurementScope)_subMeasurementCurrent);
                        break;
                    case MeasurementType.Spectrum:
                        setObjectModelAccessSpectrum((ISubMeasurementSpectrum)_subMeasurementCurrent);
                        break;
                    case MeasurementType.Umts:
                        setObjectModelAccessUmts((ISubMeasurementUmts)_subMeasurementCurrent);
                        break;
                    default:
                        break;
                }
            }
            private void setObjectModelAccessLevelRecorder(ISubMeasurementLevelRecorder aSubMeasurement)
            {
                _traceCollectionAccessLevelRecorderCurrent = new TraceCollectionAccessLevelRecorder(aSubMeasurement.TraceCollectionLevelRecorder);
            }

            private void setObjectModelAccessLte(ISubMeasurementLte aSubMeasurement)
            {
                _traceCollectionAccessLteCurrent = new TraceCollectionAccessLte(aSubMeasurement.TraceCollectionLte);
            }
            /// <summary>
            /// LteTDD shares the Lte accessor field and reaches its traces through the Lte
            /// interface.
            /// </summary>
            private void setObjectModelAccessLteTDD(ISubMeasurementLteTDD aSubMeasurement)
            {
                _traceCollectionAccessLteCurrent = new TraceCollectionAccessLte(((ISubMeasurementLte)aSubMeasurement).TraceCollectionLte);
            }

            private void setObjectModelAccessN5G(ISubMeasurementN5G aSubMeasurement)
            {
                _traceCollectionAccessN5GCurrent = new TraceCollectionAccessN5G(aSubMeasurement.TraceCollectionN5G);
            }

            private void setObjectModelAccessSafety(ISubMeasurementSafety aSubMeasurement)
            {
                _traceCollectionAccessSafetyCurrent = new TraceCollectionAccessSafety(aSubMeasurement.TraceCollectionSafety);
            }
            private void setObjectModelAccessSafetyCon(ISubMeasurementSafetyCon aSubMeasurement)
            {
                _traceCollectionAccessSafetyConCurrent = new TraceCollectionAccessSafetyCon(aSubMeasurement.TraceCollectionSafetyCon);
            }
            private void setObjectModelAccessScope(ISubMeasurementScope aSubMeasurement)
            {
                _traceCollectionAccessScopeCurrent = new TraceCollectionAccessScope(aSubMeasurement.TraceCollectionScope);
            }
            private void setObjectModelAccessSpectrum(ISubMeasurementSpectrum aSubMeasurement)
            {
                _traceCollectionAccessSpectrumCurrent = new TraceCollectionAccessSpectrum(aSubMeasurement.TraceCollectionSpectrum);
            }
            private void setObjectModelAccessUmts(ISubMeasurementUmts aSubMeasurement)
            {
                _traceCollectionAccessUmtsCurrent = new TraceCollectionAccessUmts(aSubMeasurement.TraceCollectionUmts);
            }



            /// <summary>
            /// Reacts to edits only while a dataset is fully loaded. It marks the dirty flag of the
            /// dataset's store, and device memory also marks save-on-close. It then takes the
            /// snapshot again, so the edit survives a restore, and forwards the change text as
            /// DatasetEvaluationChanged. Other store types only snapshot and notify.
            /// </summary>
            private void attachedInfo_Changed(string aChange)
            {
                if (ObjectModelState == ModelState.datasetLoaded)
                {
                    switch (_databaseBaseCurrent.DatabaseType)
                    {
                        case DatabaseType.Database:      _datasetAdornmentsOrExtensionsHaveChangedInDatabase = true;
                                                        break;
                        case DatabaseType.DeviceMemory: _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = true;
                                                        _doDeviceMemorySaveOnApplicationClose = true;
                                                        break;
                        default:                        break;

                    }
                    
                    storeDatasetCompleteActive();
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatasetEvaluationChanged, aChange), _thisWorkItem, PublicationScope.Global);
                }
            }
            /// <summary>
            /// Follows the same rules as attached info. Both handlers raise
            /// DatasetEvaluationChanged, so listeners tell them apart by the change text.
            /// </summary>
            private void evaluationSet_Changed(string aChange)
            {
                if (ObjectModelState == ModelState.datasetLoaded)
                {
                    switch (_databaseBaseCurrent.DatabaseType)
                    {
                        case DatabaseType.Database:     _datasetAdornmentsOrExtensionsHaveChangedInDatabase = true;
                                                        break;
                        case DatabaseType.DeviceMemory: _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = true;
                                                        _doDeviceMemorySaveOnApplicationClose = true;
                                                        break;
                        default:                        break;

                    }


                    storeDatasetCompleteActive();
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatasetEvaluationChanged, aChange), _thisWorkItem, PublicationScope.Global);
                }
            }
            /// <summary>
            /// Only zoom, unit and trace appearance changes mark the dataset as edited. A
            /// display-mode change is only remembered and copied into the current dataset's model.
            /// Any other change text returns without a snapshot or notification.
            /// </summary>
            private void viewOptions_Changed(string aChange)
            {
                if (ObjectModelState == ModelState.datasetLoaded)
                {
                    switch (aChange)
                    {
                        case "ViewOptions.Zoom":
                        case "ViewOptions.Unit":
                        case "ViewOptions.Trace.Defaults":
                        case "ViewOptions.Trace.Visible":
                        case "ViewOptions.Trace.LineWidth":
                        case "ViewOptions.Trace.Color":
                            switch (_databaseBaseCurrent.DatabaseType)
                            {
                                case DatabaseType.Database:     _datasetAdornmentsOrExtensionsHaveChangedInDatabase = true;
                                                                break;
                                case DatabaseType.DeviceMemory: _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = true;
                                                                _doDeviceMemorySaveOnApplicationClose = true;
                                                                break;
                                default:                        break;
                            }


                            break;
                        case "ViewOptions.DataDisplayMode":
                            // The chained assignment copies the accessor's display mode into the
                            // current dataset's view-options model and into _dataDisplayModeLast,
                            // so the next dataset shown opens in the same mode.
                            _dataDisplayModeLast = _datasetCompleteCurrent.DatasetAdorned.ViewOptionsModel.DataDisplayMode = ViewOptions.DataDisplayMode;
                            break;
                        default:
                            return;
                    }
                    storeDatasetCompleteActive();
                    _thisWorkItem.EventTopics["ObjectModelNotification"].Fire(this, new EventArgsObjectModel(Notifications.DatasetViewOptionsChanged, aChange), _thisWorkItem, PublicationScope.Global);
                }
            }
            /// <summary>
            /// Maps a store and a data kind to one of the eight frame sets. View-frame data, and
            /// store types without sets such as DeviceMemoryConnection, yield null.
            /// </summary>
            private IMeasurementSet getMeasurementSet(DatabaseType aDatabaseTypeFrom, MeasurementFrameDataType aMeasurementDataTypeFrom)
            {
                IMeasurementSet aMeasurementSet = null;

                switch (aDatabaseTypeFrom)
                {
                    case DatabaseType.Database:
                        switch (aMeasurementDataTypeFrom)
                        {
                            case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: aMeasurementSet = _measurementSetDatabase;
                                break;
                            case MeasurementFrameDataType.DatasetScreenshot: aMeasurementSet = _screenshotSetDatabase;
                                break;
                            case MeasurementFrameDataType.DatasetViewFrameData: aMeasurementSet = null;
                                break;
                        }
                        break;
                    case DatabaseType.DeviceMemory:
                        switch (aMeasurementDataTypeFrom)
                        {
                            case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: aMeasurementSet = _measurementSetDeviceMemory;
                                break;
                            case MeasurementFrameDataType.DatasetScreenshot: aMeasurementSet = _screenshotSetDeviceMemory;
                                break;
                            case MeasurementFrameDataType.DatasetViewFrameData: aMeasurementSet = null;
                                break;
                        }
                        break;
                    case DatabaseType.DbImport:
                        switch (aMeasurementDataTypeFrom)
                        {
                            case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: aMeasurementSet = _measurementSetDbImport;
                                break;
                            case MeasurementFrameDataType.DatasetScreenshot: aMeasurementSet = _screenshotSetDbImport;
                                break;
                            case MeasurementFrameDataType.DatasetViewFrameData: aMeasurementSet = null;
                                break;
                        }
                        break;
                    case DatabaseType.DbPaste:
                        switch (aMeasurementDataTypeFrom)
                        {
                            case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: aMeasurementSet = _measurementSetDbPaste;
                                break;
                            case MeasurementFrameDataType.DatasetScreenshot: aMeasurementSet = _screenshotSetDbPaste;
                                break;
                            case MeasurementFrameDataType.DatasetViewFrameData: aMeasurementSet = null;
                                break;
                        }
                        break;
                }
                return aMeasurementSet;
            }
            /// <summary>
            /// Maps a store type to the store object now held. DeviceMemoryConnection and unlisted
            /// types yield null, which output reports to the user as an error.
            /// </summary>
            private IDatabaseBase getDatabase(DatabaseType aDatabaseType)
            {
                IDatabaseBase aDatabaseBase = null;
                switch (aDatabaseType)
                {
                    case DatabaseType.Database: aDatabaseBase = _database;
                        break;                                                                          
                    case DatabaseType.DeviceMemory: aDatabaseBase = _deviceMemory;
                        break;                                                                          
                    case DatabaseType.DbImport: aDatabaseBase = _dbImport;
                        break;                
                    case DatabaseType.DbPaste: aDatabaseBase = _dbPaste;
                        break;
                    case DatabaseType.DeviceMemoryConnection: 
                        break;

                }
                return aDatabaseBase;
            }

        #endregion

      #region properties

                                        /// <summary>
                                        /// The row given to the output call now running.
                                        /// outputFinish sets it back to null.
                                        /// </summary>
                                        public IDatabaseIdxRow DatabaseIdxRowSrc { get { return _databaseIdxRowSrc; } }


                                        /// <summary>
                                        /// These properties pass straight through to the
                                        /// PersistencyManager's index state, so setting one changes
                                        /// the state the manager uses for its next output.
                                        /// </summary>
                                        public IDatabaseIdx DatabaseIdxDst { get { return _persistencyManager.DatabaseIdxDst; } set { _persistencyManager.DatabaseIdxDst = value; } }
                                        public string DatabaseIdxDstFileName { get { return _persistencyManager.DatabaseIdxDstFileName; } set { _persistencyManager.DatabaseIdxDstFileName = value; } }
                                        public IDatabaseIdx DatabaseIdxSrc { get { return _persistencyManager.DatabaseIdxSrc; } set { _persistencyManager.DatabaseIdxSrc = value; } }
                                        public string DatabaseIdxSrcFileName { get { return _persistencyManager.DatabaseIdxSrcFileName; } set { _persistencyManager.DatabaseIdxSrcFileName = value; } }
                                        public string DatabaseIdxZipExportFileName { get { return _persistencyManager.DatabaseIdxZipExportFileName; } set { _persistencyManager.DatabaseIdxZipExportFileName = value; } }
                                        public string getDatasetFileName (string aFsDatabaseIdxFilename, IDatabaseIdxRow aDatabaseIdxRow) { return _persistencyManager.getDatasetFileName(aFsDatabaseIdxFilename, aDatabaseIdxRow); }
                                        /// <summary>
                                        /// The recording file name is derived from the user's
                                        /// temporary device-memory database, the same file that
                                        /// ShowDeviceMemoryDataset saves into.
                                        /// </summary>
                                        public string getDemodRecAudioFileName(IDatabaseIdxRow aDatabaseIdxRow){
                                            var userTmpIdxFilename = _persistencyManager.getUserTmpIdxFilename(DatasetOutputProcess.DeviceMemorySave, Defaults.DefaultDbFileNameWithExtension);
                                            return _persistencyManager.getDemodRecFileName(userTmpIdxFilename, aDatabaseIdxRow);
                                        }

                                        public FileStream FsDatabaseIdxActive { get { return _persistencyManager.FsDatabaseIdxActive; } }
                                        /// <summary>
                                        /// Calls the PersistencyManager overload without the extra
                                        /// flag that openDatabase passes as true.
                                        /// </summary>
                                        public IDatabaseIdx loadDatabaseIdx(string aDatabasePath)
                                        {
                                            return _persistencyManager.loadDatabaseIdx(aDatabasePath); 
                                        }
                                        /// <summary>
                                        /// Returns the temporary directory name the
                                        /// PersistencyManager assigns to an import from the given
                                        /// zip name.
                                        /// </summary>
                                        public string zipImportDbDir(string aMyZipSrcName)
                                        {
                                                                                    return _persistencyManager.getUserTmpIdxDirName(DatasetOutputProcess.DbImport, aMyZipSrcName);
                        }
                                        /// <summary>
                                        /// Adds the frame of each index row to the set for the
                                        /// store and the row's kind, skipping frames whose long
                                        /// header is already present. Registering the same index
                                        /// twice therefore adds nothing the second time.
                                        /// </summary>
                                        public void registerInMeasurementSet(DatabaseType aDatabaseType, IDatabaseIdx aDatabaseIdx)
                                        {
                                                IMeasurementSet aMeasurementSet = null;
                                                for (int i = 0; i < aDatabaseIdx.DatabaseIdxList.Count; i++)
                                                {
                                                    aMeasurementSet = getMeasurementSet(aDatabaseType, aDatabaseIdx.DatabaseIdxList[i].MeasurementFrameDataTypeAsEnum);
                                                    IMeasurementFrame aMeasurementFrame = aDatabaseIdx.DatabaseIdxList[i].MeasurementFrameSubset;
                                                    if (!aMeasurementSet.ContainsKey(aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong))
                                                        aMeasurementSet.Add(aMeasurementFrame);
                                                }
                    }

                    public Stream VoiceComment { get { return _persistencyManager.VoiceComment; } set { _persistencyManager.VoiceComment = value; } }

                    /// <summary>
                    /// Stored in the PersistencyManager. loadVoiceComment fills it,
                    /// storeDatasetCompleteActive saves it and restoreDatasetCompleteCurrent writes
                    /// it back.
                    /// </summary>
                    public IMeasurementFrame MeasurementFrameOfVoiceComment { get { return _persistencyManager.MeasurementFrameOfVoiceComment; } set { _persistencyManager.MeasurementFrameOfVoiceComment = value; } }
                            /// <summary>
                            /// Reloads the last used database's index from disk on every read,
                            /// without the flag that openDatabase passes.
                            /// </summary>
                            public IDatabaseIdx DatabaseIdxFromLastUsedDatabase { get { return _persistencyManager.loadDatabaseIdx(SRMUserSettings.Instance.LastUsedDatabase, false); } }


                              public IDatabase Database { get { return _database; } }
                              public IDbImport DbImport { get { return _dbImport; } }
                public IDeviceMemory DeviceMemory { get { return _deviceMemory; } }

        /// <summary>
        /// Builds an index row from the first non-null argument, checked in parameter order. It
        /// returns the row when the device-memory set of its kind knows the frame and the wrapped
        /// device memory holds its dataset, and null otherwise. When every argument is null it
        /// returns null.
        /// </summary>
        public IDatabaseIdxRow isDatabaseIdxRowRegistered(Database_DeviceMemory.Common.Interfaces.IMeasurementNewAlritra aMeasurementNewAlritraSrc, Database_DeviceMemory.Common.Interfaces.ISubMeasurementAlritra aSubMeasurementAlritra, Database_DeviceMemory.Screenshots.Interfaces.IMeasurementNewScreenshotAlritra aMeasurementNewScreenshotAlritra, Database_DeviceMemory.Screenshots.Interfaces.ISubMeasurementScreenshotAlritra aSubMeasurementScreenshotAlritra)
            {
            IDatabaseIdxRow aDatabaseIdxRowSrc = null;
                                          bool storedAsPartOfMeasurementSet = true;
                                          int doubletIndex = 0;
            IMeasurementSet _myMeasurementSetDeviceMemory=null;
            IMeasurementFrame aMeasurementFrame = null;
                                          if (aMeasurementNewAlritraSrc != null)
                                          { aMeasurementFrame = new MeasurementFrame(aMeasurementNewAlritraSrc, doubletIndex, storedAsPartOfMeasurementSet); }
                                          else if (aSubMeasurementAlritra != null)
                                          { aMeasurementFrame = new MeasurementFrame(aSubMeasurementAlritra, doubletIndex, storedAsPartOfMeasurementSet); }
                                          else if (aMeasurementNewScreenshotAlritra != null)
                                          { aMeasurementFrame = new MeasurementFrame(aMeasurementNewScreenshotAlritra, doubletIndex, storedAsPartOfMeasurementSet); }
                                          else if (aSubMeasurementScreenshotAlritra != null)
                                          { aMeasurementFrame = new MeasurementFrame(aSubMeasurementScreenshotAlritra, doubletIndex, storedAsPartOfMeasurementSet); }
                                          else
                                           { return aDatabaseIdxRowSrc; }

            IDatabaseIdxRow aDatabaseIdxRow = new DatabaseIdxRow(aMeasurementFrame);

                                          aDatabaseIdxRowSrc = aDatabaseIdxRow;
            MeasurementFrameDataType mfdt = aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum;
            switch (mfdt)
                                          {
                                              case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: _myMeasurementSetDeviceMemory = _measurementSetDeviceMemory;
                                                                    break;
                                              case MeasurementFrameDataType.DatasetScreenshot: _myMeasurementSetDeviceMemory = _screenshotSetDeviceMemory;
                                                                    break;
                                          }
                                          // An empty set means nothing is registered, whatever the
                                          // candidate is.
                                          if (_myMeasurementSetDeviceMemory.Values.Count == 0)
                                                aDatabaseIdxRowSrc = null;
                                          else
                                          {
                                             // A measurement-level frame (sub-index 0) that
                                             // differs from the candidate sets the result to null,
                                             // but a later matching frame can still decide. The
                                             // first matching frame with a non-zero sub-index
                                             // decides by membership in the store and ends the
                                             // loop. When nothing matches and no sub-index-0 frame
                                             // exists, the new row is returned.
                                             foreach (IMeasurementFrame mf in _myMeasurementSetDeviceMemory.Values)
                                              {
                                                    if (mf.MeasurementFrameInfo.DatasetId.SubIndex == 0)
                                                    {
                                                         if (mf.Equals(aMeasurementFrame) == false)
                                                             aDatabaseIdxRowSrc = null;
                                                     }
                                                    else if (mf.Equals(aMeasurementFrame))
                                                {
                                                        switch (aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum)
                                                    {
                                                        case MeasurementFrameDataType.DatasetMeasurementAndSpectrum: if (_deviceMemory.SubMeasurements.ContainsKey(aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader) == true)
                                                                        aDatabaseIdxRowSrc = aDatabaseIdxRow;
                                                                else
                                                                        aDatabaseIdxRowSrc = null;
                                                            break;
                                                        case MeasurementFrameDataType.DatasetScreenshot: if (_deviceMemory.Screenshots.ContainsKey(aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader) == true)
                                                                    aDatabaseIdxRowSrc = aDatabaseIdxRow;
                                                                else
                                                                    aDatabaseIdxRowSrc = null;
                                                            break;
                                                    }
                                                    break;
                                                 }
                                              }
                                          }
            return aDatabaseIdxRowSrc;
                                      }               

        /// <summary>
        /// Exposes the PersistencyManager itself, so callers can reach state that this service does
        /// not pass through.
        /// </summary>
        public PersistencyManager PersistencyManager     { get { return  _persistencyManager; } }
        #endregion

        public DatabaseType DatabaseTypeLast { get { return _databaseTypeLast; } }

        public IDatabaseBase DatabaseBase { get { return _databaseBaseCurrent; } }
        /// <summary>
        /// Returns the screenshot in preference to the sub-measurement, and null whenever
        /// _datasetCurrent is null, even if one of the two is set.
        /// </summary>
        public IDataset Dataset         
        {
            get
            {

                if (_datasetCurrent != null)
                {
                    if (_screenshotCurrent != null)
                        return _screenshotCurrent;
                    if (_subMeasurementCurrent != null)
                        return _subMeasurementCurrent;
                    return null;
                }
                return null;
            }
        }
        /// <summary>
        /// DatasetComplete and DatasetCompleteCurrent return the same object; DatasetCompleteActive
        /// returns the snapshot.
        /// </summary>
        public IDatasetComplete DatasetComplete { get { return _datasetCompleteCurrent; } }
        public IMeasurementFrame MeasurementFrame { get { return _measurementFrameCurrent; } }
        public IMeasurementSet MeasurementSet { get { return _measurementSetCurrent; } }
        public IScreenshot Screenshot { get { return _screenshotCurrent; } }
        public ISubMeasurement SubMeasurement { get { return _subMeasurementCurrent; } }
        /// <summary>
        /// Typed views of the current sub-measurement. A null sub-measurement gives null, and a
        /// sub-measurement of another type makes the cast throw InvalidCastException.
        /// </summary>
        public ISubMeasurementLevelRecorder SubMeasurementLevelRecorder { get { return (ISubMeasurementLevelRecorder)_subMeasurementCurrent; } }
        public ISubMeasurementLte SubMeasurementLte { get { return  (ISubMeasurementLte)_subMeasurementCurrent; } }
        public ISubMeasurementLteTDD SubMeasurementLteTDD { get { return (ISubMeasurementLteTDD)_subMeasurementCurrent; } }
        public ISubMeasurementN5G SubMeasurementN5G { get { return (ISubMeasurementN5G)_subMeasurementCurrent; } }
        public ISubMeasurementSafety SubMeasurementSafety { get { return (ISubMeasurementSafety)_subMeasurementCurrent; } }
        public ISubMeasurementSafetyCon SubMeasurementSafetyCon { get { return (ISubMeasurementSafetyCon)_subMeasurementCurrent; } }
        public ISubMeasurementScope SubMeasurementScope { get { return (ISubMeasurementScope)_subMeasurementCurrent; } }
        public ISubMeasurementSpectrum SubMeasurementSpectrum { get { return (ISubMeasurementSpectrum)_subMeasurementCurrent; } }
        public ISubMeasurementUmts SubMeasurementUmts { get { return (ISubMeasurementUmts)_subMeasurementCurrent; } }

        public IDatasetComplete DatasetCompleteActive { get { return _datasetCompleteActive; } }
        public IDatasetComplete DatasetCompleteCurrent { get { return _datasetCompleteCurrent; } }
        public IAttachedInfo AttachedInfo { get { return _attachedInfoCurrent; } }
        public IDisplayViewFrameInfo DisplayViewFrameInfo { get { return _displayViewFrameInfoCurrent; } }
        public IDisplayViewFrameInfoOverview DisplayViewFrameInfoOverview { get { return _displayViewFrameInfoOverviewCurrent; } }
        public IEvaluationSet EvaluationSet { get { return _evaluationSetCurrent; } }
        public CModelDataAsStrings ModelDataAsStrings { get { return _modelDataAsStringsCurrent; } }

        /// <summary>
        /// Needs a current sub-measurement, because its type picks the accessor; LteTDD shares the
        /// Lte accessor. An unlisted type returns null.
        /// </summary>
        public ITraceCollectionAccess TraceCollectionAccess
        {
            get
            {
                MeasurementType measurementType = _subMeasurementCurrent.DatasetHeader.MeasurementType;
                ITraceCollectionAccess aTraceCollectionAccess = null;
                switch (measurementType)
                {
                    case MeasurementType.LevelRecorder: aTraceCollectionAccess = _traceCollectionAccessLevelRecorderCurrent;
                        break;
                    case MeasurementType.Lte: aTraceCollectionAccess = _traceCollectionAccessLteCurrent;
                        break;
                    case MeasurementType.LteTDD: aTraceCollectionAccess = _traceCollectionAccessLteCurrent;
                        break;
                    case MeasurementType.N5G: aTraceCollectionAccess = _traceCollectionAccessN5GCurrent;
                        break;
                    case MeasurementType.Safety: aTraceCollectionAccess = _traceCollectionAccessSafetyCurrent;
                        break;
                    case MeasurementType.SafetyCon: aTraceCollectionAccess = _traceCollectionAccessSafetyConCurrent;
                        break;
                    case MeasurementType.Spectrum: aTraceCollectionAccess = _traceCollectionAccessSpectrumCurrent;
                        break;
                    case MeasurementType.Scope: aTraceCollectionAccess = _traceCollectionAccessScopeCurrent;
                        break;
                    case MeasurementType.Umts: aTraceCollectionAccess = _traceCollectionAccessUmtsCurrent;
                        break;
                }
                return aTraceCollectionAccess;
            }
        }
        public ITraceCollectionAccessLevelRecorder  TraceCollectionAccessLevelRecorder { get { return _traceCollectionAccessLevelRecorderCurrent; } }
        public ITraceCollectionAccessLte    TraceCollectionAccessLte    { get { return _traceCollectionAccessLteCurrent; }  }
        public ITraceCollectionAccessN5G    TraceCollectionAccessN5G    { get { return _traceCollectionAccessN5GCurrent; } }
        public ITraceCollectionAccessSafety     TraceCollectionAccessSafety     { get { return _traceCollectionAccessSafetyCurrent; } }
        public ITraceCollectionAccessSafetyCon  TraceCollectionAccessSafetyCon  { get { return _traceCollectionAccessSafetyConCurrent; } }
        public ITraceCollectionAccessScope      TraceCollectionAccessScope      { get { return _traceCollectionAccessScopeCurrent; } }
        public ITraceCollectionAccessSpectrum   TraceCollectionAccessSpectrum   { get { return _traceCollectionAccessSpectrumCurrent; } }
        public ITraceCollectionAccessUmts       TraceCollectionAccessUmts       { get { return _traceCollectionAccessUmtsCurrent; } }
        /// <summary>
        /// Returns the accessor most recently built by the constructor, openDatabase or
        /// initializeObjectModelAccess. A reference held from before a reload wraps the previous
        /// model.
        /// </summary>
        public IViewOptions                     ViewOptions                     { get { return _viewOptionsCurrent; } }
        
        /// <summary>
        /// The Changed handlers and storeDatasetCompleteActive act only while this reads
        /// datasetLoaded.
        /// </summary>
        public ModelState ObjectModelState { get { return _objectModelState; } }
        public ServiceState ObjectModelServiceState { get { return _objectModelServiceState; } set { _objectModelServiceState = value; } }
        public bool DatasetAdornmentsOrExtensionsHaveChangedInDatabase { get { return _datasetAdornmentsOrExtensionsHaveChangedInDatabase; } }
        public bool DatasetAdornmentsOrExtensionsHaveChangedInDeviceMemory { get { return _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory; } }
        public int DatasetOutputCounter { get { return _datasetOutputCounter; } }
        /// <summary>
        /// True after any edit to a loaded device-memory dataset, until cleanupDeviceMemory or an
        /// output that covers the active dataset clears it.
        /// </summary>
        public bool DoDeviceMemorySaveOnApplicationClose { get { return _doDeviceMemorySaveOnApplicationClose; } }

        private IManagedFocus _lastActiveView = null;
        public IManagedFocus LastActiveView { get { return _lastActiveView; } set { _lastActiveView = value; } }
        /// <summary>
        /// True only while outputStart fires the entries-of-interest read. During that time
        /// ShowDeviceMemoryDataset re-reads and builds a screenshot in the same call.
        /// </summary>
        private bool _screenshotUpdateOneStep = false;

                private object _deviceMemoryNodes = null;
                public object DeviceMemoryNodes { get { return _deviceMemoryNodes; } set { _deviceMemoryNodes = value; } }
                public IList<IDatabaseIdxRow> EntriesOfInterestDatabase { get { return _entriesOfInterestDatabase; } set { _entriesOfInterestDatabase = value; } }
                private IList<IDatabaseIdxRow> _entriesOfInterestDatabase = null;
                public int NoOfEntries
                {
                    get { return _noOfEntriesOfInterest; }
                    set { _noOfEntriesOfInterest = value; }

                }
                private int _noOfEntriesOfInterest = 0;
    }
}
