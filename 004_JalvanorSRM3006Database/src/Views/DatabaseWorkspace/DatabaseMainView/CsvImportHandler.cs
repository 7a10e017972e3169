/*
 * Runs a CSV import into the database. A wizard dialog picks parent index rows and their files,
 * and the handler flattens them into one DatabaseIdx where each parent row (subindex 0) is
 * followed by its child rows. A progress dialog then drives the object model service's output of
 * each parent. Requests answered in ObjectModelServiceRequest walk a shared cursor (_rowIndex, the
 * current parent, the current row and its loaded dataset) through that flat list via getNext and
 * reset. InitiateImport must run first, since it builds the index, the dictionary and the progress
 * dialog that the other methods use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Database.Views.BaseViews;
using Jalvanor.SRM3006.Database.Views.ImportWizard;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelImport;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView
{
    public class CsvImportHandler
    {
        #region private fields

        private IObjectModelService _objectModelService;
        private IProjectManagerService _projectManagerService;
        private ModelImporter _csvImporter;

        /// <summary>
        /// Maps each parent row to its file names; the file at position i belongs to the child row
        /// with subindex i + 1, as GetItem reads it.
        /// </summary>
        private IDictionary<IDatabaseIdxRow, string[]> _datasetsToImport;

        private IDatabaseIdx _databaseIdxToImport;

        /// <summary>
        /// Parent row whose files the cursor currently reads from; null marks an exhausted or empty
        /// list.
        /// </summary>
        private IDatabaseIdxRow _databaseIdxRowToImport;

        /// <summary>
        /// Row at _rowIndex in the flat list: a parent when its subindex is 0, otherwise a child.
        /// </summary>
        private IDatabaseIdxRow _databaseIdxRowCurrent;

        /// <summary>
        /// Dataset loaded for the current child row; null while the cursor is on a parent or past
        /// the end.
        /// </summary>
        private IDataset _datasetCurrent;

        private ImportCsvToDbView _importCsvToDbView;

        private int _rowIndex;

        private int _subindex;

        private bool _isCanceled;

        private WorkItem _workItem;

        private ProgressDialogDataset myProgressDialog;

        #endregion

        #region C'tors

        public CsvImportHandler(WorkItem aWorkItem)
        {
            _workItem = aWorkItem;
            _objectModelService = aWorkItem.Services.Get<IObjectModelService>();
            _projectManagerService = (IProjectManagerService) aWorkItem.Services.Get(typeof (IProjectManagerService));
        }

        #endregion

        #region public methods

        public void InitiateImport()
        {
            _csvImporter = new ModelImporter();
            _importCsvToDbView = new ImportCsvToDbView(_projectManagerService, _csvImporter, this);
            DialogResult res = _importCsvToDbView.ShowDialog();
            if (res == DialogResult.OK)
            {
                _datasetsToImport = _importCsvToDbView.GetDataFilesToImport();
                DatasetOutputProcess datasetOutputProcess = DatasetOutputProcess.DbImport;
                // create databaseIdx
                _databaseIdxToImport = new DatabaseIdx(new VersionId(1, 1, 0));
                // Parents are added in dictionary key order, each immediately followed by the rows
                // built from its files, which is the layout getNext relies on.
                foreach (IDatabaseIdxRow row in _datasetsToImport.Keys)
                {
                    _databaseIdxToImport.add(row);
                    switch (row.MeasurementFrameDataTypeAsEnum)
                    {
                        case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                            foreach (string fileName in _datasetsToImport[row])
                            {
                                // Null slots in the file array are skipped. A file that fails to
                                // parse (null row) ends the whole import before any output starts
                                // or the progress dialog opens.
                                if (fileName != null)
                                {
                                    IDatabaseIdxRow rowDataset = _csvImporter.Parse(fileName);
                                    if (rowDataset != null)
                                    {
                                        _databaseIdxToImport.add(rowDataset);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            break;
                        case MeasurementFrameDataType.DatasetScreenshot:
                            // A screenshot parent gets one extra row from the importer, built from
                            // the parent row itself.
                            _databaseIdxToImport.add(_csvImporter.GetScreenshotIdx(row));
                            break;
                    }
                }
                // The cursor is placed on the first row before output starts, so the first request
                // sees the first parent.
                reset();
                _objectModelService.outputStart(datasetOutputProcess, null);
                myProgressDialog =
                    new ProgressDialogDataset(_databaseIdxToImport.DatabaseIdxList.Count);
                _isCanceled = false;
                myProgressDialog.Text = LanguagePicker.Instance.GetValueForID("ID_ImportCsvProgressBarTitle");
                // Output itself is started from the dialog's OnStart event, not from this method.
                myProgressDialog.OnStart += new EventHandler(myProgressDialog_OnStart);
                myProgressDialog.ButtonCancel.Click += new EventHandler(myProgressDialog_OnCancel);
                myProgressDialog.ButtonCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");
                myProgressDialog.ShowDialog();
            }
        }

        private void myProgressDialog_OnCancel(object sender, System.EventArgs e)
        {
            // The flag is read by doOutput between parents and stops progress updates in
            // ObjectModelServiceRequest; the global notification tells other subscribers to cancel
            // the running output.
            _isCanceled = true;
            _workItem.EventTopics["ObjectModelNotification"].Fire(this,
                                                                  new EventArgsObjectModel(
                                                                      Notifications.OnCancelOutput,
                                                                      "CancelOutput"),
                                                                  _workItem,
                                                                  PublicationScope.Global);
        }

        private void myProgressDialog_OnStart(object sender, System.EventArgs e)
        {
            doOutput();
        }

        /// <summary>
        /// Returns false when the service reports Cancel or None for a parent, after finishing the
        /// output and closing the dialog; OK, Yes and No move on to the next parent. A user cancel
        /// breaks the loop but still finishes normally and returns true.
        /// </summary>
        public bool doOutput()
        {
            DatasetOutputProcess datasetOutputProcess = DatasetOutputProcess.DbImport;
            DialogResult dialogResult;
            foreach (IDatabaseIdxRow idxRow in _datasetsToImport.Keys)
            {
                // Each pass sets the parent cursor to the row being output, with subindex 0,
                // before the service call.
                _databaseIdxRowToImport = idxRow;
                _subindex = 0;
                dialogResult = _objectModelService.output(datasetOutputProcess, DatabaseType.DbImport, idxRow);
                switch (dialogResult)
                {
                    case DialogResult.Cancel:
                        _objectModelService.outputFinish(datasetOutputProcess);
                        myProgressDialog.Close();
                        return false;
                    case DialogResult.None:
                        _objectModelService.outputFinish(datasetOutputProcess);
                        myProgressDialog.Close();
                        return false;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        break;
                }
                // canceled?
                if (_isCanceled)
                {
                    break;
                }
            }
            // finish process
            _objectModelService.outputFinish(DatasetOutputProcess.DbImport);
            myProgressDialog.Close();
            return true;
        }

        /// <summary>
        /// Serves requests keyed by the text in e.Comment; unknown comments are ignored. Each
        /// branch advances the shared cursor, so the order of requests determines which rows are
        /// read.
        /// </summary>
        public void ObjectModelServiceRequest(object sender, EventArgsObjectModel e)
        {
            int rowCount;
            Debug.Assert(e != null);
            switch (e.Comment)
            {
                // Idx was requested
                case "ImportIdx":
                    _objectModelService.DatabaseIdxSrc = this._databaseIdxToImport;
                    break;
                // Hands over the voice comment of the next parent and steps the cursor onto that
                // parent's first child.
                case "ImportMeasurementFrameCsv":
                    // Metafiles sind auch measurementsets, die dürfen nicht importiert werden
                    // sie sind bloß zur Anzeige da! (subindex x.0)
                    // Bild- und Textdateien beinhalten auch keine Daten
                    if (_databaseIdxRowCurrent != null && _databaseIdxRowCurrent.DatasetIdAsDatasetId.SubIndex == 0)
                    {
                        _objectModelService.VoiceComment = _csvImporter.GetVoiceComment(_databaseIdxRowCurrent);
                        getNext();
                    }
                    else
                    {
                        // From a child row, scans forward at most once per list entry to the next
                        // parent, hands over its voice comment and steps past it. For example, at
                        // a child with one sibling left, the loop reads the sibling, then the
                        // parent.
                        if (_databaseIdxRowCurrent != null)
                        {
                            for (rowCount = 0; rowCount < _databaseIdxToImport.DatabaseIdxList.Count; rowCount++)
                            {
                                getNext();
                                // getNext may have set the current row to null at the end of the
                                // list, in which case no further parent follows.
                                if (_databaseIdxRowCurrent == null)
                                {
                                    break;
                                }
                                if (_databaseIdxRowCurrent.DatasetIdAsDatasetId.SubIndex == 0)
                                {
                                    _objectModelService.VoiceComment =
                                        _csvImporter.GetVoiceComment(_databaseIdxRowCurrent);
                                    getNext();
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case "ImportDatasetCsv":
                    // Dataset was requested
                    if (_databaseIdxRowCurrent != null && !_isCanceled)
                    {
                        // Progress shows the current row's id and its position; e.g. the third row
                        // in the list reports position 2.
                        myProgressDialog.Setprogress(_databaseIdxRowCurrent.DatasetId.ToString(), _rowIndex);
                    }
                    // Only child rows carry a loaded dataset, so parent rows are passed over
                    // without adding anything.
                    if (_datasetCurrent != null)
                    {
                        _objectModelService.addDatasetToImportDb(_databaseIdxRowCurrent.MeasurementFrameDataTypeAsEnum,
                                                                 _datasetCurrent);
                    }
                    getNext();
                    break;
            }
        }

        /// <summary>
        /// Puts the cursor on row 0, which becomes both the current row and the parent; with an
        /// empty list both become null.
        /// </summary>
        private void reset()
        {
            _rowIndex = 0;
            if (_databaseIdxToImport.DatabaseIdxList.Count > 0)
            {
                _databaseIdxRowToImport = _databaseIdxToImport.DatabaseIdxList[_rowIndex];
            }
            else
            {
                _databaseIdxRowToImport = null;
            }
            _subindex = 0;
            _databaseIdxRowCurrent = _databaseIdxRowToImport;
            _datasetCurrent = null;
        }

        #endregion

        #region properties

        private IDatabaseIdx MeasurementSets
        {
            get { return _databaseIdxToImport; }
        }

        /// <summary>
        /// Advances the cursor one row: a subindex-0 row becomes the new parent, and a child loads
        /// its file through GetItem. With [P, P.1, P.2, Q], calls from P reach P.1 (first file of
        /// P), then P.2 (second file), then Q (new parent, no dataset). The next call passes the
        /// end and clears everything, and the call after that resets to P.
        /// </summary>
        private void getNext()
        {
            // After the end has been reached, the cursor wraps around to the first row.
            if (_databaseIdxRowToImport == null)
            {
                reset();
            }
            else
            {
                _rowIndex++;
                if (_rowIndex > 0 && _rowIndex < _databaseIdxToImport.DatabaseIdxList.Count)
                {
                    _databaseIdxRowCurrent = _databaseIdxToImport.DatabaseIdxList[_rowIndex];
                    _subindex = _databaseIdxRowCurrent.DatasetIdAsDatasetId.SubIndex;
                    if (_subindex == 0)
                    {
                        _databaseIdxRowToImport = _databaseIdxRowCurrent;
                        _datasetCurrent = null;
                    }
                    else
                    {
                        _datasetCurrent = GetItem(_databaseIdxRowToImport, _subindex);
                    }
                }
                else
                {
                    _rowIndex = -1; // for all all other indices, columns we need a -1, coz this function always adds 1
                    _databaseIdxRowToImport = null;
                    _databaseIdxRowCurrent = null;
                    _datasetCurrent = null;
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns null for a missing parent, a non-parent row, a parent not in the dictionary,
        /// subindex 0, or a subindex beyond the parent's file array. It also stores the given
        /// parent and subindex as the cursor's values.
        /// </summary>
        private IDataset GetItem(IDatabaseIdxRow aMeasurementsetIdx, int aSubindex)
        {
            string[] fileNames;
            string fileName;
            IDataset datasetToImport = null;
            // subindex of parent-Row IMMER 0
            if (aMeasurementsetIdx == null ||
                aMeasurementsetIdx.DatasetIdAsDatasetId.SubIndex != 0 ||
                !_datasetsToImport.ContainsKey(aMeasurementsetIdx) ||
                aSubindex == 0)
            {
                return null;
            }
            _databaseIdxRowToImport = aMeasurementsetIdx;
            _subindex = aSubindex;
            fileNames = _datasetsToImport[_databaseIdxRowToImport];
            if (_subindex < 1 || _subindex > fileNames.Length)
            {
                return null;
            }
            // Subindexes are one-based, so subindex 1 reads fileNames[0].
            fileName = fileNames[aSubindex - 1];
            // The parent's data type picks the loader; any other type leaves the result null.
            if (_databaseIdxRowToImport.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot)
            {
                _csvImporter.GetScreenshotIdx(_databaseIdxRowToImport, fileName, out datasetToImport);
            }
            if (_databaseIdxRowToImport.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
            {
                _csvImporter.Parse(fileName, out datasetToImport);
            }
            return datasetToImport;
        }

        #endregion
    }
}
