using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Persistency
{
    /// <summary>
    /// All file work of the databases. A database is one index file "name.DefaultDbExtension"
    /// (a DatabaseIdx written with the BinaryFormatter) beside one data folder
    /// "name" + DefaultDbDir that holds one file per dataset (its frame, data, adornments and
    /// attached information, written with the BinaryFormatter) and one audio file per voice
    /// comment. The datasets read from the device memory are kept in a per-user temporary
    /// database of the same form.
    /// An output process (save, delete, paste, import, CSV export, report, partial backup) runs as
    /// outputStart, output once per measurement and outputFinish; whatever the persistency
    /// manager needs from the views during the run it asks for with PersistencyManagerRequest.
    /// </summary>
    public class PersistencyManager
    {
        #region types

        /// <summary>
        /// Request of the persistency manager to its owner (see ObjectModelServiceRequest)
        /// </summary>
        public delegate void PersistencyRequestHandler(IDatabaseIdxRow aDatabaseIdxRow, string aRequest);

        /// <summary>
        /// Content of a dataset file
        /// </summary>
        [Serializable]
        private class DatasetRecord
        {
            public IMeasurementFrame MeasurementFrame;
            public IDataset Dataset;
            public bool IsDatasetDataValid;
            public IEvaluationSetModel EvaluationSetModel;
            public IViewOptionsModel ViewOptionsModel;
            public IAttachedInfoModel AttachedInfoModel;
        }

        #endregion types

        #region fields

        /// <summary>
        /// Folder of the per-user temporary databases
        /// </summary>
        private const string UserTmpFolder = "Temp";

        private static string s_userTmpDirName;

        private readonly IVersionId _versionId = new VersionId(1, 1, 0);

        private IDatabaseIdx _databaseIdxSrc;
        private IDatabaseIdx _databaseIdxDst;
        private string _databaseIdxSrcFileName;
        private string _databaseIdxDstFileName;
        private string _databaseIdxZipExportFileName;

        /// <summary>
        /// The index of the source database of the running output process, read once
        /// </summary>
        private IDatabaseIdx _databaseIdxSource;
        private string _databaseIdxSourceFileName;

        private FileStream _fsDatabaseIdxActive;
        private string _databaseIdxActiveFileName;

        private Stream _voiceComment;
        private IMeasurementFrame _measurementFrameOfVoiceComment;
        private IMeasurementFrame _measurementFrameDst;
        private IDbImport _dbImport;

        private bool _datasetReadSuccessful = true;
        private bool _cancelOutput;
        private bool _datasetAdornmentsOrExtensionsHaveChangedInDatabase;
        private bool _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory;

        private string _captionOutputError;
        private string _textOutputError;

        #endregion fields

        #region events

        public event PersistencyRequestHandler PersistencyManagerRequest;

        #endregion events

        #region construction

        public PersistencyManager()
        {
            LocalizeThis();
        }

        #endregion construction

        #region database index

        /// <summary>
        /// Reads the index of a database; the file is not kept open.
        /// </summary>
        public IDatabaseIdx loadDatabaseIdx(string aDatabasePath)
        {
            return loadDatabaseIdx(aDatabasePath, false);
        }

        /// <summary>
        /// Reads the index of a database. With aKeepOpen the database becomes the open one: its
        /// index file stays open (FsDatabaseIdxActive) until another database is opened.
        /// </summary>
        public IDatabaseIdx loadDatabaseIdx(string aDatabasePath, bool aKeepOpen)
        {
            if (aKeepOpen)
            {
                FileStream fs = new FileStream(aDatabasePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                IDatabaseIdx databaseIdx;
                try
                {
                    databaseIdx = readDatabaseIdx(fs);
                }
                catch (Exception)
                {
                    fs.Close();
                    throw;
                }

                if (_fsDatabaseIdxActive != null)
                {
                    _fsDatabaseIdxActive.Close();
                }
                _fsDatabaseIdxActive = fs;
                _databaseIdxActiveFileName = Path.GetFullPath(aDatabasePath);
                return databaseIdx;
            }

            if (isDatabaseIdxActive(aDatabasePath))
            {
                return readDatabaseIdx(_fsDatabaseIdxActive);
            }

            // No database yet (first start) or one that was removed: there is no index to read.
            if (string.IsNullOrEmpty(aDatabasePath) || !File.Exists(aDatabasePath))
            {
                return null;
            }

            using (FileStream fs = new FileStream(aDatabasePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return readDatabaseIdx(fs);
            }
        }

        /// <summary>
        /// Creates an empty database: an index without rows and an empty data folder.
        /// </summary>
        public void createNewDatabaseIdx(string aDatabasePath)
        {
            string subdir = getDatabaseIdxSubdir(aDatabasePath);
            if (Directory.Exists(subdir))
            {
                Directory.Delete(subdir, true);
            }
            Directory.CreateDirectory(subdir);
            writeDatabaseIdx(aDatabasePath, new DatabaseIdx(_versionId));
        }

        #endregion database index

        #region datasets

        /// <summary>
        /// Writes a dataset (frame, data, adornments, attached information) into the database of
        /// the given index file and adds its row to the index, or updates the row it has there.
        /// </summary>
        public void doSaveDataset(IDatasetComplete aDatasetComplete, string aDatabaseIdxFilename, IMeasurementFrame aMeasurementFrame, BinaryFormatter aBinaryFormatter)
        {
            if (aDatasetComplete == null || aMeasurementFrame == null || aDatasetComplete.Dataset == null)
            {
                return;
            }

            IMeasurementFrame measurementFrameDst = aMeasurementFrame;
            if (_measurementFrameDst != null &&
                _measurementFrameDst.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader.Equals(aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader))
            {
                measurementFrameDst = _measurementFrameDst;
            }
            _measurementFrameDst = null;

            IDatabaseIdx databaseIdx;
            if (File.Exists(aDatabaseIdxFilename))
            {
                databaseIdx = loadDatabaseIdx(aDatabaseIdxFilename);
            }
            else
            {
                databaseIdx = new DatabaseIdx(_versionId);
            }

            DatasetRecord datasetRecord = createDatasetRecord(measurementFrameDst, aDatasetComplete);

            IDatabaseIdxRow databaseIdxRow = new DatabaseIdxRow(measurementFrameDst);
            writeDatasetFile(getDatasetFileName(aDatabaseIdxFilename, databaseIdxRow), datasetRecord, aBinaryFormatter);

            putRow(databaseIdx, databaseIdxRow);
            writeDatabaseIdx(aDatabaseIdxFilename, databaseIdx);
        }

        /// <summary>
        /// Reads the dataset of a row into aDatasetComplete: its data goes into the store of
        /// aDatasetComplete, its frame into aMeasurementSetDst and aDatasetComplete, its
        /// adornments and attached information into aDatasetComplete. The row is looked up in the
        /// open database, or in the device memory's database when the store is the device memory.
        /// If the row is the active dataset, the active dataset is taken as it is.
        /// </summary>
        /// <returns>the id of the dataset, null if the database does not hold it</returns>
        public IDatasetId loadDataset(DatasetOutputProcess aDatasetOutputProcess, IDatabaseIdxRow aDatabaseIdxRow, IMeasurementSet aMeasurementSetDst, ref IDatasetComplete aDatasetComplete, IDatasetComplete aDatasetCompleteActive)
        {
            IDatabaseBase databaseBase = aDatasetComplete.DatasetAdorned.Database;
            string databaseIdxFilename = databaseBase != null && databaseBase.DatabaseType == DatabaseType.DeviceMemory
                ? DeviceMemoryIdxFilename
                : SRMUserSettings.Instance.LastUsedDatabase;

            DatasetRecord datasetRecord = getDatasetRecord(aDatabaseIdxRow, databaseBase, aDatasetCompleteActive, false, databaseIdxFilename);
            if (datasetRecord == null)
            {
                return null;
            }

            fillDatasetComplete(datasetRecord, aMeasurementSetDst, aDatasetComplete);
            return datasetRecord.MeasurementFrame.MeasurementFrameInfo.DatasetId;
        }

        /// <summary>
        /// Loads the voice comment of the measurement of a row into VoiceComment and the frame of
        /// the measurement into MeasurementFrameOfVoiceComment. A voice comment of the device
        /// memory that was not read yet is requested from the device (RequestForVoiceCommentRead)
        /// and kept in the device memory's database.
        /// </summary>
        public void loadVoiceComment(IDatabaseIdxRow aDatabaseIdxRow, DatabaseType aDatabaseType)
        {
            IMeasurementFrame measurementFrame = aDatabaseIdxRow.MeasurementFrameSubset;
            _measurementFrameOfVoiceComment = measurementFrame;
            _voiceComment = null;
            if (!aDatabaseIdxRow.VoiceCommentAvailableAsBool)
            {
                return;
            }

            string databaseIdxFilename = aDatabaseType == DatabaseType.DeviceMemory
                ? DeviceMemoryIdxFilename
                : SRMUserSettings.Instance.LastUsedDatabase;
            string audioFilename = getDemodRecFileName(databaseIdxFilename, aDatabaseIdxRow);

            if (File.Exists(audioFilename))
            {
                _voiceComment = new MemoryStream(File.ReadAllBytes(audioFilename));
            }
            else if (aDatabaseType == DatabaseType.DeviceMemory)
            {
                raiseRequest(aDatabaseIdxRow, "RequestForVoiceCommentRead");
                writeAudioFile(audioFilename, _voiceComment);
            }

            if (_voiceComment != null)
            {
                _measurementFrameOfVoiceComment = withVoiceComment(measurementFrame, _voiceComment);
            }
        }

        /// <summary>
        /// Sets the frame under which the next doSaveDataset of the same dataset writes it: the
        /// dataset id and doublet index it has in the database.
        /// </summary>
        public void createMeasurementFrameDst(IMeasurementFrame aMeasurementFrame, IDatasetId aDatasetId, int aDoubletIndex)
        {
            IMeasurementFrameInfo info = aMeasurementFrame.MeasurementFrameInfo;
            IMeasurementFrameInfo infoDst = new MeasurementFrameInfo(new DatasetIdLong(aDatasetId, aDoubletIndex, info.StoredAsPartOfMeasurementSet),
                                                                     info.MeasurementType,
                                                                     info.NumberOfSubindices,
                                                                     info.DeviceInfo,
                                                                     info.StoringDate,
                                                                     info.StoringMode,
                                                                     info.VoiceCommentAvailable);
            _measurementFrameDst = new MeasurementFrame(infoDst, aMeasurementFrame.MeasurementFrameDataType, aMeasurementFrame.Comments, aMeasurementFrame.IsMeasurementFrameOk);
        }

        /// <summary>
        /// Removes the device memory's database (the datasets read from the last device memory).
        /// </summary>
        public void cleanupDeviceMemory()
        {
            string databaseIdxFilename = DeviceMemoryIdxFilename;
            string subdir = getDatabaseIdxSubdir(databaseIdxFilename);
            if (File.Exists(databaseIdxFilename))
            {
                File.Delete(databaseIdxFilename);
            }
            if (Directory.Exists(subdir))
            {
                Directory.Delete(subdir, true);
            }
        }

        #endregion datasets

        #region output process

        /// <summary>
        /// Starts an output process: prepares the destination (the open database, or a new partial
        /// database for a backup, or the CSV export and the report through their requests) and
        /// the source index.
        /// </summary>
        /// <returns>OK to go on; Cancel when there is no destination; None for an unknown process</returns>
        public DialogResult outputStart(DatasetOutputProcess aDatasetOutputProcess)
        {
            _cancelOutput = false;
            _databaseIdxSource = null;
            raiseRequest(null, "RequestAdornmentAndExtensionChangedState");

            switch (aDatasetOutputProcess)
            {
                case DatasetOutputProcess.DeviceMemorySave:
                case DatasetOutputProcess.DatabasePaste:
                case DatasetOutputProcess.DbImport:
                case DatasetOutputProcess.DatabaseDelete:
                    string lastUsedDatabase = SRMUserSettings.Instance.LastUsedDatabase;
                    if (string.IsNullOrEmpty(lastUsedDatabase) || !File.Exists(lastUsedDatabase))
                    {
                        new MessageBoxView(aDatasetOutputProcess.ToString() + @" " + _textOutputError,
                                           aDatasetOutputProcess.ToString() + @" " + _captionOutputError,
                                           MessageBoxButtons.OK, MessageBoxIcon.Error).ShowDialog();
                        return DialogResult.Cancel;
                    }
                    _databaseIdxDstFileName = lastUsedDatabase;
                    _databaseIdxDst = loadDatabaseIdx(lastUsedDatabase);
                    break;

                case DatasetOutputProcess.ZipArchiveSrc:
                    _databaseIdxDstFileName = Path.Combine(getUserTmpIdxDirName(DatasetOutputProcess.ZipArchiveSrc, _databaseIdxZipExportFileName),
                                                           Path.GetFileName(SRMUserSettings.Instance.LastUsedDatabase));
                    createNewDatabaseIdx(_databaseIdxDstFileName);
                    _databaseIdxDst = loadDatabaseIdx(_databaseIdxDstFileName);
                    break;

                case DatasetOutputProcess.DatabaseExport:
                    raiseRequest(null, "RequestToCreateExportCsv");
                    break;

                case DatasetOutputProcess.WriteToWord:
                    raiseRequest(null, "RequestToCreateReportAsRtf");
                    break;

                default:
                    return DialogResult.None;
            }

            switch (aDatasetOutputProcess)
            {
                case DatasetOutputProcess.DatabasePaste:
                    if (!string.IsNullOrEmpty(_databaseIdxSrcFileName) && File.Exists(_databaseIdxSrcFileName))
                    {
                        _databaseIdxSrc = loadDatabaseIdx(_databaseIdxSrcFileName);
                    }
                    else
                    {
                        raiseRequest(null, "RequestForPasteIdx");
                    }
                    break;

                case DatasetOutputProcess.DbImport:
                    _databaseIdxSrcFileName = null;
                    raiseRequest(null, "RequestForImportIdx");
                    break;

                case DatasetOutputProcess.DeviceMemorySave:
                    _databaseIdxSrcFileName = DeviceMemoryIdxFilename;
                    break;

                default:
                    _databaseIdxSrcFileName = SRMUserSettings.Instance.LastUsedDatabase;
                    break;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Outputs one measurement (a row with subindex 0) with all its datasets: saves it from the
        /// device memory, pastes it from another database, imports it from CSV files, deletes it,
        /// copies it into the partial backup database, or hands each dataset to the CSV export or
        /// the report. NotifyDatasetWasOutput is raised for each dataset.
        /// </summary>
        /// <returns>Yes when output, No when it could not be output (completely), Cancel after
        /// CancelOutput, OK for the report, None for an unknown process</returns>
        public DialogResult output(DatasetOutputProcess aDatasetOutputProcess, IDatabaseIdxRow aDatabaseIdxRowSrc, IDictionary<IDatasetHeaderLong, IMeasurementSet> aMeasurementSetsSrc,
                                   IDatabaseBase aDatabaseBaseSrc, ref IDatasetComplete aDatasetCompleteCurrent, IDatasetComplete aDatasetCompleteActive)
        {
            if (_cancelOutput)
            {
                return DialogResult.Cancel;
            }

            IMeasurementSet measurementSetSrc = null;
            if (aMeasurementSetsSrc != null)
            {
                aMeasurementSetsSrc.TryGetValue(aDatabaseIdxRowSrc.DatasetHeaderLong, out measurementSetSrc);
            }

            switch (aDatasetOutputProcess)
            {
                case DatasetOutputProcess.DeviceMemorySave:
                case DatasetOutputProcess.DatabasePaste:
                case DatasetOutputProcess.ZipArchiveSrc:
                    return copyMeasurement(aDatabaseIdxRowSrc, aDatabaseBaseSrc, aDatasetCompleteActive);

                case DatasetOutputProcess.DbImport:
                    return importMeasurement(aDatabaseIdxRowSrc, aDatabaseBaseSrc);

                case DatasetOutputProcess.DatabaseDelete:
                    return deleteMeasurement(aDatabaseIdxRowSrc);

                case DatasetOutputProcess.DatabaseExport:
                    return outputMeasurementDatasets(aDatabaseIdxRowSrc, aDatabaseBaseSrc, measurementSetSrc, ref aDatasetCompleteCurrent, aDatasetCompleteActive,
                                                     "RequestToExportDatasetCsv", true);

                case DatasetOutputProcess.WriteToWord:
                    DialogResult dialogResult = outputMeasurementDatasets(aDatabaseIdxRowSrc, aDatabaseBaseSrc, measurementSetSrc, ref aDatasetCompleteCurrent, aDatasetCompleteActive,
                                                                          "RequestToGenerateDatasetReportAsRtf", false);
                    return dialogResult == DialogResult.Yes ? DialogResult.OK : dialogResult;

                default:
                    return DialogResult.None;
            }
        }

        /// <summary>
        /// Ends an output process: finishes the CSV export or the report, forgets the source.
        /// </summary>
        public DialogResult outputFinish(DatasetOutputProcess aDatasetOutputProcess)
        {
            switch (aDatasetOutputProcess)
            {
                case DatasetOutputProcess.DatabaseExport:
                    raiseRequest(null, "RequestToFinishExportCsv");
                    break;
                case DatasetOutputProcess.WriteToWord:
                    raiseRequest(null, "RequestToFinishReportAsRtf");
                    break;
                case DatasetOutputProcess.DbImport:
                    _dbImport = null;
                    break;
            }
            _databaseIdxSource = null;
            return DialogResult.OK;
        }

        /// <summary>
        /// Copies measurements with their datasets and voice comments from their source (the
        /// device memory's database for a device memory store, else the given database) into a
        /// new database.
        /// </summary>
        /// <returns>the index of the new database</returns>
        internal IDatabaseIdx copyMeasurements(IDatabaseBase aDatabaseBaseSrc, string aDatabaseIdxFilenameSrc, IList<IDatabaseIdxRow> aDatabaseIdxRowsSrc, string aDatabaseIdxFilenameDst)
        {
            createNewDatabaseIdx(aDatabaseIdxFilenameDst);
            _databaseIdxDstFileName = aDatabaseIdxFilenameDst;
            _databaseIdxDst = loadDatabaseIdx(aDatabaseIdxFilenameDst);
            _databaseIdxSrcFileName = aDatabaseIdxFilenameSrc;
            _databaseIdxSource = null;
            _cancelOutput = false;
            foreach (IDatabaseIdxRow databaseIdxRow in aDatabaseIdxRowsSrc)
            {
                if (aDatabaseBaseSrc.DatabaseType == DatabaseType.DeviceMemory || !string.IsNullOrEmpty(aDatabaseIdxFilenameSrc) && File.Exists(aDatabaseIdxFilenameSrc))
                {
                    copyMeasurement(databaseIdxRow, aDatabaseBaseSrc, null);
                }
            }
            return _databaseIdxDst;
        }

        /// <summary>
        /// Copies a measurement with its datasets and its voice comment from its source (the
        /// device memory's database or the source database) into the destination database. A
        /// measurement that the destination holds already (same index, device, type and storing
        /// time) is replaced in place; another measurement with the same index gets the next
        /// doublet index.
        /// </summary>
        private DialogResult copyMeasurement(IDatabaseIdxRow aDatabaseIdxRowSrc, IDatabaseBase aDatabaseBaseSrc, IDatasetComplete aDatasetCompleteActive)
        {
            bool isDeviceMemory = aDatabaseBaseSrc != null && aDatabaseBaseSrc.DatabaseType == DatabaseType.DeviceMemory;
            string databaseIdxFilenameSrc;
            IList<IDatabaseIdxRow> rowsSrc = getMeasurementRows(aDatabaseIdxRowSrc, aDatabaseBaseSrc, out databaseIdxFilenameSrc);
            if (rowsSrc == null)
            {
                return DialogResult.No;
            }

            bool isComplete = !isDeviceMemory || (rowsSrc.Count > getNumberOfDatasets(aDatabaseIdxRowSrc) && _datasetReadSuccessful);
            int position;
            int doubletIndex = getDoubletIndexDst(rowsSrc[0], out position);

            List<IDatabaseIdxRow> rowsDst = new List<IDatabaseIdxRow>();
            DatabaseIdxRow rowDst = (DatabaseIdxRow)rowsSrc[0].copy();
            rowDst.DoubletIndexAsInt = doubletIndex;
            rowsDst.Add(rowDst);

            for (int i = 1; i < rowsSrc.Count; i++)
            {
                if (_cancelOutput)
                {
                    break;
                }
                DatasetRecord datasetRecord = getDatasetRecord(rowsSrc[i], aDatabaseBaseSrc, aDatasetCompleteActive, true, databaseIdxFilenameSrc);
                if (datasetRecord == null)
                {
                    isComplete = false;
                    continue;
                }
                datasetRecord.MeasurementFrame = datasetRecord.MeasurementFrame.copyWithOverrides(datasetRecord.MeasurementFrame.MeasurementFrameInfo.StoredAsPartOfMeasurementSet, doubletIndex);
                rowDst = new DatabaseIdxRow(datasetRecord.MeasurementFrame);
                writeDatasetFile(getDatasetFileName(_databaseIdxDstFileName, rowDst), datasetRecord, new BinaryFormatter());
                rowsDst.Add(rowDst);
                raiseRequest(rowsSrc[i], "NotifyDatasetWasOutput");
            }

            copyVoiceComment(rowsSrc[0], databaseIdxFilenameSrc, rowsDst[0], isDeviceMemory);
            insertRows(rowsDst, position);
            writeDatabaseIdx(_databaseIdxDstFileName, _databaseIdxDst);

            return isComplete && !_cancelOutput ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// Imports a measurement read from CSV files: the rows come from the import index
        /// (RequestForImportIdx), the voice comment with RequestToImportMeasurementFrameCsv and each
        /// dataset with RequestToImportDatasetCsv into DbImport; they are written into the
        /// destination database.
        /// </summary>
        private DialogResult importMeasurement(IDatabaseIdxRow aDatabaseIdxRowSrc, IDatabaseBase aDatabaseBaseSrc)
        {
            if (_databaseIdxSrc == null)
            {
                raiseRequest(null, "RequestForImportIdx");
            }
            IList<IDatabaseIdxRow> rowsSrc = getGroupRows(_databaseIdxSrc, aDatabaseIdxRowSrc);
            if (rowsSrc == null)
            {
                return DialogResult.No;
            }

            _voiceComment = null;
            raiseRequest(rowsSrc[0], "RequestToImportMeasurementFrameCsv");
            Stream voiceComment = _voiceComment;

            int position;
            int doubletIndex = getDoubletIndexDst(rowsSrc[0], out position);
            bool isComplete = true;

            List<IDatabaseIdxRow> rowsDst = new List<IDatabaseIdxRow>();
            DatabaseIdxRow rowDst = (DatabaseIdxRow)rowsSrc[0].copy();
            rowDst.DoubletIndexAsInt = doubletIndex;
            rowsDst.Add(rowDst);

            for (int i = 1; i < rowsSrc.Count; i++)
            {
                _dbImport = null;
                raiseRequest(rowsSrc[i], "RequestToImportDatasetCsv");
                if (_cancelOutput)
                {
                    isComplete = false;
                    break;
                }

                IDatabaseBase dbImport = _dbImport ?? aDatabaseBaseSrc;
                IMeasurementFrame measurementFrame = rowsSrc[i].MeasurementFrameSubset;
                IDataset dataset = getDataset(dbImport, measurementFrame);
                if (dataset == null)
                {
                    isComplete = false;
                    continue;
                }

                DatasetRecord datasetRecord = new DatasetRecord();
                datasetRecord.MeasurementFrame = measurementFrame.copyWithOverrides(measurementFrame.MeasurementFrameInfo.StoredAsPartOfMeasurementSet, doubletIndex);
                datasetRecord.Dataset = dataset;
                datasetRecord.IsDatasetDataValid = dataset.IsDatasetDataValid;
                ISubMeasurement subMeasurement = dataset as ISubMeasurement;
                if (subMeasurement != null)
                {
                    datasetRecord.EvaluationSetModel = EvaluationSetModelBuilder.GetInitializedEvaluationSetModel(subMeasurement);
                    datasetRecord.ViewOptionsModel = ViewOptionsModelBuilder.GetInitializedViewOptionsModel(subMeasurement);
                    datasetRecord.AttachedInfoModel = AttachedInfoModelBuilder.GetInitializedAttachedInfoModel(subMeasurement);
                }

                rowDst = new DatabaseIdxRow(datasetRecord.MeasurementFrame);
                writeDatasetFile(getDatasetFileName(_databaseIdxDstFileName, rowDst), datasetRecord, new BinaryFormatter());
                rowsDst.Add(rowDst);
                raiseRequest(rowsSrc[i], "NotifyDatasetWasOutput");
            }

            writeAudioFile(getDemodRecFileName(_databaseIdxDstFileName, rowsDst[0]), voiceComment);
            insertRows(rowsDst, position);
            writeDatabaseIdx(_databaseIdxDstFileName, _databaseIdxDst);

            return isComplete ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// Removes a measurement with its datasets and voice comment from the open database.
        /// </summary>
        private DialogResult deleteMeasurement(IDatabaseIdxRow aDatabaseIdxRowSrc)
        {
            IList<IDatabaseIdxRow> rows = getGroupRows(_databaseIdxDst, aDatabaseIdxRowSrc);
            if (rows == null)
            {
                return DialogResult.No;
            }

            foreach (IDatabaseIdxRow row in rows)
            {
                _databaseIdxDst.DatabaseIdxList.Remove(row);
                if (row.DatasetIdAsDatasetId.SubIndex != 0)
                {
                    deleteFile(getDatasetFileName(_databaseIdxDstFileName, row));
                    raiseRequest(row, "NotifyDatasetWasOutput");
                }
            }
            deleteFile(getDemodRecFileName(_databaseIdxDstFileName, rows[0]));
            writeDatabaseIdx(_databaseIdxDstFileName, _databaseIdxDst);
            return DialogResult.Yes;
        }

        /// <summary>
        /// Hands the datasets of a measurement one by one to the CSV export or the report: each is
        /// loaded as the current dataset, then aRequest is raised. With aWithMeasurementFrame the
        /// measurement itself is handed over first (the CSV header).
        /// </summary>
        private DialogResult outputMeasurementDatasets(IDatabaseIdxRow aDatabaseIdxRowSrc, IDatabaseBase aDatabaseBaseSrc, IMeasurementSet aMeasurementSetSrc,
                                                       ref IDatasetComplete aDatasetCompleteCurrent, IDatasetComplete aDatasetCompleteActive,
                                                       string aRequest, bool aWithMeasurementFrame)
        {
            string databaseIdxFilenameSrc;
            IList<IDatabaseIdxRow> rowsSrc = getMeasurementRows(aDatabaseIdxRowSrc, aDatabaseBaseSrc, out databaseIdxFilenameSrc);
            if (rowsSrc == null)
            {
                return DialogResult.No;
            }

            if (aWithMeasurementFrame)
            {
                IMeasurementFrame measurementFrame = rowsSrc[0].MeasurementFrameSubset;
                string audioFilename = getDemodRecFileName(databaseIdxFilenameSrc, rowsSrc[0]);
                if (File.Exists(audioFilename))
                {
                    measurementFrame = withVoiceComment(measurementFrame, new MemoryStream(File.ReadAllBytes(audioFilename)));
                }
                aDatasetCompleteCurrent = new DatasetComplete(measurementFrame, new DatasetAdorned(aDatabaseBaseSrc, null, null), null);
                raiseRequest(rowsSrc[0], aRequest);
            }

            bool isComplete = true;
            for (int i = 1; i < rowsSrc.Count; i++)
            {
                if (_cancelOutput)
                {
                    return DialogResult.Cancel;
                }
                DatasetRecord datasetRecord = getDatasetRecord(rowsSrc[i], aDatabaseBaseSrc, aDatasetCompleteActive, false, databaseIdxFilenameSrc);
                if (datasetRecord == null)
                {
                    isComplete = false;
                    continue;
                }
                IDatasetComplete datasetComplete = new DatasetComplete(null, new DatasetAdorned(aDatabaseBaseSrc, null, null), null);
                fillDatasetComplete(datasetRecord, aMeasurementSetSrc, datasetComplete);
                aDatasetCompleteCurrent = datasetComplete;
                raiseRequest(rowsSrc[i], aRequest);
                raiseRequest(rowsSrc[i], "NotifyDatasetWasOutput");
            }
            return isComplete ? DialogResult.Yes : DialogResult.No;
        }

        #endregion output process

        #region paths

        /// <summary>
        /// The data folder of a database: beside the index file, named after it plus DefaultDbDir.
        /// </summary>
        public string getDatabaseIdxSubdir(string aDatabaseIdxFilename)
        {
            if (string.IsNullOrEmpty(aDatabaseIdxFilename))
            {
                return string.Empty;
            }
            return Path.Combine(Path.GetDirectoryName(aDatabaseIdxFilename), Path.GetFileNameWithoutExtension(aDatabaseIdxFilename) + Defaults.DefaultDbDir);
        }

        /// <summary>
        /// The file of the dataset of a row in the data folder of a database. The name is made of
        /// index, subindex and doublet index ("S" in front for a screenshot), so that it is the
        /// same in every database.
        /// </summary>
        public string getDatasetFileName(string aDatabaseIdxFilename, IDatabaseIdxRow aDatabaseIdxRow)
        {
            IDatasetId datasetId = aDatabaseIdxRow.DatasetIdAsDatasetId;
            string name = getFileNamePrefix(aDatabaseIdxRow) + datasetId.Index.ToString(CultureInfo.InvariantCulture) + "_" +
                          datasetId.SubIndex.ToString(CultureInfo.InvariantCulture) + "_" + aDatabaseIdxRow.DoubletIndex + "." + Defaults.DefaultDatasetExtension;
            return Path.Combine(getDatabaseIdxSubdir(aDatabaseIdxFilename), name);
        }

        /// <summary>
        /// The audio file (voice comment) of the measurement of a row in the data folder of a
        /// database.
        /// </summary>
        public string getDemodRecFileName(string aDatabaseIdxFilename, IDatabaseIdxRow aDatabaseIdxRow)
        {
            string name = getFileNamePrefix(aDatabaseIdxRow) + aDatabaseIdxRow.DatasetIdAsDatasetId.Index.ToString(CultureInfo.InvariantCulture) + "_" +
                          aDatabaseIdxRow.DoubletIndex + "." + Defaults.DefaultAudioFileExtension;
            return Path.Combine(getDatabaseIdxSubdir(aDatabaseIdxFilename), name);
        }

        /// <summary>
        /// The index file of a per-user temporary database of an output process.
        /// </summary>
        public string getUserTmpIdxFilename(DatasetOutputProcess aDatasetOutputProcess, string aDatabaseIdxFilename)
        {
            return Path.Combine(getUserTmpDirName(aDatasetOutputProcess), Path.GetFileName(aDatabaseIdxFilename));
        }

        /// <summary>
        /// A per-user temporary folder of an output process, named after the given file.
        /// </summary>
        public string getUserTmpIdxDirName(DatasetOutputProcess aDatasetOutputProcess, string aFilename)
        {
            return Path.Combine(getUserTmpDirName(aDatasetOutputProcess), Path.GetFileNameWithoutExtension(aFilename));
        }

        /// <summary>
        /// The index file of the device memory's database (the per-user temporary database of the
        /// datasets read from the device memory)
        /// </summary>
        private string DeviceMemoryIdxFilename
        {
            get { return getUserTmpIdxFilename(DatasetOutputProcess.DeviceMemorySave, Defaults.DefaultDbFileNameWithExtension); }
        }

        #endregion paths

        #region localization

        public void LocalizeThis()
        {
            _captionOutputError = LanguagePicker.Instance.GetValueForID(@"ID_CaptionDatasetOutputProcessError");
            _textOutputError = LanguagePicker.Instance.GetValueForID(@"ID_msgDatasetOutputProcessError");
        }

        #endregion localization

        #region properties

        public IDatabaseIdx DatabaseIdxSrc
        {
            get { return _databaseIdxSrc; }
            set { _databaseIdxSrc = value; }
        }

        public IDatabaseIdx DatabaseIdxDst
        {
            get { return _databaseIdxDst; }
            set { _databaseIdxDst = value; }
        }

        public string DatabaseIdxSrcFileName
        {
            get { return _databaseIdxSrcFileName; }
            set { _databaseIdxSrcFileName = value; }
        }

        public string DatabaseIdxDstFileName
        {
            get { return _databaseIdxDstFileName; }
            set { _databaseIdxDstFileName = value; }
        }

        /// <summary>
        /// The zip file of a partial backup; the partial database is gathered in a temporary
        /// folder named after it.
        /// </summary>
        public string DatabaseIdxZipExportFileName
        {
            get { return _databaseIdxZipExportFileName; }
            set { _databaseIdxZipExportFileName = value; }
        }

        /// <summary>
        /// The open index file of the open database, positioned at its start
        /// </summary>
        public FileStream FsDatabaseIdxActive
        {
            get { return _fsDatabaseIdxActive; }
        }

        public Stream VoiceComment
        {
            get { return _voiceComment; }
            set { _voiceComment = value; }
        }

        public IMeasurementFrame MeasurementFrameOfVoiceComment
        {
            get { return _measurementFrameOfVoiceComment; }
            set { _measurementFrameOfVoiceComment = value; }
        }

        /// <summary>
        /// The datasets read from CSV files during an import
        /// </summary>
        public IDbImport DbImport
        {
            set { _dbImport = value; }
        }

        /// <summary>
        /// False once a read from the device failed during an output process
        /// </summary>
        public bool DatasetReadSuccessful
        {
            set { _datasetReadSuccessful = value; }
        }

        public bool CancelOutput
        {
            set { _cancelOutput = value; }
        }

        public bool DatasetAdornmentsOrExtensionsHaveChangedInDatabase
        {
            set { _datasetAdornmentsOrExtensionsHaveChangedInDatabase = value; }
        }

        public bool DatasetAdornmentsOrExtensionsHaveChangedInDeviceMemory
        {
            set { _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory = value; }
        }

        #endregion properties

        #region helpers

        private void raiseRequest(IDatabaseIdxRow aDatabaseIdxRow, string aRequest)
        {
            if (PersistencyManagerRequest != null)
            {
                PersistencyManagerRequest(aDatabaseIdxRow, aRequest);
            }
        }

        private bool isDatabaseIdxActive(string aDatabaseIdxFilename)
        {
            return _fsDatabaseIdxActive != null && !string.IsNullOrEmpty(aDatabaseIdxFilename) &&
                   string.Equals(Path.GetFullPath(aDatabaseIdxFilename), _databaseIdxActiveFileName, StringComparison.OrdinalIgnoreCase);
        }

        private static IDatabaseIdx readDatabaseIdx(FileStream aFileStream)
        {
            aFileStream.Seek(0, SeekOrigin.Begin);
            IDatabaseIdx databaseIdx = (IDatabaseIdx)new BinaryFormatter().Deserialize(aFileStream);
            aFileStream.Seek(0, SeekOrigin.Begin);
            return databaseIdx;
        }

        /// <summary>
        /// Writes an index file; the index of the open database is written through its open stream.
        /// </summary>
        private void writeDatabaseIdx(string aDatabaseIdxFilename, IDatabaseIdx aDatabaseIdx)
        {
            if (isDatabaseIdxActive(aDatabaseIdxFilename))
            {
                _fsDatabaseIdxActive.Seek(0, SeekOrigin.Begin);
                _fsDatabaseIdxActive.SetLength(0);
                new BinaryFormatter().Serialize(_fsDatabaseIdxActive, aDatabaseIdx);
                _fsDatabaseIdxActive.Flush();
                _fsDatabaseIdxActive.Seek(0, SeekOrigin.Begin);
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(aDatabaseIdxFilename)));
            using (FileStream fs = new FileStream(aDatabaseIdxFilename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                new BinaryFormatter().Serialize(fs, aDatabaseIdx);
            }
        }

        private static void writeDatasetFile(string aDatasetFilename, DatasetRecord aDatasetRecord, BinaryFormatter aBinaryFormatter)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(aDatasetFilename));
            using (FileStream fs = new FileStream(aDatasetFilename, FileMode.Create, FileAccess.Write))
            {
                aBinaryFormatter.Serialize(fs, aDatasetRecord);
            }
        }

        /// <returns>the content of a dataset file, null if there is no such file</returns>
        private static DatasetRecord readDatasetFile(string aDatasetFilename)
        {
            if (!File.Exists(aDatasetFilename))
            {
                return null;
            }
            using (FileStream fs = new FileStream(aDatasetFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (DatasetRecord)new BinaryFormatter().Deserialize(fs);
            }
        }

        private static void writeAudioFile(string aAudioFilename, Stream aVoiceComment)
        {
            if (aVoiceComment == null)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(aAudioFilename));
            long position = aVoiceComment.CanSeek ? aVoiceComment.Position : 0;
            if (aVoiceComment.CanSeek)
            {
                aVoiceComment.Seek(0, SeekOrigin.Begin);
            }
            using (FileStream fs = new FileStream(aAudioFilename, FileMode.Create, FileAccess.Write))
            {
                aVoiceComment.CopyTo(fs);
            }
            if (aVoiceComment.CanSeek)
            {
                aVoiceComment.Seek(position, SeekOrigin.Begin);
            }
        }

        private static void deleteFile(string aFilename)
        {
            if (File.Exists(aFilename))
            {
                File.Delete(aFilename);
            }
        }

        private static string getFileNamePrefix(IDatabaseIdxRow aDatabaseIdxRow)
        {
            return aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot ? "S" : string.Empty;
        }

        /// <summary>
        /// The per-user folder of the temporary databases of an output process, beside the
        /// per-user configuration file
        /// </summary>
        private static string getUserTmpDirName(DatasetOutputProcess aDatasetOutputProcess)
        {
            if (s_userTmpDirName == null)
            {
                System.Configuration.Configuration userConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                s_userTmpDirName = Path.Combine(Path.GetDirectoryName(userConfiguration.FilePath), UserTmpFolder);
            }
            string processFolder = aDatasetOutputProcess == DatasetOutputProcess.ZipArchiveSrc ? Defaults.DefaultZipExportDir : aDatasetOutputProcess.ToString();
            return Path.Combine(s_userTmpDirName, processFolder);
        }

        /// <summary>
        /// A frame like the given one, with the given voice comment beside its comment
        /// </summary>
        private static IMeasurementFrame withVoiceComment(IMeasurementFrame aMeasurementFrame, Stream aVoiceComment)
        {
            return new MeasurementFrame(aMeasurementFrame.MeasurementFrameInfo, aMeasurementFrame.MeasurementFrameDataType,
                                        new Comments(aMeasurementFrame.Comment, aVoiceComment), aMeasurementFrame.IsMeasurementFrameOk);
        }

        /// <summary>
        /// Puts a row into an index: in place of an equal row, else after the last row of its
        /// measurement, else at the end.
        /// </summary>
        private static void putRow(IDatabaseIdx aDatabaseIdx, IDatabaseIdxRow aDatabaseIdxRow)
        {
            IList<IDatabaseIdxRow> rows = aDatabaseIdx.DatabaseIdxList;
            int position = rows.IndexOf(aDatabaseIdxRow);
            if (position >= 0)
            {
                rows[position] = aDatabaseIdxRow;
                return;
            }
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                if (isSameMeasurement(rows[i], aDatabaseIdxRow))
                {
                    rows.Insert(i + 1, aDatabaseIdxRow);
                    return;
                }
            }
            rows.Add(aDatabaseIdxRow);
        }

        private static bool isSameMeasurement(IDatabaseIdxRow aRow, IDatabaseIdxRow aOtherRow)
        {
            return aRow.DatasetIdAsDatasetId.Index == aOtherRow.DatasetIdAsDatasetId.Index &&
                   aRow.MeasurementFrameDataTypeAsEnum == aOtherRow.MeasurementFrameDataTypeAsEnum &&
                   aRow.DoubletIndexAsInt == aOtherRow.DoubletIndexAsInt &&
                   aRow.DevSerialNumber == aOtherRow.DevSerialNumber;
        }

        /// <summary>
        /// The rows of a measurement in an index: its row (subindex 0) and the rows that follow it
        /// up to the next measurement.
        /// </summary>
        /// <returns>null if the index does not hold the row</returns>
        private static IList<IDatabaseIdxRow> getGroupRows(IDatabaseIdx aDatabaseIdx, IDatabaseIdxRow aDatabaseIdxRow)
        {
            if (aDatabaseIdx == null)
            {
                return null;
            }
            IList<IDatabaseIdxRow> rows = aDatabaseIdx.DatabaseIdxList;
            int position = rows.IndexOf(aDatabaseIdxRow);
            if (position < 0)
            {
                return null;
            }
            List<IDatabaseIdxRow> groupRows = new List<IDatabaseIdxRow>();
            groupRows.Add(rows[position]);
            for (int i = position + 1; i < rows.Count && rows[i].DatasetIdAsDatasetId.SubIndex != 0; i++)
            {
                groupRows.Add(rows[i]);
            }
            return groupRows;
        }

        /// <summary>
        /// The rows of a measurement in its source: for the device memory its row and the rows of
        /// its datasets in the device memory's database (read from the device first when missing,
        /// RequestForDeviceMemoryIdx); for a database its rows in the open database or in the
        /// source database.
        /// </summary>
        private IList<IDatabaseIdxRow> getMeasurementRows(IDatabaseIdxRow aDatabaseIdxRow, IDatabaseBase aDatabaseBaseSrc, out string aDatabaseIdxFilenameSrc)
        {
            if (aDatabaseBaseSrc != null && aDatabaseBaseSrc.DatabaseType == DatabaseType.DeviceMemory)
            {
                aDatabaseIdxFilenameSrc = DeviceMemoryIdxFilename;
                _databaseIdxSrcFileName = aDatabaseIdxFilenameSrc;
                List<IDatabaseIdxRow> rows = getDeviceMemoryRows(aDatabaseIdxFilenameSrc, aDatabaseIdxRow);
                if (rows.Count <= getNumberOfDatasets(aDatabaseIdxRow))
                {
                    raiseRequest(aDatabaseIdxRow, "RequestForDeviceMemoryIdx");
                    rows = getDeviceMemoryRows(aDatabaseIdxFilenameSrc, aDatabaseIdxRow);
                }
                return rows.Count > 1 ? rows : null;
            }

            if (aDatabaseBaseSrc != null && aDatabaseBaseSrc.DatabaseType == DatabaseType.Database)
            {
                aDatabaseIdxFilenameSrc = SRMUserSettings.Instance.LastUsedDatabase;
            }
            else
            {
                aDatabaseIdxFilenameSrc = _databaseIdxSrcFileName;
            }
            if (_databaseIdxSource == null || _databaseIdxSourceFileName != aDatabaseIdxFilenameSrc)
            {
                _databaseIdxSource = loadDatabaseIdx(aDatabaseIdxFilenameSrc);
                _databaseIdxSourceFileName = aDatabaseIdxFilenameSrc;
            }
            return getGroupRows(_databaseIdxSource, aDatabaseIdxRow);
        }

        /// <summary>
        /// The number of datasets of a measurement (a screenshot counts as one)
        /// </summary>
        private static int getNumberOfDatasets(IDatabaseIdxRow aDatabaseIdxRow)
        {
            return Math.Max(aDatabaseIdxRow.NumberOfSubindicesAsInt, 1);
        }

        /// <summary>
        /// A measurement of the device memory: its row followed by the rows of its datasets that
        /// the device memory's database holds.
        /// </summary>
        private List<IDatabaseIdxRow> getDeviceMemoryRows(string aDatabaseIdxFilename, IDatabaseIdxRow aDatabaseIdxRow)
        {
            List<IDatabaseIdxRow> rows = new List<IDatabaseIdxRow>();
            rows.Add(aDatabaseIdxRow);
            if (!File.Exists(aDatabaseIdxFilename))
            {
                return rows;
            }
            List<IDatabaseIdxRow> datasetRows = new List<IDatabaseIdxRow>();
            foreach (IDatabaseIdxRow row in loadDatabaseIdx(aDatabaseIdxFilename).DatabaseIdxList)
            {
                if (row.DatasetIdAsDatasetId.SubIndex != 0 &&
                    row.DatasetIdAsDatasetId.Index == aDatabaseIdxRow.DatasetIdAsDatasetId.Index &&
                    row.MeasurementFrameDataTypeAsEnum == aDatabaseIdxRow.MeasurementFrameDataTypeAsEnum &&
                    row.DevSerialNumber == aDatabaseIdxRow.DevSerialNumber)
                {
                    datasetRows.Add(row);
                }
            }
            datasetRows.Sort(delegate(IDatabaseIdxRow x, IDatabaseIdxRow y) { return x.DatasetIdAsDatasetId.SubIndex.CompareTo(y.DatasetIdAsDatasetId.SubIndex); });
            rows.AddRange(datasetRows);
            return rows;
        }

        /// <summary>
        /// The doublet index under which a measurement goes into the destination database: the
        /// one of the same measurement already there (aPosition is then its place, and its rows
        /// are removed), else one more than the highest of the measurements with the same index
        /// (aPosition -1).
        /// </summary>
        private int getDoubletIndexDst(IDatabaseIdxRow aDatabaseIdxRowSrc, out int aPosition)
        {
            aPosition = -1;
            int doubletIndex = -1;
            IList<IDatabaseIdxRow> rows = _databaseIdxDst.DatabaseIdxList;
            for (int i = 0; i < rows.Count; i++)
            {
                IDatabaseIdxRow row = rows[i];
                if (row.DatasetIdAsDatasetId.SubIndex != 0 ||
                    row.DatasetIdAsDatasetId.Index != aDatabaseIdxRowSrc.DatasetIdAsDatasetId.Index ||
                    row.MeasurementFrameDataTypeAsEnum != aDatabaseIdxRowSrc.MeasurementFrameDataTypeAsEnum)
                {
                    continue;
                }
                if (row.DevSerialNumber == aDatabaseIdxRowSrc.DevSerialNumber &&
                    row.MeasurementTypeAsEnum == aDatabaseIdxRowSrc.MeasurementTypeAsEnum &&
                    row.StoringDateTimeAsDateTime == aDatabaseIdxRowSrc.StoringDateTimeAsDateTime)
                {
                    aPosition = i;
                    int doubletIndexSame = row.DoubletIndexAsInt;
                    foreach (IDatabaseIdxRow rowOld in getGroupRows(_databaseIdxDst, row))
                    {
                        rows.Remove(rowOld);
                    }
                    return doubletIndexSame;
                }
                doubletIndex = Math.Max(doubletIndex, row.DoubletIndexAsInt);
            }
            return doubletIndex + 1;
        }

        private void insertRows(IList<IDatabaseIdxRow> aDatabaseIdxRows, int aPosition)
        {
            IList<IDatabaseIdxRow> rows = _databaseIdxDst.DatabaseIdxList;
            foreach (IDatabaseIdxRow row in aDatabaseIdxRows)
            {
                if (aPosition < 0)
                {
                    rows.Add(row);
                }
                else
                {
                    rows.Insert(aPosition++, row);
                }
            }
        }

        /// <summary>
        /// Copies the voice comment of a measurement into the destination database; a voice
        /// comment of the device memory that was not read yet is requested from the device.
        /// </summary>
        private void copyVoiceComment(IDatabaseIdxRow aDatabaseIdxRowSrc, string aDatabaseIdxFilenameSrc, IDatabaseIdxRow aDatabaseIdxRowDst, bool aIsDeviceMemory)
        {
            if (!aDatabaseIdxRowSrc.VoiceCommentAvailableAsBool)
            {
                return;
            }
            string audioFilenameSrc = getDemodRecFileName(aDatabaseIdxFilenameSrc, aDatabaseIdxRowSrc);
            string audioFilenameDst = getDemodRecFileName(_databaseIdxDstFileName, aDatabaseIdxRowDst);
            if (File.Exists(audioFilenameSrc))
            {
                if (audioFilenameSrc != audioFilenameDst)
                {
                    File.Copy(audioFilenameSrc, audioFilenameDst, true);
                }
            }
            else if (aIsDeviceMemory)
            {
                loadVoiceComment(aDatabaseIdxRowSrc, DatabaseType.DeviceMemory);
                writeAudioFile(audioFilenameDst, _voiceComment);
            }
        }

        /// <summary>
        /// The active dataset as a dataset record, if it is the dataset of the row in the same
        /// store; with aOnlyIfChanged only when its adornments or attached information were
        /// changed and not saved yet.
        /// </summary>
        private DatasetRecord getActiveDatasetRecord(IDatabaseIdxRow aDatabaseIdxRow, IDatabaseBase aDatabaseBase, IDatasetComplete aDatasetCompleteActive, bool aOnlyIfChanged)
        {
            if (aDatasetCompleteActive == null || aDatasetCompleteActive.MeasurementFrame == null || aDatasetCompleteActive.Dataset == null ||
                aDatabaseBase == null || aDatasetCompleteActive.DatasetAdorned.Database == null ||
                aDatasetCompleteActive.DatasetAdorned.Database.DatabaseType != aDatabaseBase.DatabaseType ||
                !aDatasetCompleteActive.MeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.Equals(aDatabaseIdxRow.DatasetHeaderLong))
            {
                return null;
            }
            if (aOnlyIfChanged &&
                !(aDatabaseBase.DatabaseType == DatabaseType.DeviceMemory ? _datasetAdornmentsOrExtensionsHaveChangedInDeviceMemory : _datasetAdornmentsOrExtensionsHaveChangedInDatabase))
            {
                return null;
            }

            return createDatasetRecord(aDatasetCompleteActive.MeasurementFrame, aDatasetCompleteActive);
        }

        /// <summary>
        /// A dataset record of a dataset complete under the given frame
        /// </summary>
        private static DatasetRecord createDatasetRecord(IMeasurementFrame aMeasurementFrame, IDatasetComplete aDatasetComplete)
        {
            DatasetRecord datasetRecord = new DatasetRecord();
            datasetRecord.MeasurementFrame = aMeasurementFrame;
            datasetRecord.Dataset = aDatasetComplete.Dataset;
            datasetRecord.IsDatasetDataValid = aDatasetComplete.Dataset.IsDatasetDataValid;
            datasetRecord.EvaluationSetModel = aDatasetComplete.DatasetAdorned.EvaluationSetModel;
            datasetRecord.ViewOptionsModel = aDatasetComplete.DatasetAdorned.ViewOptionsModel;
            datasetRecord.AttachedInfoModel = aDatasetComplete.AttachedInfoModel;
            return datasetRecord;
        }

        /// <summary>
        /// The dataset record of a row: the active dataset (see getActiveDatasetRecord), else the
        /// content of its dataset file in the database of the given index file.
        /// </summary>
        /// <returns>null if it is not the active dataset and there is no such file</returns>
        private DatasetRecord getDatasetRecord(IDatabaseIdxRow aDatabaseIdxRow, IDatabaseBase aDatabaseBase, IDatasetComplete aDatasetCompleteActive, bool aOnlyIfChanged,
                                               string aDatabaseIdxFilename)
        {
            return getActiveDatasetRecord(aDatabaseIdxRow, aDatabaseBase, aDatasetCompleteActive, aOnlyIfChanged)
                ?? readDatasetFile(getDatasetFileName(aDatabaseIdxFilename, aDatabaseIdxRow));
        }

        /// <summary>
        /// Puts a dataset record into a dataset complete: the data into its store, the frame into
        /// the set and the dataset complete, the models into the dataset complete.
        /// </summary>
        private static void fillDatasetComplete(DatasetRecord aDatasetRecord, IMeasurementSet aMeasurementSet, IDatasetComplete aDatasetComplete)
        {
            IMeasurementFrame measurementFrame = aDatasetRecord.MeasurementFrame;
            ((Dataset)aDatasetRecord.Dataset).IsDatasetDataValid = aDatasetRecord.IsDatasetDataValid;

            IDatabaseBase databaseBase = aDatasetComplete.DatasetAdorned.Database;
            IDatasetHeader datasetHeader = measurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader;
            if (databaseBase != null)
            {
                if (measurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot)
                {
                    databaseBase.Screenshots[DatasetComplete.GetScreenshotHeader(datasetHeader)] = (IScreenshot)aDatasetRecord.Dataset;
                }
                else
                {
                    databaseBase.SubMeasurements[datasetHeader] = (ISubMeasurement)aDatasetRecord.Dataset;
                }
            }

            if (aMeasurementSet != null)
            {
                aMeasurementSet.Add(measurementFrame);
            }
            aDatasetComplete.MeasurementFrame = measurementFrame;
            aDatasetComplete.DatasetAdorned.EvaluationSetModel = aDatasetRecord.EvaluationSetModel;
            aDatasetComplete.DatasetAdorned.ViewOptionsModel = aDatasetRecord.ViewOptionsModel;
            aDatasetComplete.AttachedInfoModel = aDatasetRecord.AttachedInfoModel;
        }

        /// <summary>
        /// The dataset of a frame in a store
        /// </summary>
        private static IDataset getDataset(IDatabaseBase aDatabaseBase, IMeasurementFrame aMeasurementFrame)
        {
            if (aDatabaseBase == null)
            {
                return null;
            }
            IDatasetComplete datasetComplete = new DatasetComplete(aMeasurementFrame, new DatasetAdorned(aDatabaseBase, null, null), null);
            return datasetComplete.Dataset;
        }

        #endregion helpers
    }
}
