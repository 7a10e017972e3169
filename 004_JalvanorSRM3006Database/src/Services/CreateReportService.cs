/*
 * Builds an RTF report from a series of object-model notifications, all handled on the UI thread.
 * A "CreateReportAsRtf" notification resets the cancel flag, prepares a logo image file, parses
 * the user's report order and item settings into the sequence dictionary, and starts a new
 * document. Each "DoDatasetReportAsRtf" then adds a header, a footer and either a graph-based body
 * or a screenshot for the current dataset, numbered by a running counter. "FinishReportAsRtf"
 * saves the report or shows an error, then deletes the logo copies and temporary image files. The
 * document, counter, paths and cancel flag are shared fields, so these notifications must arrive
 * in that order; an abort notification or any exception sets the flag and later dataset steps are
 * skipped.
 */
using System;
using System.Collections.Generic;

using Gios.Word;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Services.RtfReportGenerator;
using Jalvanor.SRM3006.Database.Constants;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Properties;
using System.Drawing;
using System.Drawing.Imaging;




using Jalvanor.SRM3006.Database.Services.Interfaces;

namespace Jalvanor.SRM3006.Database.Services
{
    class CreateReportService : ICreateReportService
    {
        /// <summary>
        /// Work item passed to the constructor; used to look up the object model service and handed
        /// to the generator when a document is started.
        /// </summary>
        private WorkItem _thisWorkItem;
        /// <summary>
        /// Set to 9600 by ReportSelectedItems on each report start and exposed through reportwidth.
        /// </summary>
        private int _reportwidth = 0;

        #region Private fields
        
        /// <summary>
        /// Report directory read from user settings at report start; logo.png, the numbered chart
        /// files and the screenshot files are written here.
        /// </summary>
        private string _path = "";
        /// <summary>
        /// Path of the logo used by the report: either the generated logo.png or the rescaled
        /// Customlogo.png, decided at report start.
        /// </summary>
        private string _pathlogo = "";
        private string _filename = "";
        /// <summary>
        /// Maps each ReportSequence value to its string token from the user settings; cleared and
        /// rebuilt each time a report starts.
        /// </summary>
        private Dictionary<ReportSequence, string> _reportsequence = new Dictionary<ReportSequence, string>();
        #endregion Private fields
        
        #region Private fields
        private IObjectModelService _objectModelService = null;
        /// <summary>
        /// Generator created by the start step; the dataset and finish steps rely on it having been
        /// created before they run.
        /// </summary>
        private RTFReport rtf = null;
        private WordDocument _rtfreport = null;
        private IGenericGraphData _genericGraphData;
        private GenericGraphControl myControl;
        /// <summary>
        /// Running dataset number: incremented before each dataset is written, so the first one is
        /// 1; reset to 0 only after a successful save.
        /// </summary>
        int _countMeasurements = 0;
        string _chartpath = "";
        public string _headertext = "";
        public string _bottomtext = "";
        /// <summary>
        /// Set by an abort notification or a caught exception and cleared only when a new report
        /// starts.
        /// </summary>
        bool _reportcancelled=false;
        #endregion Private fields

        #region c'tor and d'tor
        /// <summary>
        /// initializes a new instance of the <see cref="CreateReportService"/> class
        /// </summary>
        public CreateReportService(WorkItem workItem)
        {
            _thisWorkItem = workItem;
        }
        #endregion

        #region Interface ICreateReportService
        public int reportwidth
        {
            get
            {
                return _reportwidth;
            }
            set
            {
                _reportwidth = value;
            }
        }

        public string tchartimagepath
        {
            get
            {
                return _chartpath;
            }
        }
        
        public string nardalogopath
        {
            get
            {
                return _pathlogo;
            }
        }

        public string savertfpath
        {
            get
            {
                return _path;
            }

        }
        public string savertffilename
        {
            get
            {
                return _filename;
            }

            set
            {
                _filename = value;
            }
        }

