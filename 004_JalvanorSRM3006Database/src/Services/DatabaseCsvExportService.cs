/*
 * Drives a CSV export of database datasets in three phases, each arriving as an
 * "ObjectModelNotification" event whose Comment names the phase. "CreateExportCsv" builds a
 * CsvDbExporter from the format options set beforehand through write-only properties. Each
 * "ExportDatasetCsv" then exports the frame currently held by IObjectModelService, holding back a
 * header frame until the first data frame that follows it. "FinishExportCsv" shows a summary
 * dialog with the list of failed dataset ids and resets the error state. Success, header and error
 * fields persist across the events of one run, so the phases must arrive in that order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database.Services
{
    public class DatabaseCsvExportService : IDatabaseCsvExportService
    {
        #region Fields

        /// <summary>
        /// Separates the localized summary from the list of failed ids in the final dialog.
        /// </summary>
        public const string NewLine = "\r\n";

        /// <summary>
        /// Prefixes a failed DemodulationRecord dataset id in the failure list, so those entries stand
        /// apart from plain ids.
        /// </summary>
        public const string DemodAcronym = "D.";
        /// <summary>
        /// Prefixes a failed DatasetScreenshot dataset id in the failure list; failed frames of
        /// other types, apart from DemodulationRecord, get no prefix.
        /// </summary>
        public const string ScreenshotAcronym = "S.";

        /// <summary>
        /// Used to resolve IObjectModelService again on every "ExportDatasetCsv" event.
        /// </summary>
        private WorkItem _thisWorkItem;

        /// <summary>
        /// Export options, read only when "CreateExportCsv" builds the exporter; setting them
        /// afterwards does not reach an exporter that is already built.
        /// </summary>
        private ColumnSeperator _colSep;
        private DecimalSeperator _decSep;
        private GPSFormat _selGpsFormat;
        private GPSAltitude _selGpsAltitude;
        private SRMDateFormat _selDateFormat;
        private TimeFormat _selTimeFormat;
        private string _selFolder;
        private bool _oneFile;

        /// <summary>
        /// Rebuilt at each "CreateExportCsv". Frame export and ErrorHandler only reach it while
        /// _exportsuccess is true, and only that phase sets _exportsuccess to true.
        /// </summary>
        private CsvDbExporter _exporter;

        private IObjectModelService _objectModelService;

        /// <summary>
        /// Result of the last screenshot or measurement export. Once false, every later
        /// "ExportDatasetCsv" in the run skips its frame and marks the run as Error, until the next
        /// "CreateExportCsv".
        /// </summary>
        private bool _exportsuccess;
        /// <summary>
        /// Set by a header frame (SubIndex 0) and cleared once that header has been written ahead
        /// of the first data frame.
        /// </summary>
        private bool _header;
        /// <summary>
        /// Kept so the header can be written later and passed alongside the measurements of every
        /// following frame.
        /// </summary>
        private IMeasurementFrame _headerMeasureFrame;

        /// <summary>
        /// Number of error files written by ErrorHandler; any non-zero count turns the final result
        /// into ErrorWithFileOutput.
        /// </summary>
        private int _errorcounter;
        /// <summary>
        /// Index of the last dataset whose header-level frame failed; later failed Unknown frames
        /// with this Index get no error file of their own.
        /// </summary>
        private int _errorindex;

        #endregion

        #region Getter/Setter

        /// <summary>
        /// Setter-only options, consumed only by "CreateExportCsv".
        /// </summary>
        public ColumnSeperator colSep
        {
            set { _colSep = value; }
        }

        public DecimalSeperator decSep
        {
            set { _decSep = value; }
        }

        public GPSFormat selGpsFormat
        {
            set { _selGpsFormat = value; }
        }

        public GPSAltitude selGpsAltitude
        {
            set { _selGpsAltitude = value; }
        }

        public SRMDateFormat selDateFormat
        {
            set { _selDateFormat = value; }
        }

        public TimeFormat selTimeFormat
        {
            set { _selTimeFormat = value; }
        }

        public string selFolder
        {
            set { _selFolder = value; }
        }

        /// <summary>
        /// When true, DatasetScreenshot frames are not exported as screenshots at all.
        /// </summary>
        public bool oneFile
        {
            set { _oneFile = value; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Collects one line per failed frame, is shown under the summary, and is replaced after
        /// each finish.
        /// </summary>
        private StringBuilder _sb = new StringBuilder();
        /// <summary>
        /// Overall result of the current run, reset to NoError only at the end of "FinishExportCsv"
        /// or when that phase throws.
        /// </summary>
        private ExportError _exportError = ExportError.NoError;

        #endregion

        public DatabaseCsvExportService(WorkItem workItem)
        {
            _thisWorkItem = workItem;
        }

        /// <summary>
        /// ThreadOption.UserInterface runs the handler on the UI thread, so the modal dialog of the
        /// finish phase is shown from that thread.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void StartExport(Object sender, EventArgsObjectModel e)
        {
            // Exceptions are caught below and turned into a failed run rather than reaching the
            // event publisher.
            try
            {
                switch (e.Notification)
                {
                    // Only marks the run as failed; the dialog and the reset still wait for
                    // "FinishExportCsv".
                    case Notifications.ExportAborted:
                    {
                        _exportError = ExportError.Error;
                        break;
                    }

                    case Notifications.RequestExportDatasets:
                    {
                        // Comment values other than the three below are ignored.
                        switch (e.Comment)
                        {
                            case "CreateExportCsv":
                                {
                                    _exporter = new CsvDbExporter(_colSep, _decSep, _selGpsAltitude, _selGpsFormat,
                                        _selDateFormat,
                                        _selTimeFormat, _oneFile);
                                    // Arms frame export for this run.
                                    _exportsuccess = true;

                                    break;
                                }
                            case "ExportDatasetCsv":
                                {
                                    // Resolved on each event; the frame, dataset, screenshot and
                                    // trace accessors used below all come from the current state
                                    // of this service.
                                    _objectModelService = _thisWorkItem.Services.Get<IObjectModelService>();

                                    if(_exportsuccess)
                                    {
                                        // A frame that fails this check goes to ErrorHandler
                                        // instead of being exported.
                                        if(_objectModelService.DatasetComplete.MeasurementFrame.IsMeasurementFrameOk)
                                        {
                                            IMeasurementFrame headerIMeasurementFrame =
                                                _objectModelService.DatasetComplete.MeasurementFrame;
                                            // Example: frames with Index 5 and SubIndex 0, 1, 2.
                                            // SubIndex 0 is only stored here. SubIndex 1 writes
                                            // the header and then its data. SubIndex 2 writes only
                                            // its data against the same stored header.
                                            if (
                                                _objectModelService.DatasetComplete.MeasurementFrame.MeasurementFrameInfo
                                                    .DatasetId.SubIndex == 0)
                                            {
                                                _header = true;
                                                _headerMeasureFrame = headerIMeasurementFrame;
                                            }
                                            else if (_objectModelService.Dataset.IsDatasetDataValid)
                                            {
                                                {
                                                    // Screenshot frames never write the header, so a
                                                    // pending header stays pending for the next data
                                                    // frame.
                                                    if (
                                                        headerIMeasurementFrame.MeasurementFrameDataType ==
                                                        MeasurementFrameDataType.DatasetScreenshot)
                                                    {
                                                        // DatasetScreenshot frames are exported only as screenshots,
                                                        // and only when the user did not ask for a single
                                                        // file.
                                                        if (!_oneFile)
                                                        {
                                                            // Spektrumdaten aufbereiten und speichern
                                                            IScreenshot screenshot = _objectModelService.Screenshot;

                                                            // A false result here stops the remaining frames of
                                                            // the run.
                                                            _exportsuccess = _exporter.ExportScreenshot(screenshot,
                                                                _selFolder, headerIMeasurementFrame);
                                                        }
                                                    }
                                                    else
                                                    {

                                                        // The header is written once, just before the first
                                                        // non-screenshot frame after a header frame. The flag
                                                        // is cleared so later sub frames add their data to
                                                        // the same output.
                                                        if (_header)
                                                        {
                                                            // GPS availability and the dataset come from the
                                                            // current frame's dataset, while the header frame
                                                            // itself was stored earlier.
                                                            _exporter.CreateHeader(_headerMeasureFrame,
                                                                _objectModelService.DatasetComplete.Dataset.DatasetInfo
                                                                    .GpsDataAvailable, _selFolder,
                                                                _objectModelService.DatasetComplete.Dataset);
                                                            _header = false;
                                                        }


                                                        // Messdaten aufbereiten und speichern
                                                        ISubMeasurement subMeasurement =
                                                            _objectModelService.SubMeasurement;
                                                        ITraceCollectionAccess traceCollectionAccess =
                                                            _objectModelService.TraceCollectionAccess;

                                                        // Both the current frame and the stored header frame
                                                        // are passed; a false result stops the remaining
                                                        // frames.
                                                        _exportsuccess = _exporter.ExportMeasurements(subMeasurement,
                                                            traceCollectionAccess, _selFolder,
                                                            headerIMeasurementFrame, _headerMeasureFrame);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The frame passed its check but its dataset data is
                                                // not valid, so it is recorded as a failure.
                                                ErrorHandler(_objectModelService.DatasetComplete.MeasurementFrame);
                                            }
                                        }
                                        else
                                        {
                                            ErrorHandler(_objectModelService.DatasetComplete.MeasurementFrame);
                                        }
                                    }
                                    // Checked on every event, so once an export has failed each
                                    // later event keeps the run at Error.
                                    if (!_exportsuccess)
                                    {
                                        _exportError = ExportError.Error;
                                    }
                                    break;
                                }
                            case "FinishExportCsv":
                                {
                                    // These defaults, together with the Hand icon, apply when
                                    // _exportError is none of the three handled values.
                                    string captionText = string.Empty, errorMessage = string.Empty;
                                    MessageBoxIcon icon = MessageBoxIcon.Hand;

                                    // Error files outrank the other outcomes: one or more of them
                                    // turns NoError or Error into ErrorWithFileOutput.
                                    if (_errorcounter > 0)
                                    {
                                        _exportError = ExportError.ErrorWithFileOutput;
                                    }

                                    switch (_exportError)
                                    {
                                        case ExportError.NoError:
                                            captionText = LanguagePicker.Instance.GetValueForID("ID_ExportFinishTitle");
                                            errorMessage = LanguagePicker.Instance.GetValueForID("ID_ExportFinishSuccess");
                                            icon = MessageBoxIcon.Asterisk;
                                            break;
                                        case ExportError.Error:
                                            captionText = LanguagePicker.Instance.GetValueForID("ID_ExportFinishTitle");
                                            errorMessage = LanguagePicker.Instance.GetValueForID("ID_ExportFinishFailureNoOutput");
                                            break;
                                        case ExportError.ErrorWithFileOutput:
                                            captionText = LanguagePicker.Instance.GetValueForID("ID_ExportFinishTitle");
                                            errorMessage = LanguagePicker.Instance.GetValueForID("ID_ExportFinishFailure");
                                            break;
                                        default:
                                            break;
                                    }

                                    // With no failures _sb is empty, and the dialog shows only the
                                    // summary line followed by a newline.
                                    MessageBoxView view = new MessageBoxView(errorMessage + NewLine + _sb, captionText,
                                                                             MessageBoxButtons.OK, icon);

                                    // The dialog is modal; the state reset below runs only after
                                    // the user closes it.
                                    view.ShowDialog();

                                    // Clears the run's error state so the next run starts fresh;
                                    // _exportsuccess keeps its value until the next
                                    // "CreateExportCsv".
                                    _sb = new StringBuilder();
                                    
                                    _exportError = ExportError.NoError;
                                    _errorcounter = 0;
                                    _errorindex = 0;

                                    break;
                                }
                        }
                        break;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception fails the run and stops the remaining frames.
                _exportError = ExportError.Error;
                _exportsuccess = false;
                // A failure during the finish phase still clears the run state, but no dialog is
                // shown.
                if (e != null && e.Comment == "FinishExportCsv")
                {
                    _sb = new StringBuilder();
                    _exportError = ExportError.NoError;
                    _errorcounter = 0;
                    _errorindex = 0;
                }
            }
        }

        /// <summary>
        /// Classifies a failed frame, may write an error file for it, and always appends a dataset
        /// id to the failure list. Unknown header frames and Unknown first sub frames in manual
        /// mode fail the run. Other Unknown frames get an error file when their Index differs from
        /// _errorindex. Failed frames of every other type fail the run without a file.
        /// </summary>
        private void ErrorHandler(IMeasurementFrame aMmeasurementFrame)
        {
            if (aMmeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.Unknown)
            {
                // Headerframe-Error (Index=* und Sub=0)
                if (aMmeasurementFrame.MeasurementFrameInfo.DatasetId.SubIndex == 0)
                {
                    // Remembers the failed Index so the remaining Unknown sub frames of that
                    // dataset do not each produce an error file.
                    _exportError = ExportError.Error;
                    _errorindex = aMmeasurementFrame.MeasurementFrameInfo.DatasetId.Index;
                }
                else if (aMmeasurementFrame.MeasurementFrameInfo.DatasetId.SubIndex == 1 && aMmeasurementFrame.MeasurementFrameInfo.StoringMode == StoringMode.MAN)
                {
                    // A failed first sub frame stored with StoringMode.MAN is handled like a
                    // failed header frame.
                    _exportError = ExportError.Error;
                    _errorindex = aMmeasurementFrame.MeasurementFrameInfo.DatasetId.Index;
                }
                else if (aMmeasurementFrame.MeasurementFrameInfo.DatasetId.Index != _errorindex)
                {
                    // Alle anderen Error-MeasurementFrames erzeugen ein Errorfile
                    _exporter.CreateErrorFile(_selFolder, aMmeasurementFrame);
                    // Example: after a header failure at Index 5, an Unknown frame at Index 5
                    // SubIndex 2 is only listed, while one at Index 6 SubIndex 2 writes an error
                    // file and raises the count to 1.
                    _errorcounter++;
                }
            }
            else
            {
                // Failed frames of any known type mark the run as Error without writing an error
                // file.
                _exportError = ExportError.Error;
            }

            // The listed id is read from the service's current frame, which is the same frame that
            // both callers pass in.
            if(aMmeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DemodulationRecord)
            {
                _sb.AppendLine(DemodAcronym + _objectModelService.DatasetComplete.MeasurementFrame.DatasetIdLong.DatasetId.ToString());
            }
            else if (aMmeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot)
            {
                _sb.AppendLine(ScreenshotAcronym + _objectModelService.DatasetComplete.MeasurementFrame.DatasetIdLong.DatasetId.ToString());
            }
            else
            {
                _sb.AppendLine(_objectModelService.DatasetComplete.MeasurementFrame.DatasetIdLong.DatasetId.ToString());
            }
        }
    }
}
