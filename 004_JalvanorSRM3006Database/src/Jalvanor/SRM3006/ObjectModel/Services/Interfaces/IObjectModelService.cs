/*
 * Declares one service object that exposes the current database, dataset, measurement frame and
 * one typed accessor per sub-measurement and trace-collection kind. It also offers operations to
 * create or open a database, register indexes, load the active dataset, output datasets and save
 * the current one. Two read-only properties report progress, typed by the ModelState and
 * ServiceState enums declared below, and Notifications is a separate enum of named messages.
 * Several operations return a WinForms DialogResult, so the interface depends on
 * System.Windows.Forms and callers branch on a user answer. Source and destination database
 * indexes are separate settable properties, each with its own file name.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.ObjectModel.Services.Interfaces
{
    public interface IObjectModelService
    {
        /// <summary>
        /// Neither state property has a setter on the interface, so callers can read the service's
        /// progress but cannot change it through this type.
        /// </summary>
        ModelState ObjectModelState { get; }

        ServiceState ObjectModelServiceState { get; }


        /// <summary>
        /// If dataset is changed then does not originate from (maybe newly constructed) database,
        /// prepare for saving changed dataset.
        /// </summary>
        bool DatasetAdornmentsOrExtensionsHaveChangedInDatabase { get; }

        bool DatasetAdornmentsOrExtensionsHaveChangedInDeviceMemory { get; }


        bool DoDeviceMemorySaveOnApplicationClose { get; }


        int DatasetOutputCounter { get; }


        /// <summary>
        /// Takes four differently typed objects and returns an IDatabaseIdxRow rather than a bool,
        /// despite the is- prefix, so callers receive a row object and not a yes/no answer.
        /// </summary>
        IDatabaseIdxRow isDatabaseIdxRowRegistered(IMeasurementNewAlritra aMeasurementNewAlritra, 
                                                   ISubMeasurementAlritra aSubMeasurementAlritra,
                                                   IMeasurementNewScreenshotAlritra aMeasurementNewScreenshotAlritra,
                                                   ISubMeasurementScreenshotAlritra aSubMeasurementScreenshotAlritra);

        IManagedFocus LastActiveView { get; set; }

        IDatabaseBase DatabaseBase { get; }


        DatabaseType DatabaseTypeLast { get; }


        IDataset Dataset { get; }


        IDatasetComplete DatasetComplete { get; }


        IMeasurementFrame MeasurementFrame { get;  }

        IMeasurementSet MeasurementSet { get; }


        /// <summary>
        /// MeasurementFrameOfVoiceComment and VoiceComment are independent settable properties, so
        /// a caller that replaces one must also set the other if the two are to stay paired.
        /// </summary>
        IMeasurementFrame MeasurementFrameOfVoiceComment { get; set; }


        Stream VoiceComment { get; set; }

        CModelDataAsStrings ModelDataAsStrings { get; }

        IScreenshot Screenshot { get; }


        /// <summary>
        /// From here to SubMeasurementUmts, each sub-measurement kind has its own accessor, and
        /// every one of them has only a getter.
        /// </summary>
        ISubMeasurement SubMeasurement { get; }


        ISubMeasurementLevelRecorder SubMeasurementLevelRecorder { get; }


        ISubMeasurementLte SubMeasurementLte { get; }


        ISubMeasurementLteTDD SubMeasurementLteTDD { get; }


        ISubMeasurementN5G SubMeasurementN5G { get; }


        ISubMeasurementSafety SubMeasurementSafety { get; }


        ISubMeasurementSafetyCon SubMeasurementSafetyCon { get; }


        ISubMeasurementScope SubMeasurementScope { get; }


        ISubMeasurementSpectrum SubMeasurementSpectrum { get; }


        ISubMeasurementUmts SubMeasurementUmts { get; }


        IAttachedInfo AttachedInfo { get; }


        IDisplayViewFrameInfo DisplayViewFrameInfo { get; }


        IDisplayViewFrameInfoOverview DisplayViewFrameInfoOverview { get; }


        IEvaluationSet EvaluationSet { get; }


        /// <summary>
        /// The trace-collection accessors follow the same one-getter-per-kind pattern as the
        /// sub-measurement accessors above.
        /// </summary>
        ITraceCollectionAccess TraceCollectionAccess { get; }

        ITraceCollectionAccessLevelRecorder TraceCollectionAccessLevelRecorder { get; }


        ITraceCollectionAccessLte TraceCollectionAccessLte { get; }

        
        ITraceCollectionAccessN5G TraceCollectionAccessN5G { get; }


        ITraceCollectionAccessSafety TraceCollectionAccessSafety { get; }


        ITraceCollectionAccessSafetyCon TraceCollectionAccessSafetyCon { get; }


        ITraceCollectionAccessScope TraceCollectionAccessScope { get; }

        
        ITraceCollectionAccessSpectrum TraceCollectionAccessSpectrum { get; }


        ITraceCollectionAccessUmts TraceCollectionAccessUmts { get; }


        IViewOptions ViewOptions { get; }


        IDatabaseIdxRow DatabaseIdxRowSrc { get; }


        void registerInMeasurementSet(DatabaseType aDatabaseType, IDatabaseIdx aDatabaseIdx);


        void cleanupDeviceMemory();


        void newDatabase(string aDatabasePath);


        void openDatabase(string aDatabasePath);


        void addDatasetToImportDb(MeasurementFrameDataType aMeasurementFrameDataType, IDataset aDataset);

        
        /// <summary>
        /// loadActiveDataset names a destination type and row, while output below names a source
        /// type and row; both take a DatasetOutputProcess.
        /// </summary>
        void loadActiveDataset(DatasetOutputProcess aDatasetOutputProcess,
                               DatabaseType aDatabaseTypeDst,
                               IDatabaseIdxRow aDatabaseIdxRowDst);


        /// <summary>
        /// Load dataset from byte array, set active variables.
        /// </summary>
        /// <param name="aDatasetOutputProcess"></param>
        DialogResult output(DatasetOutputProcess aDatasetOutputProcess,
                            DatabaseType aDatabaseSrc,
                            IDatabaseIdxRow aDatabaseIdxRowSrc);

        /// <summary>
        /// Of the three output calls, only outputStart receives the list of entries, only output
        /// receives a single source row, and outputFinish takes just the process value.
        /// </summary>
        DialogResult outputStart(DatasetOutputProcess aDatasetOutputProcess, List<IMeasurementNewAlritra> aEntriesOfInterestSrc);

        DialogResult outputFinish(DatasetOutputProcess aDatasetOutputProcess);

        /// <summary>
        /// Returns a DialogResult, so the caller acts on the user's answer; the flag is passed
        /// through for whether a cancel button is offered.
        /// </summary>
        DialogResult saveDatasetCurrent(bool aShowCancelButton);

        /// <summary>
        /// The request is a free-form string for one row, and the interface does not fix which
        /// strings are valid.
        /// </summary>
        void ObjectModelServiceRequest(IDatabaseIdxRow aDatabaseIdxRow, string aRequest);


        /// <summary>
        /// Destination and source indexes and their file names are separate settable properties, so
        /// by this interface setting an index does not update its file name.
        /// </summary>
        IDatabaseIdx DatabaseIdxDst { get; set; }

        string DatabaseIdxDstFileName { get; set; }


        /// <summary>
        /// Get-only, unlike DatabaseIdxSrc and DatabaseIdxDst.
        /// </summary>
        IDatabaseIdx DatabaseIdxFromLastUsedDatabase { get; }

        IDatabaseIdx DatabaseIdxSrc { get; set; }


        string DatabaseIdxSrcFileName { get; set; }


        string DatabaseIdxZipExportFileName { get; set; }


        /// <summary>
        /// Hands out a FileStream object rather than a path, and has only a getter.
        /// </summary>
        FileStream FsDatabaseIdxActive { get; }

        /// <summary>
        /// Builds a name from an index file name and a row, whereas getDemodRecAudioFileName needs
        /// only the row.
        /// </summary>
        string getDatasetFileName(string aFsDatabaseIdxFilename, IDatabaseIdxRow aDatabaseIdxRow);


        string getDemodRecAudioFileName(IDatabaseIdxRow aDatabaseIdxRow);

        
        /// <summary>
        /// Returns the loaded index, whereas openDatabase returns void.
        /// </summary>
        IDatabaseIdx loadDatabaseIdx(string aDatabasePath);

        
        string zipImportDbDir(string aMyZipSrcName);
    }





    /// <summary>
    /// A narrower interface with only two dataset getters, kept apart from IObjectModelService so
    /// that code can be handed dataset access alone.
    /// </summary>
    public interface IObjectModelServiceDatasetAccess
    {
        IDatasetComplete DatasetCompleteActive { get; }


        IDatasetComplete DatasetCompleteCurrent { get; }

    }




    public enum ModelState
    {
        /// <summary>
        /// undef is pinned to 0, so a default-initialised ModelState is undef; the later members
        /// count up from it, for example datasetLoaded is 5.
        /// </summary>
        undef = 0,

        /// <summary>
        /// Database base file opened, position in meas set navigator was moved.
        /// </summary>
        databaseBaseObsolete,

        /// <summary>
        /// No dataset available/loaded. 
        /// </summary>
        datasetObsolete,
        
        /// <summary>
        /// Measurement frame initialized and loaded (from measurement). 
        /// </summary>
        measurementFrameInitialized,

        /// <summary>
        /// All data of dataset initialized, dataset is not yet loaded (not ready yet). 
        /// </summary>
        datasetInitialized,

        /// <summary>
        /// Dataset is loaded (ready).
        /// </summary>
        datasetLoaded,
    }


    /// <summary>
    /// No values are explicit, so members number from 0 in declaration order (DatabaseChanged 0 up
    /// to MeasurementSetMarkedInPanel 34), and inserting a member shifts every later value.
    /// </summary>
    public enum Notifications
    {
        DatabaseChanged,
        MeasurementSetFrameChanged,
        DatasetChanged,
        DatasetViewOptionsChanged,
        DatasetEvaluationChanged,

        GeneralInfoViewContentChanged,

        DatasetChanged_Done,

        OutputProcessDialogResult,

        DatasetWasOuput,
        CreateReportAborted,
        ExportAborted,
        ZipExportAborted,

        OnCancelOutput,
        OnCreateReport,
        OnDeleteDatasets,
        OnExportDatasets,
        OnZipExportDb,
        OnImportDatasets,
        OnPasteDatasets,
        OnPasteZipDatasets,
        OnSaveDatasets,

        OnDatabaseClose,
        OnDeviceMemoryClose,

        RequestForDeviceMemoryIdx,
        RequestForDeviceMemoryNodes,
        RequestForPasteIdx,
        RequestReadFromDevice_DemodRec,
        RequestReadFromDevice_Screenshot,
        RequestReadFromDevice_SubMeasurement,
        RequestReadForVoiceComment,

        RequestExportDatasets,
        RequestImportDatasets,
        RequestReportDatasets,
        RequestEntriesOfInterestDatabase,

        MeasurementSetMarkedInPanel,
    }


    public enum ServiceState
    {
        /// <summary>
        /// idle is 0 and therefore the default state; loadingActiveDataset is 1 and outputting is
        /// 2.
        /// </summary>
        idle = 0,

        loadingActiveDataset,


        outputting
    }
}