        public string headertext
        {
            get
            {
                return _headertext;
            }
            set
            {
                _headertext = value;
            }
        }
        public string bottomtext
        {
            get
            {
                return _bottomtext;
            }
            set
            {
                _bottomtext = value;
            }
        }
        /// <summary>
        /// Determine and process the ObjectModelNotification type in order to create a report
        /// </summary>
        /// <param name="sender">Object origin</param>
        /// <param name="e">EventArgs</param>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void CreateReport(object sender, EventArgsObjectModel e)
        {
            // Notifications other than abort and dataset requests fall through to the default case
            // and are ignored.
            switch (e.Notification)
            {
                // The cancel flag is only recorded here; later dataset steps return early, and the
                // finish step shows an error instead of saving.
                case Notifications.CreateReportAborted:
                    _reportcancelled = true;
                    break;

                case Notifications.RequestReportDatasets:
                    try
                    {
                        // The Comment string picks the phase: start, one dataset, or finish.
                        switch (e.Comment)
                        {
                            case "CreateReportAsRtf":
                                {
                                    _reportcancelled = false;
                                    // Both paths come from user settings and are read again for
                                    // every report, so changes made between reports take effect.
                                    _path = SRMUserSettings.Instance.SelectedFileReportDirectory.ToString();
                                    _pathlogo = SRMUserSettings.Instance.ReportLogoFile.ToString();
                                    rtf = new RTFReport();
                                    // With no usable configured logo, the embedded resource logo
                                    // is written as logo.png into the report directory.
                                    if (!File.Exists(_pathlogo))
                                    {                   
                                        System.Drawing.Image img = Resources.JalvanorLogo;
                                        img.Save(Path.Combine(_path, "logo.png"), ImageFormat.Png);
                                        _pathlogo =_path +"\\logo.png"; 
                                    }
                                    else
                                    {
                                        System.Drawing.Image img = System.Drawing.Image.FromFile(_pathlogo);
                                        System.Drawing.Bitmap mybackground = new System.Drawing.Bitmap(400, 400); 
                                        
                                        Graphics bgIMg = Graphics.FromImage(mybackground);
                                        bgIMg.DrawImage(img, 0, 0, 400, 400);
                                        // The custom logo is resized to exactly 140 x 50 without
                                        // keeping its aspect ratio, so a 300 x 300 image is
                                        // stretched to 140 x 50.
                                        System.Drawing.Bitmap background = new System.Drawing.Bitmap(img, new Size(140, 50));
                                        background.Save(Path.Combine(SRMUserSettings.Instance.SelectedConfigurationLibraryDirectory, "Customlogo.png"));
                                        _pathlogo = SRMUserSettings.Instance.SelectedConfigurationLibraryDirectory + "\\Customlogo.png";
                                    }

                                    // The sequence dictionary is built before the document is
                                    // created; a malformed setting throws here and is handled by
                                    // the catch below.
                                    ReportSelectedItems();
                                    _rtfreport = rtf.CreateRTFReport(_thisWorkItem);
                                    
                                    break;
                                }
                            case "DoDatasetReportAsRtf":
                                {
                                    // Skips the dataset entirely once the report has been
                                    // cancelled, so the counter does not advance.
                                    if (_reportcancelled == true)
                                        break;
                                    // Incremented before use, so the chart and screenshot files
                                    // for the nth dataset get the number n.
                                    _countMeasurements++;
                                    _objectModelService = _thisWorkItem.Services.Get<IObjectModelService>();
                                    rtf.setObjectModelInstance(_objectModelService);
                                    // A header and footer are added for every dataset, using the
                                    // same 9600 width that ReportSelectedItems stores.
                                    rtf.Createheader(_rtfreport, "HEADER", 9600);
                                    rtf.Createfoot(_rtfreport);

                                    IMeasurementFrame frame = _objectModelService.MeasurementFrame;
                                    // Screenshot frames go to Screenshot; every other frame type
                                    // gets a rendered chart and a generated body.
                                    if (frame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot)
                                    {
                                        CreateReportBody(rtf, _rtfreport, _countMeasurements);
                                    }
                                    else
                                    {
                                        Screenshot(_countMeasurements);
                                    }

                                    break;
                                }
                            case "FinishReportAsRtf":
                                {
                                    // When cancelled, nothing is saved, and the counter and
                                    // document keep their values until the next start resets the
                                    // flag.
                                    if (_reportcancelled == true)
                                    {
                                        string title = LanguagePicker.Instance.GetValueForID("ID_ReporterrorTitle");
                                        string text = LanguagePicker.Instance.GetValueForID("ID_ReporterrorText");
                                        MessageBoxView view = new MessageBoxView(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        view.ShowDialog();
                                    }
                                    else
                                    {
                                        // The count of datasets is passed to the save, and only
                                        // after that are the counter and document cleared for the
                                        // next report.
                                        rtf.SaveReport(_rtfreport, _countMeasurements);
                                        _countMeasurements = 0;
                                        _rtfreport = null;
                                    }
                                    // Runs in both branches; File.Delete raises no error when the
                                    // file itself is absent.
                                    File.Delete(SRMUserSettings.Instance.SelectedConfigurationLibraryDirectory + "\\Customlogo.png");
                                    if (File.Exists(savertfpath + "\\logo.png"))
                                    {
                                        File.Delete(savertfpath + "\\logo.png");
                                    }
                                    // On the cancelled branch the counter still holds the number
                                    // of datasets added, so files 1 through that number are
                                    // checked.
                                    for (int i = 1; i <= _countMeasurements; i++)
                                    {
                                        if (File.Exists(_path + "\\tart" + i + ".sys"))
                                        {
                                            File.Delete(savertfpath + "\\tart" + i + ".sys");
                                        }
                                        if (File.Exists(savertfpath + "\\screen" + i + ".sys"))
                                        {
                                            File.Delete(savertfpath + "\\screen" + i + ".sys");
                                        }
                                    }

                                    // The TempImages folder under the report directory is emptied
                                    // and then removed recursively, if it exists.
                                    DirectoryInfo di = new DirectoryInfo(savertfpath + "\\TempImages");
                                    if (di.Exists)
                                    {
                                        foreach (FileInfo file in di.GetFiles())
                                        {
                                            file.Delete();
                                        }
                                        di.Delete(true);

                                    }
                                    break;


                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in report creation is caught here; the run is marked as
                        // cancelled so later steps skip it, and the user is shown the error.
                        string error = ex.Message;
                        // Marking the run cancelled makes later dataset steps skip, and the finish
                        // step then shows the error message instead of saving.
                        _reportcancelled = true;
                        string errortitle = LanguagePicker.Instance.GetValueForID("ID_ReporterrorTitle");
                        MessageBoxView errorview = new MessageBoxView(error, errortitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        errorview.ShowDialog();
                    }
                    break;
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Read-only view of the dictionary; callers see the same instance that ReportSelectedItems
        /// clears and refills.
        /// </summary>
        public Dictionary<ReportSequence, string> reportsequence
        {
            get
            {
                return _reportsequence;
            }
        }
        #endregion Interface ICreateReportService


        #region Public methodes
        /// <summary>
        /// The chart file for this counter is written before Createbody runs, and tchartimagepath
        /// then points to it.
        /// </summary>
        public void CreateReportBody(RTFReport rtf, WordDocument _rtfreport,int _counter)
        {
                TchartImage(_counter);
                rtf.Createbody(_rtfreport, _objectModelService, _counter);
        }




        /// <summary>
        /// Pairs the comma-separated ReportOrder numbers with the comma-separated
        /// ReportSelectedItems tokens by position. For example, an order of "2,0,1" with items
        /// "a,b,c" gives {2: a, 0: b, 1: c}. A non-numeric order entry throws FormatException, a
        /// repeated order number throws on Add, and fewer tokens than order numbers throws on the
        /// index. Extra tokens are ignored.
        /// </summary>
        private void ReportSelectedItems()
        {
            _reportsequence.Clear();
            string _orderstring = SRMUserSettings.Instance.ReportOrder;
            string _stringtokens = SRMUserSettings.Instance.ReportSelectedItems;
            List<ReportSequence> temp1 = new List<ReportSequence>();
            List<string> temp2 = new List<string>();
            //read checked elements from usersettings, convert to int and enum 
            foreach (string element in _orderstring.Split(','))
            {
                temp1.Add((ReportSequence)(Convert.ToInt32(element)));
            }
            //read stringtokens Okt2012 vom usersettings
            //fill list with stringtokens

            foreach (string element in _stringtokens.Split(','))
            {
                temp2.Add(element);

            }
            //Create Dictionary for enumvalue and string
            for (int j = 0; j < temp1.Count; j++)
            {
                _reportsequence.Add(temp1[j], (string)temp2[j]);
            }
            // These lookups need both Wertetabelle and Messparameter among the order numbers; if
            // either is missing, a KeyNotFoundException reaches the caller's catch and the run is
            // cancelled.
            string wertetabelle = _reportsequence[ReportSequence.Wertetabelle];
            string messparameter = _reportsequence[ReportSequence.Messparameter];
            _reportwidth = 9600;

        }



        /// <summary>
        /// Renders the current dataset into an 800 x 600 graph control and saves it as the numbered
        /// chart file for this dataset. The control gets data in the display modes whose graph
        /// the report writes (Graph, GraphAndTable) and in ResultTrace; in any other mode an empty
        /// control is saved.
        /// </summary>
        private void TchartImage(int _counter)
        {
            // A new 800 x 600 control is created for every dataset, so one dataset's graph never
            // carries into the next.
            myControl = new GenericGraphControl(800, 600);
            DisplayModeOptions displaymode = _objectModelService.DatasetComplete.DatasetAdorned.ViewOptionsModel.DataDisplayModeOptions;
            switch (displaymode)
            {
                case DisplayModeOptions.Graph:
                case DisplayModeOptions.GraphAndTable:
                case DisplayModeOptions.ResultTrace:
                    {
                        _genericGraphData = new GenericGraphData(_objectModelService);
                        
                        myControl.Show(_genericGraphData);
                        break;
                    }
                default:
                    break;
            }

            // With report directory C:\R and counter 3, the chart is saved as C:\R\tart3.sys.
            _chartpath = Path.Combine(_path, "tart" + _counter + ".sys");
            myControl.SaveAsPngFile(_chartpath, false);

        }


        /// <summary>
        /// Saves the current screenshot model's image as the numbered screen file and then has the
        /// generator add screenshot number _counter to the document.
        /// </summary>
        private void Screenshot(int _counter)
        {

            IScreenshot _screenshotmodel = _objectModelService.Screenshot;


            // With report directory C:\R and counter 2, the image goes to C:\R\screen2.sys, which
            // the finish step later deletes.
            _chartpath = Path.Combine(this._path, "screen" + _counter + ".sys");
            _screenshotmodel.ScreenshotImage.Save(_chartpath);
            rtf.printScreenshot(_counter);
        }
        #endregion
        
    }
}
