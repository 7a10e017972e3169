/*
 * Appends the body of a measurement report to a Gios.Word RTF document. CreateRTFBody walks the
 * section map held by the registered ICreateReportService, and for each section whose flag is not
 * "0" it writes headers, captions, tables, images and text. Each of these is built from a view
 * data object constructed over the current object model service. The value-table builders split
 * wide LTE, LTE-TDD and N5G column sets into several tables, and they size columns from the
 * character length of their contents through detectwidth. Two fields, starter and table, carry
 * page-break state from one section to the next and across calls on one instance. Screenshot is a
 * separate entry point that writes only a header table and the chart image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Services.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using System.IO;
using Microsoft.Practices.CompositeUI;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Services.RtfReportGenerator
{
    /// <summary>
    /// One instance can serve several datasets written into the same document. CreateRTFBody resets
    /// the per-dataset fields on every call but sets starter from the caller's counter, and
    /// Screenshot reads whatever starter the previous call left behind. The private builders read
    /// _generictabledata, _measurementType and _datasetComplete, which only CreateRTFBody sets, so
    /// they depend on that call having run for the current dataset.
    /// </summary>
    class RTFReportBodyPart
    {
        /// <summary>
        /// Threshold compared with the total number of entries in ColumnsAttributes, hidden columns
        /// included. With 17 or more entries, the LTE, LTE-TDD and N5G builders take the splitting
        /// path. With 16 or fewer, the whole attribute map goes to DatatableLteContent as one
        /// table.
        /// </summary>
        private const int _lteBreakpointSignalsPage = 16;
        /// <summary>
        /// Row and column source for every value table, rebuilt over DatasetCompleteCurrent at the
        /// start of each CreateRTFBody call. DisplayTable supplies the rows, ColumnsAttributes the
        /// visibility flags and ColumnsHeaders the header texts, all read from this one object.
        /// </summary>
        private Database.Views.RegistersView.GenericTable.Interfaces.IGenericTableData _generictabledata;
        /// <summary>
        /// Replaced on every CreateRTFBody and Screenshot call. Every view data object in this
        /// class is constructed over it, so each section reflects the dataset passed on the latest
        /// call.
        /// </summary>
        private IObjectModelService _objectModelService;
        private IDatasetComplete _datasetComplete;
        /// <summary>
        /// Resolved from the work item's services on each call. It supplies the section flags
        /// (reportsequence), the page width used by most tables (reportwidth), the folder for
        /// temporary attachment images (savertfpath) and the chart image file (tchartimagepath).
        /// </summary>
        private ICreateReportService _createReportService;
        private WorkItem _thisWorkItem;
        private RTFReport _rtfreport;
        /// <summary>
        /// Current sub-measurement. Its DatasetHeader.MeasurementType chooses both the caption text
        /// and which table builder runs in the value-table section.
        /// </summary>
        private ObjectModel.Model.Interfaces.ISubMeasurement _measurementType;
        /// <summary>
        /// Set only inside DatatableLte by an as-cast, which yields null for any sub-measurement
        /// that does not implement ISubMeasurementLte. CreateRTFBody calls that builder only when
        /// MeasurementType is Lte.
        /// </summary>
        private ObjectModel.Model.Interfaces.ISubMeasurementLte _lte;
        /// <summary>
        /// Set only inside DatatableLteTDD, which CreateRTFBody reaches only for
        /// MeasurementType.LteTDD. Otherwise the as-cast would give null.
        /// </summary>
        private ObjectModel.Model.Interfaces.ISubMeasurementLteTDD _lteTDD;
        /// <summary>
        /// Set only inside DatatableN5G, which CreateRTFBody reaches only for MeasurementType.N5G.
        /// </summary>
        private ObjectModel.Model.Interfaces.ISubMeasurementN5G _N5G;
        /// <summary>
        /// Column collection of the most recently built value table, kept so that its widths can be
        /// added up into summe.
        /// </summary>
        private Gios.Word.WordColumn[] breite;
        /// <summary>
        /// Sum of the last value table's column widths. Multiplied by 130, it is the width passed
        /// to SaveToDocument for that table.
        /// </summary>
        private Int32 summe;
        /// <summary>
        /// Page-break state shared by all sections. A value of 0 means nothing that needs a
        /// preceding break has been written yet, so the next section skips the break and raises it
        /// to 1. Any nonzero value makes CorrectNewPage and the chart section start a new page. It
        /// is public and survives between calls, and Screenshot reads it without changing it.
        /// </summary>
        public Int32 starter;
        /// <summary>
        /// Set to 1 right after the value table has been written and the page switched back to
        /// portrait. The next section that breaks pages clears it instead of adding its own break,
        /// so exactly one section after the table is spared the extra NewPage.
        /// </summary>
        private int table; //For page breaking in Body

        /// <summary>
        /// Constuctor of a report
        /// </summary>
        public RTFReportBodyPart(WorkItem workItem, RTFReport rtfreport)
        {
            // Only the work item and the report are stored here. The report service and all data
            // are fetched when CreateRTFBody or Screenshot runs, so a service registered or
            // replaced between calls is picked up on the next call.
            this._thisWorkItem = workItem;
            // The report object supplies the section headers (Createheader) and the page
            // orientation switches. This class only appends to the document it is handed and never
            // creates one.
            this._rtfreport = rtfreport;
        }

        /// <summary>
        /// The report is filling with it's information
        /// </summary>
        public Gios.Word.WordDocument CreateRTFBody(Gios.Word.WordDocument rd, IObjectModelService objectModelService, int counter)
        {
            // Reset for each dataset. Every value table recomputes it from its own columns before
            // saving, so it never carries a width over from another table.
            summe = 0;
            // A counter of 0 marks the first dataset written into the document: starter 0 lets its
            // first section begin on the current page. Any other counter sets starter to 1, so
            // even the first section of that dataset starts a new page. Example: counters 0, 1, 2
            // give one break-free start followed by two datasets that each open on a fresh page.
            if (counter == 0)
            {
                this.starter = 0;
            }
            else
            {
                this.starter = 1;
            }
            // Cleared so that a value table written for the previous dataset cannot suppress the
            // first page break of this one.
            this.table = 0;
            this._objectModelService = objectModelService;
            // The cast requires the passed service to also implement
            // IObjectModelServiceDatasetAccess; if it does not, the cast throws
            // InvalidCastException before anything is written. DatasetCompleteCurrent is the data
            // the generic table reads.
            this._datasetComplete = ((IObjectModelServiceDatasetAccess)objectModelService).DatasetCompleteCurrent;
            this._measurementType = _objectModelService.SubMeasurement;
            // A new table data object is built on every call, so DisplayTable and the column sets
            // always follow the dataset that is current now.
            this._generictabledata = new Database.Views.RegistersView.GenericTable.DataAccess.GenericTableData(this._datasetComplete);
            this._createReportService = _thisWorkItem.Services.Get<ICreateReportService>();
            
            // Sections are written in this dictionary's enumeration order. Each value is a flag
            // string, and only an exact "0" skips the section. Geraetinfos, Kalibrierung and
            // Kommentar have no case below; they are read only as sub-flags inside the Messgeraet
            // section.
            Dictionary<Constants.ReportSequence, string> reportsequence1 = _createReportService.reportsequence;
            
            foreach (KeyValuePair<Constants.ReportSequence, string> kvp in reportsequence1)
            {
                if (!kvp.Value.Equals("0"))
                {
                    switch (kvp.Key)
                    {
                        // Attachments itself decides whether anything appears. With no stored
                        // images it writes no page break, no caption and no table.
                        case Constants.ReportSequence.Attachement:
                            Attachments(rd);
                            break;

                        case Constants.ReportSequence.Grafik:
                            // The chart section runs only when the view options show a graph,
                            // alone or together with the table. In table-only mode it writes
                            // nothing and leaves starter and table untouched.
                            if (objectModelService.DatasetComplete.DatasetAdorned.ViewOptionsModel.DataDisplayModeOptions == DisplayModeOptions.GraphAndTable || objectModelService.DatasetComplete.DatasetAdorned.ViewOptionsModel.DataDisplayModeOptions == DisplayModeOptions.Graph)
                            {
                                    // Same page-break rule as CorrectNewPage, written inline. At
                                    // the very start (starter 0) the break is skipped and starter
                                    // raised. Right after the value table (table 1) the break is
                                    // skipped too. In every other case a new page and a blank line
                                    // come first.
                                    if (this.starter > 0)
                                    {
                                        if (this.table == 0)
                                        {
                                            rd.NewPage();
                                            rd.WriteLine();
                                        }
                                    }
                                    else
                                    {
                                        starter++;
                                    }
                                    // The flag is cleared only after the test above has used it,
                                    // so the exemption from the page break covers just this one
                                    // section.
                                    if (this.table == 1)
                                    {
                                        this.table = 0;
                                    }
                                    // Header and caption are sized to 9600, the width used by the
                                    // sections written between the portrait switches. The
                                    // value-table section uses 13600 together with its landscape
                                    // format.
                                    _rtfreport.Createheader(rd, "Chart", 9600);
                                    Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ReportGraph"), 9600);
                                    rd.WriteLine();
                                    // Order of the chart block: marker table, evaluation result,
                                    // chart image, extrapolation note, parameter footer. Each
                                    // helper writes straight into rd at the current position, so
                                    // changing the order of these calls changes the order on the
                                    // page.
                                    marker(rd);
                                    Evaluation_Integration(rd);
                                    Tchartimage(rd);
                                        // A graph data object is built here only for the
                                        // extrapolation flag and text. Both branches write exactly
                                        // two lines, so the parameter footer starts at the same
                                        // distance below the chart whether or not the note is
                                        // shown.
                                        Database.Views.RegistersView.GenericGraph.Interfaces.IGenericGraphData genericgraphdata = new Database.Views.RegistersView.GenericGraph.DataAccess.GenericGraphData(_objectModelService);
                                        if (genericgraphdata.ExtrapolationVisible)
                                        {
                                            rd.WriteLine();
                                            rd.WriteLine(genericgraphdata.ExtrapolationText);
                                        }
                                        else
                                        {
                                            rd.WriteLine();
                                            rd.WriteLine();
                                        }
                                    MeasurementParameterFoot(rd);
                                }
                                break;

                        case Constants.ReportSequence.Koordinaten:
                            // The coordinates section is skipped when both GPS strings are null or
                            // empty, or when both are exactly "0.0". Examples: "48.1" with an
                            // empty longitude is printed; "0.0" with "0.0" is skipped; "0.0" with
                            // "11.5" is printed because only one is zero.
                            Database.Views.GeneralInfoView.CModelDataAsStrings cModelDataAsStrings2 = this._objectModelService.ModelDataAsStrings;
                            if (!(String.IsNullOrEmpty(cModelDataAsStrings2.GpsLatitude) && String.IsNullOrEmpty(cModelDataAsStrings2.GpsLongitude)) && !(cModelDataAsStrings2.GpsLatitude.Equals("0.0") && cModelDataAsStrings2.GpsLongitude.Equals("0.0")))
							{
                                CorrectNewPage(rd);
                                TableSite(rd);
                            }
                            break;

                        case Constants.ReportSequence.Messgeraet:
                            // The instrument section always goes through CorrectNewPage, then
                            // writes its header and caption table. The three optional tables below
                            // follow in a fixed order.
                            CorrectNewPage(rd);
                            _rtfreport.Createheader(rd, "Messgeraet", 9600);
                            CaptionInstrument(rd);
                            rd.WriteLine();
                            // The sub-flags are read through the indexer, which throws
                            // KeyNotFoundException if the key is absent from the map. They must
                            // equal "1" exactly, unlike the main test that only rejects "0".
                            // Example: "2" here skips TableMeter, although "2" would enable a main
                            // section.
                            if (reportsequence1[Constants.ReportSequence.Geraetinfos].Equals("1"))
                            {
                                TableMeter(rd);
                            }
                            if (reportsequence1[Constants.ReportSequence.Kalibrierung].Equals("1"))
                            {
                                TableCalibration(rd);
                            }
                            if (reportsequence1[Constants.ReportSequence.Kommentar].Equals("1"))
                            {
                                TableComment(rd);
                            }
                            break;

                        case Constants.ReportSequence.Wertetabelle:
                            // The value table is written only when there are rows. With zero rows
                            // nothing is emitted and table stays 0, so the next section breaks
                            // pages as usual.
                            IList<Database.Views.RegistersView.GenericTable.Interfaces.IDisplayTableRow> displaytable = this._generictabledata.DisplayTable;
                            if (displaytable.Count > 0)
                            {
                                // When nothing has been written yet, the landscape switch uses
                                // pageformat_landscape_start and counts as content by raising
                                // starter. Otherwise pageformat_landscape is used. This section
                                // never calls CorrectNewPage.
                                if (this.starter == 0)
                                {
                                    _rtfreport.pageformat_landscape_start(rd);
                                    this.starter++;
                                }
                                else
                                {
                                    _rtfreport.pageformat_landscape(rd);
                                }
                                _rtfreport.Createheader(rd, "Tabelle", 13600);
                                rd.WriteLine();
                                // Spectrum measurements get the peak-table caption and every other
                                // type gets the result-table caption. Both are prefixed with the
                                // page title and sized to 13600.
                                if (_measurementType.DatasetHeader.MeasurementType == ObjectModel.Model.Interfaces.MeasurementType.Spectrum)
                                {
                                    Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_PeakTableTitleText"), 13600);
                                }
                                else
                                {
                                    Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ResultTableTitleText"), 13600);
                                }
                                // LTE, LTE-TDD and N5G go to builders that can split the columns
                                // over several tables and share DatatableLteContent. Any other
                                // measurement type goes through Datatable, which writes one table
                                // with widths sized per column.
                                if (_measurementType.DatasetHeader.MeasurementType == ObjectModel.Model.Interfaces.MeasurementType.Lte)
                                {
                                    DatatableLte(rd);
                                }
                                else if (_measurementType.DatasetHeader.MeasurementType == ObjectModel.Model.Interfaces.MeasurementType.LteTDD)
                                {
                                    DatatableLteTDD(rd);
                                }
                                else if (_measurementType.DatasetHeader.MeasurementType == ObjectModel.Model.Interfaces.MeasurementType.N5G)
                                {
                                    DatatableN5G(rd);
                                }
                                else
                                {
                                    Datatable(rd);
                                }
                                rd.WriteLine();
                                datatableddescription(rd);
                                // The page returns to portrait after the table and its peak
                                // description. table = 1 then tells the next page-breaking section
                                // to skip its own break.
                                _rtfreport.pageformat_portrait(rd);
                                this.table = 1;
                            }
                            break;

                        case Constants.ReportSequence.Note:
                            // A note data object is built here only to test NoteText. Notes
                            // constructs its own object to write the text.
                            Database.Views.DatabaseInfoView.Interfaces.IDatabaseInfoNoteData databaseInfoNoteData = new Database.Views.DatabaseInfoView.DatabaseInfoNoteData(_objectModelService);
                            // Null or empty note text skips the whole section, including its page
                            // break, so starter and table stay as they were.
                            if (!String.IsNullOrEmpty(databaseInfoNoteData.NoteText))
                            {
                                CorrectNewPage(rd);
                                _rtfreport.Createheader(rd, "Note", 9600);
                                Notes(rd);
                            }
                            break;

                        case Constants.ReportSequence.Messparameter:
                            // The measurement-parameter section has no content test: whenever its
                            // flag is not "0" it breaks the page (per CorrectNewPage) and writes
                            // the parameter block.
                            CorrectNewPage(rd);
                            _rtfreport.Createheader(rd, "Messparameter", 9600);
                            MeasurementParameters(rd);
                            rd.WriteLine();
                            break;
                    }
                }//end if ReportSequence != 0
            }//end foreach
            // The same document instance that was passed in is returned, with this dataset's
            // sections appended.
            return rd;
        }

        /// <summary>
        /// Device information table of the report
        /// </summary>
        private void TableMeter(Gios.Word.WordDocument rd)
        {
            // The values come from InfoHeaderData. The cast to GlobalizedObject gives access to
            // GetProperties, whose descriptors supply localized display names for the labels; the
            // cast throws InvalidCastException if InfoHeaderData does not derive from that class.
            Database.Views.RegistersView.Interfaces.IInfoHeaderData infoHeaderData = new Database.Views.RegistersView.DataAccess.InfoHeaderData(_objectModelService);
            System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollection1 = ((SRMUserControls.GlobalizedObject)infoHeaderData).GetProperties();
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldataasstrings = this._objectModelService.ModelDataAsStrings;
            System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollection2 = modeldataasstrings.GetProperties();

            // A 2 by 2 table in 9 pt bold Arial. Its label and value columns are set to a 30 to 50
            // width ratio.
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 2, 2, 0);
            gioswordtable.SetColumnsWidth(new Int32[2] {30, 50});
            // Every cell gets a full four-sided border and left alignment before any text is
            // written.
            for (int y = 0; y < 2; y++)
            {
                for (int x = 0; x < 2; x++)
                {
                    gioswordtable.Rows[y][x].SetBorders(Color.Black, 4, true, true, true, true);
                    gioswordtable.Rows[y][x].SetTextAlign(Gios.Word.WordTextAlign.Left);
                }
            }
            // Row 0 holds the section title and the configuration text. In row 1, the left cell
            // stacks model and serial number and the right cell stacks antenna and cable. Each
            // label is followed by two tab spaces and its value, and the pairs are separated by a
            // line break.
            gioswordtable.Rows[0][0].Write(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ReportInstrumentSite") + " Information");
            gioswordtable.Rows[0][1].Write(infoHeaderData.ConfigurationText);
            // Descriptors are looked up by property name, so these strings must match
            // InfoHeaderData's property names. An unmatched name gives no descriptor, and reading
            // DisplayName then throws NullReferenceException.
            gioswordtable.Rows[1][0].Write(propertyDescriptorCollection1["Model"].DisplayName);
            gioswordtable.Rows[1][0].WriteTabSpace();
            gioswordtable.Rows[1][0].WriteTabSpace();
            gioswordtable.Rows[1][0].Write(infoHeaderData.Model);
            gioswordtable.Rows[1][0].WriteLine();
            gioswordtable.Rows[1][0].Write(propertyDescriptorCollection1["SerialNr"].DisplayName);
            gioswordtable.Rows[1][0].WriteTabSpace();
            gioswordtable.Rows[1][0].WriteTabSpace();
            gioswordtable.Rows[1][0].Write(infoHeaderData.SerialNr);
            gioswordtable.Rows[1][1].Write(propertyDescriptorCollection1["AntennaName"].DisplayName);
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].Write(infoHeaderData.AntennaName);
            gioswordtable.Rows[1][1].WriteLine();
            gioswordtable.Rows[1][1].Write(propertyDescriptorCollection1["CableName"].DisplayName);
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].Write(infoHeaderData.CableName);
            // Saved at the page width held by the report service, the same width used by the other
            // info tables.
            gioswordtable.SaveToDocument(this._createReportService.reportwidth, 1);
        }

        /// <summary>
        /// Calibration Table of the report
        /// </summary>
        private void TableCalibration(Gios.Word.WordDocument rd)
        {
            // Builds one row of three cells: device, cable and antenna calibration dates. Each
            // cell holds a localized label, a line break and then the date.
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldataasstrings = this._objectModelService.ModelDataAsStrings;
            System.ComponentModel.PropertyDescriptorCollection propertydescriptorcollection = modeldataasstrings.GetProperties();
            // The blank line separates this table from the meter table written just before it.
            rd.WriteLine();
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 1, 3, 0);
            gioswordtable.SetColumnsWidth(new Int32[3] { 25, 25, 30 });
            gioswordtable.SetColumnsWidth(new Int32[2] {30, 50});
            gioswordtable.Rows[0][0].SetBorders(Color.Black, 4, true, true, true, true);
            gioswordtable.Rows[0][1].SetBorders(Color.Black, 4, true, true, true, true);
            gioswordtable.Rows[0][2].SetBorders(Color.Black, 4, true, true, true, true);
            gioswordtable.Rows[0][0].SetTextAlign(Gios.Word.WordTextAlign.Left);
            gioswordtable.Rows[0][1].SetTextAlign(Gios.Word.WordTextAlign.Left);
            gioswordtable.Rows[0][2].SetTextAlign(Gios.Word.WordTextAlign.Left);
            gioswordtable.Rows[0][0].Write(propertydescriptorcollection["DeviceCalibrationDate"].DisplayName);
            gioswordtable.Rows[0][0].WriteLine();
            // Each date is written only when its companion field is present: the device date needs
            // a device serial number, the cable date a cable name, and the antenna date an antenna
            // name. Without the companion, the cell shows just its label.
            if (!String.IsNullOrEmpty(modeldataasstrings.DeviceSerialNumber))
            {
                gioswordtable.Rows[0][0].Write(modeldataasstrings.DeviceCalibrationDate);
            }
            gioswordtable.Rows[0][1].Write(propertydescriptorcollection["CableCalibrationDate"].DisplayName);
            gioswordtable.Rows[0][1].WriteLine();
            if (!String.IsNullOrEmpty(modeldataasstrings.CableName))
            {
                gioswordtable.Rows[0][1].Write(modeldataasstrings.CableCalibrationDate);
            }
            gioswordtable.Rows[0][2].Write(propertydescriptorcollection["AntennaCalibrationDate"].DisplayName);
            gioswordtable.Rows[0][2].WriteLine();
            if (!String.IsNullOrEmpty(modeldataasstrings.AntennaName))
            {
                gioswordtable.Rows[0][2].Write(modeldataasstrings.AntennaCalibrationDate);
            }
            gioswordtable.SaveToDocument(this._createReportService.reportwidth, 1);
        }

        /// <summary>
        /// Site information table of the report which contains the specified site and the gps-coordinates
        /// </summary>
        private void TableSite(Gios.Word.WordDocument rd)
        {
            // The location data object is constructed with null as its second argument. It
            // supplies the site name and the multi-line description, while the GPS values come
            // from ModelDataAsStrings.
            Database.Views.DatabaseInfoView.Interfaces.IDatabaseInfoLocationData databaseInfoLocationData = new Database.Views.DatabaseInfoView.DatabaseInfoLocationData(_objectModelService, null);
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldataasstrings = this._objectModelService.ModelDataAsStrings;
            System.ComponentModel.PropertyDescriptorCollection propertydescriptorcollection = modeldataasstrings.GetProperties();
            rd.WriteLine();
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 2, 2, 0);
            // Column 1 is aligned top-left so the GPS lines stay at the top when the description
            // cell beside them grows taller.
            gioswordtable.Columns[1].SetContentAlignment(System.Drawing.ContentAlignment.TopLeft);
            for (int y = 0; y < 2; y++)
            {
                for (int x = 0; x < 2; x++)
                {
                    gioswordtable.Rows[y][x].SetBorders(Color.Black, 4, true, true, true, true);
                    gioswordtable.Rows[y][x].SetTextAlign(Gios.Word.WordTextAlign.Left);
                }
            }
            // Splitting on CRLF with RemoveEmptyEntries drops blank lines. Example:
            // "Roof\r\n\r\nNorth wall" yields two lines. A description separated only by "\n"
            // stays a single entry.
            String teststring = databaseInfoLocationData.LocationInfo.Description.ToString();
            String[] teststringarry;
            teststringarry = teststring.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // Row 0 labels the two columns: the site caption joined to the location name, and the
            // GPS caption. Row 1 holds the description lines and the latitude and longitude with
            // their localized labels.
            gioswordtable.Rows[0][0].Write(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_SiteText") + " " + databaseInfoLocationData.LocationInfo.Name.ToString());
            gioswordtable.Rows[0][1].Write(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ReportGpsCoordinatesLocation"));
            for (int i = 0; i < teststringarry.Length; i++)
            {
                gioswordtable.Rows[1][0].WriteLine(teststringarry[i]);
            }
            gioswordtable.Rows[1][0].WriteLine();
            gioswordtable.Rows[1][1].Write(propertydescriptorcollection["GpsLatitude"].DisplayName);
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].Write(modeldataasstrings.GpsLatitude);
            gioswordtable.Rows[1][1].WriteLine();
            gioswordtable.Rows[1][1].Write(propertydescriptorcollection["GpsLongitude"].DisplayName);
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].WriteTabSpace();
            gioswordtable.Rows[1][1].Write(modeldataasstrings.GpsLongitude);
            gioswordtable.SaveToDocument(this._createReportService.reportwidth, 1);
        }

        /// <summary>
        /// Comment table of the report
        /// </summary>
        private void TableComment(Gios.Word.WordDocument rd)
        {
            // This blank line is written even when the comment is empty and no table follows.
            rd.WriteLine();
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldataasstrings = this._objectModelService.ModelDataAsStrings;
            if (!String.IsNullOrEmpty(modeldataasstrings.Comment))
            {
                // A one-column table with two rows, each boxed: the localized caption above and
                // the comment text below.
                Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 2, 1, 0);
                gioswordtable.Rows[0][0].SetBorders(Color.Black, 4, true, true, true, true);
                gioswordtable.Rows[1][0].SetBorders(Color.Black, 4, true, true, true, true);
                gioswordtable.Rows[0][0].SetTextAlign(Gios.Word.WordTextAlign.Left);
                gioswordtable.Rows[1][0].SetTextAlign(Gios.Word.WordTextAlign.Left);
                gioswordtable.Rows[0][0].Write(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_MeasurementComment"));
                gioswordtable.Rows[1][0].Write(modeldataasstrings.Comment);
                gioswordtable.SaveToDocument(this._createReportService.reportwidth, 1);
            }
        }

        /// <summary>
        /// The caption of the specified tables
        /// </summary>
        private void Caption(Gios.Word.WordDocument rd, String caption, int widthreport)
        {
            // The page title is joined to the caption with a single space to form the caption
            // text. All captions in the report go through this table.
            Database.Views.RegistersView.Interfaces.IPageHeaderData pageHeaderData = new Database.Views.RegistersView.DataAccess.PageHeaderData(_objectModelService);
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 11, FontStyle.Bold), Color.Black, 1, 1, 0);
            // Only the second of the four border flags is set, so the caption shows a single rule
            // line rather than a full box.
            gioswordtable.SetBorders(Color.Black, 4, false, true, false, false);
            gioswordtable.Rows[0][0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Rows[0][0].Write(pageHeaderData.Title + " " + caption);
            gioswordtable.SaveToDocument(9600, 0);
        }


        /// <summary>
        /// Datatable-View for the report if the datatable of LTE contains more than 16 columns, it's split into several tables
        /// </summary>
        private void DatatableLte(Gios.Word.WordDocument rd)
        {
            // The splitting path produces several tables that each repeat the first three columns
            // and carry a share of the remaining visible columns. The share is chosen from the
            // number of signals in use.
            Dictionary<String, Boolean> Columnsattributes = this._generictabledata.ColumnsAttributes;
            Dictionary<String, Boolean> Columnsattributesnew = new Dictionary<string, bool>();

            _lte = this._measurementType as ObjectModel.Model.Interfaces.ISubMeasurementLte;
            Int32 Signalsused = _lte.NoOfSignalsUsed;
            // The test counts every entry, visible or hidden. Example: 20 entries of which only 10
            // are visible still take the splitting path.
            if (Columnsattributes.Count > _lteBreakpointSignalsPage)
            {
                IList<ObjectModel.Model.Interfaces.TraceTypes> Measdata = _lte.ResultTypesUsed;

                Int32 counter = Columnsattributes.Count;
                Int32 tempcounter = 0;
                Int32 counterinner = 0;
                String Primary = String.Empty;
                String Category = String.Empty;
                String Zone = String.Empty;

                // The first three keys in enumeration order are taken as the leading columns,
                // whether or not they are visible. They are repeated, marked visible, at the start
                // of every table after the first.
                foreach (KeyValuePair<String, Boolean> kvp in Columnsattributes)
                {
                    if (counterinner == 0)
                    {
                        Primary = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 1)
                    {
                        Category = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 2)
                    {
                        Zone = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                        break;
                    }
                }
                counterinner = 0;
                // counter is the number of visible columns in the first table (3 leading plus
                // data), and tempcounter is the number of data columns in each later table.
                // Signals 9 give 12/9, 8 give 11/8, 7 give 17/14, 6 give 15/12, 5 give 13/10, 4
                // give 15/12, and 3 give 15/12. Any other count leaves counter at the total entry
                // count and tempcounter at 0.
                if (Signalsused == 9 | Signalsused == 8)
                {
                    counter = Signalsused + 3;
                    tempcounter = Signalsused;
                }
                if (Signalsused == 7 | Signalsused == 6)
                {
                    counter = Signalsused * 2 + 3;
                    tempcounter = Signalsused * 2;
                }
                if (Signalsused == 5)
                {
                    counter = Signalsused * 2 + 3;
                    tempcounter = Signalsused * 2;
                }
                if (Signalsused == 4)
                {
                    counter = Signalsused * 3 + 3;
                    tempcounter = Signalsused * 3;
                }
                if(Signalsused == 3)
                {
                    counter = Signalsused * 4 + 3;
                    tempcounter = Signalsused * 4;
                }
                
                // Only visible columns are counted. When counterinner reaches counter, the chunk
                // is written and restarted with the three leading keys plus the column being
                // processed, which counts as 1. Example with 9 signals and 27 visible columns:
                // tables of 12, then 3+9, then 3+6.
                foreach (KeyValuePair<String, Boolean> kvp in Columnsattributes)
                {
                    if (kvp.Value)
                    {
                        if (counterinner == counter)
                        {
                            // DatatableLteContent counts the true flags of the chunk it receives,
                            // so the leading keys added as true appear in every later table even
                            // if they were hidden in the full map.
                            DatatableLteContent(rd, Columnsattributesnew, Signalsused);
                            Columnsattributesnew.Clear();
                            Columnsattributesnew.Add(Primary, true);
                            Columnsattributesnew.Add(Category, true);
                            Columnsattributesnew.Add(Zone, true);
                            Columnsattributesnew.Add(kvp.Key, kvp.Value);

                            counterinner = 0;
                            // From the second table on, the limit is tempcounter data columns. The
                            // three leading keys are added outside counterinner, which is why
                            // counter includes them only for the first table.
                            counter = tempcounter;
                        }
                        else
                        {
                            Columnsattributesnew.Add(kvp.Key, kvp.Value);
                        }
                        counterinner = counterinner + 1;
                    }
                }
                // Writes the remaining chunk. After a split it always holds at least the column
                // that triggered the previous write. With an unlisted signal count no split
                // occurs, and it holds every visible column.
                DatatableLteContent(rd, Columnsattributesnew, Signalsused);
            }
            else
            {
              // With 16 or fewer entries the attribute map is passed unchanged, and one table
              // holds all visible columns.
              DatatableLteContent(rd, Columnsattributes, Signalsused);      
            }
        }

        /// <summary>
        /// Datatable-View of LTE-TDD for the report if the datatable contains more than 16 columns, it's split into several tables
        /// </summary>
        private void DatatableLteTDD(Gios.Word.WordDocument rd)
        {
            Dictionary<String, bool> columnsattributes = this._generictabledata.ColumnsAttributes;
            Dictionary<String, bool> columnsattributesnew = new Dictionary<string, bool>();
            // Follows the same algorithm and signal-count table as DatatableLte, driven by the
            // LTE-TDD sub-measurement's NoOfSignalsUsed.
            _lteTDD = this._measurementType as ObjectModel.Model.Interfaces.ISubMeasurementLteTDD;
            int signalsused = _lteTDD.NoOfSignalsUsed;
            // The split test again counts every attribute entry, hidden ones included, against the
            // threshold of 16.
            if (columnsattributes.Count > _lteBreakpointSignalsPage)
            {
                IList<ObjectModel.Model.Interfaces.TraceTypes> measdata = _lteTDD.ResultTypesUsed;

                Int32 counter = columnsattributes.Count;
                Int32 tempcounter = 0;
                Int32 counterinner = 0;
                String Primary = String.Empty;
                String Category = String.Empty;
                String Zone = String.Empty;

                foreach (KeyValuePair<String, Boolean> kvp in columnsattributes)
                {
                    if (counterinner == 0)
                    {
                        Primary = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 1)
                    {
                        Category = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 2)
                    {
                        Zone = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                        break;
                    }
                }
                counterinner = 0;
                // Signal counts outside 3 to 9 leave counter at the full entry count. The
                // visible-column counter is checked before it is incremented, so it can never
                // reach that count, and all visible columns end up in one table.
                if (signalsused == 9 | signalsused == 8)
                {
                    counter = signalsused + 3;
                    tempcounter = signalsused;
                }
                if (signalsused == 7 | signalsused == 6)
                {
                    counter = signalsused * 2 + 3;
                    tempcounter = signalsused * 2;
                }
                if (signalsused == 5)
                {
                    counter = signalsused * 2 + 3;
                    tempcounter = signalsused * 2;
                }
                if (signalsused == 4)
                {
                    counter = signalsused * 3 + 3;
                    tempcounter = signalsused * 3;
                }
                if (signalsused == 3)
                {
                    counter = signalsused * 4 + 3;
                    tempcounter = signalsused * 4;
                }

                // Chunking loop: a chunk is written when counterinner equals counter, then
                // restarted with the three leading keys and the current column. The first table
                // holds counter columns, each later one 3 plus tempcounter.
                foreach (KeyValuePair<String, Boolean> kvp in columnsattributes)
                {
                    if (kvp.Value)
                    {
                        if (counterinner == counter)
                        {
                            DatatableLteContent(rd, columnsattributesnew, signalsused);
                            columnsattributesnew.Clear();
                            columnsattributesnew.Add(Primary, true);
                            columnsattributesnew.Add(Category, true);
                            columnsattributesnew.Add(Zone, true);
                            columnsattributesnew.Add(kvp.Key, kvp.Value);

                            counterinner = 0;
                            counter = tempcounter;
                        }
                        else
                        {
                            columnsattributesnew.Add(kvp.Key, kvp.Value);
                        }
                        counterinner = counterinner + 1;
                    }
                }
                // Writes the last chunk, or every visible column when no split happened.
                DatatableLteContent(rd, columnsattributesnew, signalsused);
            }
            else
            {
                DatatableLteContent(rd, columnsattributes, signalsused);
            }
        }

        /// <summary>
        /// Datatable-View of N5G for the report if the datatable contains more than 16 columns, it's split into several tables
        /// </summary>
        private void DatatableN5G(Gios.Word.WordDocument rd)
        {
            Dictionary<String, bool> columnsattributes = this._generictabledata.ColumnsAttributes;
            Dictionary<String, bool> columnsattributesnew = new Dictionary<string, bool>();
            // Unlike the two LTE builders, this one also accepts 10 signals (13 columns in the
            // first table, 3+10 in each later one) and uses an else-if chain whose final branch
            // explicitly keeps a single table.
            _N5G = this._measurementType as ObjectModel.Model.Interfaces.ISubMeasurementN5G;
            int signalsused = _N5G.NoOfSignalsUsed;
            if (columnsattributes.Count > _lteBreakpointSignalsPage)
            {
                IList<ObjectModel.Model.Interfaces.TraceTypes> measdata = _N5G.ResultTypesUsed;

                // This starting value is replaced by every branch below, including the fallback to
                // the full column count.
                Int32 counter = signalsused + 3 + 1;
                Int32 tempcounter = 0;
                Int32 counterinner = 0;
                String Primary = String.Empty;
                String Category = String.Empty;
                String Zone = String.Empty;

                foreach (KeyValuePair<String, Boolean> kvp in columnsattributes)
                {
                    if (counterinner == 0)
                    {
                        Primary = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 1)
                    {
                        Category = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                    }
                    else if (counterinner == 2)
                    {
                        Zone = kvp.Key.ToString();
                        counterinner = counterinner + 1;
                        break;
                    }
                }
                counterinner = 0;
                // Same sizes as the LTE table for 3 to 9 signals: 9 gives 12/9, 7 gives 17/14, 5
                // gives 13/10, 4 gives 15/12 and 3 gives 15/12. A count of 10 gives 13 columns
                // first and 10 data columns per later table.
                if (signalsused == 10 || signalsused == 9 || signalsused == 8)
                {
                    counter = signalsused + 3;
                    tempcounter = signalsused;
                }
                else if (signalsused == 7 || signalsused == 6)
                {
                    counter = signalsused * 2 + 3;
                    tempcounter = signalsused * 2;
                }
                else if (signalsused == 5)
                {
                    counter = signalsused * 2 + 3;
                    tempcounter = signalsused * 2;
                }
                else if (signalsused == 4)
                {
                    counter = signalsused * 3 + 3;
                    tempcounter = signalsused * 3;
                }
                else if (signalsused == 3)
                {
                    counter = signalsused * 4 + 3;
                    tempcounter = signalsused * 4;
                }
                else
                {
                    // tempcounter stays 0 in this branch, but no second table is ever started,
                    // because counterinner cannot reach the full entry count before the loop ends.
                    counter = columnsattributes.Count;
                }

                // Same chunking as in DatatableLte: only visible columns count, and every later
                // table starts with the three leading keys forced visible.
                foreach (KeyValuePair<String, Boolean> kvp in columnsattributes)
                {
                    if (kvp.Value)
                    {
                        if (counterinner == counter)
                        {
                            DatatableLteContent(rd, columnsattributesnew, signalsused);
                            columnsattributesnew.Clear();
                            columnsattributesnew.Add(Primary, true);
                            columnsattributesnew.Add(Category, true);
                            columnsattributesnew.Add(Zone, true);
                            columnsattributesnew.Add(kvp.Key, kvp.Value);

                            counterinner = 0;
                            counter = tempcounter;
                        }
                        else
                        {
                            columnsattributesnew.Add(kvp.Key, kvp.Value);
                        }
                        counterinner = counterinner + 1;
                    }
                }
                DatatableLteContent(rd, columnsattributesnew, signalsused);
            }
            else
            {
                DatatableLteContent(rd, columnsattributes, signalsused);
            }
        }

        /// <summary>
        /// Datatable-View for the report with LTE-Information
        /// </summary>
        private void DatatableLteContent(Gios.Word.WordDocument rd, Dictionary<String, Boolean> clattr, int signals)
        {
            // Longest identifier length seen so far in this call. It is used to widen the
            // identifier column when a longer identifier appears.
            Int32 tempchar = 0;
            Dictionary<String, String> clhead = this._generictabledata.ColumnsHeaders;
            rd.WriteLine();
            int numberofcols = 0;
            int inneri = 0;
            // The number of columns equals the number of true flags in the map passed in, which
            // may be a split chunk rather than the full attribute set.
            foreach (bool booltrans in clattr.Values)
            {
                if (booltrans)
                {
                    numberofcols = numberofcols + 1;
                }
            }
            // One header row plus one row per display row. Every chunk repeats all rows, so
            // splitting divides the columns across tables but never the rows.
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 8), Color.Black, this._generictabledata.DisplayTable.Count + 1, numberofcols, 0);
            // The table defaults to middle-right alignment. Header cells and the index, identifier
            // and antenna columns override it with left alignment.
            gioswordtable.SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
            gioswordtable.Rows[0].SetBorders(Color.Black, 4, false, true, false, false);
            int inner = 0;
            foreach (KeyValuePair<String, Boolean> kvp in clattr)
            {
                if (kvp.Value)
                {
                    // Environment.NewLine in each header is replaced by "\n", and the result is
                    // written back into the headers dictionary itself. Later chunks read the
                    // already rewritten text, and a visible key without a header entry throws
                    // KeyNotFoundException.
                    clhead[kvp.Key.ToString()] = clhead[kvp.Key.ToString()].Replace(Environment.NewLine, "\n");
                    gioswordtable.Rows[0][inner].Write(clhead[kvp.Key.ToString()]);
                    gioswordtable.Rows[0][inner].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                    inner = inner + 1;
                }
            }
            for (int i = 0; i < this._generictabledata.DisplayTable.Count; i++)
            {
                inneri = 0;
                foreach (KeyValuePair<String, Boolean> kvp in clattr)
                {
                    if (kvp.Value)
                    {
                        // Each visible column is set to width 8 on every row before its case runs.
                        // The index, identifier and antenna cases then apply their own widths.
                        gioswordtable.Columns[inneri].SetWidth(8);
                        switch (kvp.Key.ToString())
                        {
                            // The index column is narrowed to 4 and aligned left.
                            case "Index": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Index.ToString()); gioswordtable.Columns[inneri].SetWidth(4); gioswordtable.Columns[inneri].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft); break; }
                            case "Identifier":
                                {
                                    gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Identifier);
                                    // The identifier column is widened through detectwidth only
                                    // when the current identifier is longer than any before it.
                                    // Example: lengths 9 then 12 set widths 8 and then 9. While
                                    // every identifier so far is empty, tempchar stays 0 and the
                                    // width is set to 4.
                                    if (this._generictabledata.DisplayTable[i].Identifier.Length > tempchar)
                                    {
                                        gioswordtable.Columns[inneri].SetWidth(detectwidth(this._generictabledata.DisplayTable[i].Identifier.Length));
                                        tempchar = this._generictabledata.DisplayTable[i].Identifier.Length;
                                    }
                                    else if (tempchar == 0) { gioswordtable.Columns[inneri].SetWidth(4); }
                                    gioswordtable.Columns[inneri].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                                    break;
                                }
                            // The antenna-count column gets a fixed width of 6 and left alignment.
                            case "NoOfAntFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].NoOfAntFormatted.ToString()); gioswordtable.Columns[inneri].SetWidth(6); gioswordtable.Columns[inneri].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft); break; }
                            // Each remaining case copies one preformatted string property named by
                            // its key. A visible key with no case leaves its cell empty but still
                            // takes up a column position.
                            case "PssActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssActFormatted); break; }
                            case "SssActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssActFormatted); break; }
                            case "RsAvgActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgActFormatted); break; }
                            case "RsSumActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumActFormatted); break; }
                            case "RsMaxActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxActFormatted); break; }
                            case "Rs0ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0ActFormatted); break; }
                            case "Rs1ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1ActFormatted); break; }
                            case "Rs2ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2ActFormatted); break; }
                            case "Rs3ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3ActFormatted); break; }
                            case "PssMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssMaxFormatted); break; }
                            case "SssMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxFormatted); break; }
                            case "RsAvgMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgMaxFormatted); break; }
                            case "RsSumMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumMaxFormatted); break; }
                            case "RsMaxMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxMaxFormatted); break; }
                            case "Rs0MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0MaxFormatted); break; }
                            case "Rs1MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1MaxFormatted); break; }
                            case "Rs2MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2MaxFormatted); break; }
                            case "Rs3MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3MaxFormatted); break; }
                            case "PssMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssMxAFormatted); break; }
                            case "SssMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMxAFormatted); break; }
                            case "RsAvgMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgMxAFormatted); break; }
                            case "RsSumMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumMxAFormatted); break; }
                            case "RsMaxMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxMxAFormatted); break; }
                            case "Rs0MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0MxAFormatted); break; }
                            case "Rs1MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1MxAFormatted); break; }
                            case "Rs2MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2MxAFormatted); break; }
                            case "Rs3MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3MxAFormatted); break; }
                            case "PssAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssAvgFormatted); break; }
                            case "SssAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssAvgFormatted); break; }
                            case "RsAvgAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgAvgFormatted); break; }
                            case "RsSumAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumAvgFormatted); break; }
                            case "RsMaxAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxAvgFormatted); break; }
                            case "Rs0AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0AvgFormatted); break; }
                            case "Rs1AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1AvgFormatted); break; }
                            case "Rs2AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2AvgFormatted); break; }
                            case "Rs3AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3AvgFormatted); break; }
                            case "PssMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssMnAFormatted); break; }
                            case "SssMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMnAFormatted); break; }
                            case "RsAvgMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgMnAFormatted); break; }
                            case "RsSumMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumMnAFormatted); break; }
                            case "RsMaxMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxMnAFormatted); break; }
                            case "Rs0MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0MnAFormatted); break; }
                            case "Rs1MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1MnAFormatted); break; }
                            case "Rs2MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2MnAFormatted); break; }
                            case "Rs3MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3MnAFormatted); break; }
                            case "PssMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssMinFormatted); break; }
                            case "SssMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMinFormatted); break; }
                            case "RsAvgMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgMinFormatted); break; }
                            case "RsSumMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumMinFormatted); break; }
                            case "RsMaxMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxMinFormatted); break; }
                            case "Rs0MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0MinFormatted); break; }
                            case "Rs1MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1MinFormatted); break; }
                            case "Rs2MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2MinFormatted); break; }
                            case "Rs3MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3MinFormatted); break; }
                            case "PssStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].PssStdFormatted); break; }
                            case "SssStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssStdFormatted); break; }
                            case "RsAvgStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsAvgStdFormatted); break; }
                            case "RsSumStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsSumStdFormatted); break; }
                            case "RsMaxStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].RsMaxStdFormatted); break; }
                            case "Rs0StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs0StdFormatted); break; }
                            case "Rs1StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs1StdFormatted); break; }
                            case "Rs2StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs2StdFormatted); break; }
                            case "Rs3StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Rs3StdFormatted); break; }
                            case "SssMaxActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxActFormatted); break; }
                            case "SssMaxAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxAvgFormatted); break; }
                            case "SssMaxMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxMaxFormatted); break; }
                            case "SssMaxMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxMinFormatted); break; }
                            case "SssMaxMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxMnAFormatted); break; }
                            case "SssMaxMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxMxAFormatted); break; }
                            case "SssMaxStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssMaxStdFormatted); break; }
                            case "SssSumActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumActFormatted); break; }
                            case "SssSumAvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumAvgFormatted); break; }
                            case "SssSumMaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumMaxFormatted); break; }
                            case "SssSumMinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumMinFormatted); break; }
                            case "SssSumMnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumMnAFormatted); break; }
                            case "SssSumMxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumMxAFormatted); break; }
                            case "SssSumStdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].SssSumStdFormatted); break; }
                            case "Sss0ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0ActFormatted); break; }
                            case "Sss0AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0AvgFormatted); break; }
                            case "Sss0MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0MaxFormatted); break; }

                            case "Sss0MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0MinFormatted); break; }
                            case "Sss0MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0MnAFormatted); break; }
                            case "Sss0MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0MxAFormatted); break; }
                            case "Sss0StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss0StdFormatted); break; }
                            case "Sss1ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1ActFormatted); break; }
                            case "Sss1AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1AvgFormatted); break; }
                            case "Sss1MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1MaxFormatted); break; }
                            case "Sss1MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1MinFormatted); break; }
                            case "Sss1MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1MnAFormatted); break; }
                            case "Sss1MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1MxAFormatted); break; }
                            case "Sss1StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss1StdFormatted); break; }
                            case "Sss2ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2ActFormatted); break; }
                            case "Sss2AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2AvgFormatted); break; }
                            case "Sss2MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2MaxFormatted); break; }
                            case "Sss2MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2MinFormatted); break; }
                            case "Sss2MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2MnAFormatted); break; }
                            case "Sss2MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2MxAFormatted); break; }
                            case "Sss2StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss2StdFormatted); break; }
                            case "Sss3ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3ActFormatted); break; }
                            case "Sss3AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3AvgFormatted); break; }
                            case "Sss3MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3MaxFormatted); break; }
                            case "Sss3MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3MinFormatted); break; }
                            case "Sss3MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3MnAFormatted); break; }
                            case "Sss3MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3MxAFormatted); break; }
                            case "Sss3StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss3StdFormatted); break; }
                            case "Sss4ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4ActFormatted); break; }
                            case "Sss4AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4AvgFormatted); break; }
                            case "Sss4MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4MaxFormatted); break; }
                            case "Sss4MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4MinFormatted); break; }
                            case "Sss4MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4MnAFormatted); break; }
                            case "Sss4MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4MxAFormatted); break; }
                            case "Sss4StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss4StdFormatted); break; }
                            case "Sss5ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5ActFormatted); break; }
                            case "Sss5AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5AvgFormatted); break; }
                            case "Sss5MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5MaxFormatted); break; }
                            case "Sss5MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5MinFormatted); break; }
                            case "Sss5MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5MnAFormatted); break; }
                            case "Sss5MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5MxAFormatted); break; }
                            case "Sss5StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss5StdFormatted); break; }
                            case "Sss6ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6ActFormatted); break; }
                            case "Sss6AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6AvgFormatted); break; }
                            case "Sss6MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6MaxFormatted); break; }
                            case "Sss6MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6MinFormatted); break; }
                            case "Sss6MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6MnAFormatted); break; }
                            case "Sss6MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6MxAFormatted); break; }
                            case "Sss6StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss6StdFormatted); break; }
                            case "Sss7ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7ActFormatted); break; }
                            case "Sss7AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7AvgFormatted); break; }
                            case "Sss7MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7MaxFormatted); break; }
                            case "Sss7MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7MinFormatted); break; }
                            case "Sss7MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7MnAFormatted); break; }
                            case "Sss7MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7MxAFormatted); break; }
                            case "Sss7StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(this._generictabledata.DisplayTable[i].Sss7StdFormatted); break; }
                        }
                        // inneri advances for every visible column, matched or not, which keeps
                        // data cells aligned under the header cells written with the same
                        // ordering.
                        inneri += 1;

                    }
                }
            }
            // The widths are summed after all rows are written, and the table is saved at summe ×
            // 130. Example: widths 4, 9, 6 and twelve columns of 8 sum to 115, which gives 14950.
            this.breite = gioswordtable.Columns;
            summe = 0;
            for (int i1 = 0; i1 < gioswordtable.columns; i1++)
            {
                summe += breite[i1].Width;
            }
            gioswordtable.SaveToDocument((summe * 130), 0);
        }

        /// <summary>
        /// Datatable-View for the report
        /// </summary>
        private void Datatable(Gios.Word.WordDocument rd)
        {
            // One longest-length tracker per value column, all starting at 0. Each one widens its
            // column only when a longer value appears, so the final width follows the longest
            // value seen.
            int numberfmin = 0;
            int numberfmax = 0;
            int numberrbw = 0;
            int numberact = 0;
            int numbermax = 0;
            int numbermxa = 0;
            int numberavg = 0;
            int numbermna = 0;
            int numbermin = 0;
            int numberstd = 0;
            int numberrel = 0;
            int numberatt = 0;
            int inneri = 0;
          
            rd.WriteLine();
            // Unlike the LTE path, this builder takes the full attribute map and always writes a
            // single table.
            IList<Database.Views.RegistersView.GenericTable.Interfaces.IDisplayTableRow> _displayTable = this._generictabledata.DisplayTable;
            Dictionary<String, Boolean> clattr = this._generictabledata.ColumnsAttributes;
            Dictionary<String, String> clhead = this._generictabledata.ColumnsHeaders;

            int numberofcols = 0;
            foreach (bool booltrans in clattr.Values)
            {
                if (booltrans)
                {
                    numberofcols = numberofcols + 1;
                }
            }
            // One header row plus one row per display row. The column count equals the number of
            // visible attributes.
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 8), Color.Black, _displayTable.Count + 1, numberofcols, 0);
            gioswordtable.SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
            gioswordtable.Rows[0].SetBorders(Color.Black, 4, false, true, false, false);
            int inner = 0;
            foreach (KeyValuePair<String, Boolean> kvp in clattr)
            {
                if (kvp.Value)
                {
                    // Headers are written as stored, without the newline rewrite that
                    // DatatableLteContent applies.
                    gioswordtable.Rows[0][inner].Write(clhead[kvp.Key.ToString()]);
                    inner = inner + 1;
                }
            }
            for (int i = 0; i < _displayTable.Count; i++)
            {
                inneri = 0;
                foreach (KeyValuePair<String, Boolean> kvp in clattr)
                {
                    if (kvp.Value)
                    {
                        switch (kvp.Key.ToString())
                        {
                            // The index column is set to width 6 and left alignment on every row.
                            case "Index": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].Index.ToString()); gioswordtable.Columns[inneri].SetWidth(6); gioswordtable.Columns[inneri].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft); break; }
                            case "Identifier":
                                {
                                    gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].Identifier);
                                    // Example: identifiers of lengths 9, 12 and 10 set widths 8,
                                    // then 9, and the width then stays at 9. While every
                                    // identifier so far is empty, the width is set to 6.
                                    if (_displayTable[i].Identifier.Length > numberatt)
                                    {
                                        gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].Identifier.Length));
                                        numberatt = _displayTable[i].Identifier.Length;
                                    }
                                    else if (numberatt == 0) { gioswordtable.Columns[inneri].SetWidth(6); }
                                    break;
                                }
                            // Traced case: Fmin values of lengths 9, 12 and 10 give detectwidth(9)
                            // = 8, then detectwidth(12) = 9, and the third value leaves the width
                            // at 9. The other value columns below follow the same pattern with
                            // their own trackers.
                            case "FminFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].FminFormatted); if (_displayTable[i].FminFormatted.Length > numberfmin) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].FminFormatted.Length)); numberfmin = _displayTable[i].FminFormatted.Length; } break; }
                            case "FmaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].FmaxFormatted); if (_displayTable[i].FmaxFormatted.Length > numberfmax) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].FmaxFormatted.Length)); numberfmax = _displayTable[i].FmaxFormatted.Length; } break; }
                            case "RbwFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].RbwFormatted); if (_displayTable[i].RbwFormatted.Length > numberrbw) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].RbwFormatted.Length)); numberrbw = _displayTable[i].RbwFormatted.Length; } break; }
                            case "ActFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].ActFormatted); if (_displayTable[i].ActFormatted.Length > numberact) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].ActFormatted.Length)); numberact = _displayTable[i].ActFormatted.Length; } break; }
                            case "MaxFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].MaxFormatted); if (_displayTable[i].MaxFormatted.Length > numbermax) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].MaxFormatted.Length)); numbermax = _displayTable[i].MaxFormatted.Length; } break; }
                            case "MxAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].MxAFormatted); if (_displayTable[i].MxAFormatted.Length > numbermxa) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].MxAFormatted.Length)); numbermxa = _displayTable[i].MxAFormatted.Length; } break; }
                            case "AvgFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].AvgFormatted); if (_displayTable[i].AvgFormatted.Length > numberavg) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].AvgFormatted.Length)); numberavg = _displayTable[i].AvgFormatted.Length; } break; }
                            case "MnAFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].MnAFormatted); if (_displayTable[i].MnAFormatted.Length > numbermna) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].MnAFormatted.Length)); numbermna = _displayTable[i].MnAFormatted.Length; } break; }
                            case "MinFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].MinFormatted); if (_displayTable[i].MinFormatted.Length > numbermin) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].MinFormatted.Length)); numbermin = _displayTable[i].MinFormatted.Length; } break; }
                            case "StdFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].StdFormatted); if (_displayTable[i].StdFormatted.Length > numberstd) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].StdFormatted.Length)); numberstd = _displayTable[i].StdFormatted.Length; } break; }
                            case "RelFormatted": { gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].RelFormatted); if (_displayTable[i].RelFormatted.Length > numberrel) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].RelFormatted.Length)); numberrel = _displayTable[i].RelFormatted.Length; } break; }
                            case "SpAFormatted":
                                {
                                    gioswordtable.Rows[i + 1][inneri].Write(_displayTable[i].SpAFormatted);
                                    if (_displayTable[i].SpAFormatted.Length > numberrbw) { gioswordtable.Columns[inneri].SetWidth(detectwidth(_displayTable[i].SpAFormatted.Length)); numberrbw = _displayTable[i].SpAFormatted.Length; }
                                    break;
                                }

                        }

                        // Advances for every visible column, including keys that match no case, so
                        // cells stay aligned with the header row.
                        inneri = inneri + 1;
                    }
                }
            }
            // The widths are summed after all rows are written. Example: seven columns of widths
            // 6, 8, 9, 9, 9, 9, 7 sum to 57, which gives a saved width of 7410.
            this.breite = gioswordtable.Columns;
            summe = 0;
            for (int i = 0; i < gioswordtable.columns; i++)
            {
                summe += breite[i].Width;
            }
            gioswordtable.SaveToDocument((summe * 130), 0);
        }

        /// <summary>
        /// If the part peak trace is present, the peak table details will be adding the deep of the documentation
        /// </summary>
        private void datatableddescription(Gios.Word.WordDocument rd)
        {
            // Peak settings are listed below the table only when the peak table is
            // threshold-based. Otherwise nothing is added.
            Database.Views.DatabaseEvaluationViews.Interfaces.IPeakTableData peakTableData = new Database.Views.DatabaseEvaluationViews.EvaluationAccess.PeakTableData(_objectModelService);
            if (peakTableData.IsOnThreshold)
            {
                // Each line is the localized label, a colon with no following space, and the
                // value.
                rd.WriteLine(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_PeakTableMaxNumberOfPeaks") + ":" + peakTableData.MaxNumberOfPeaks);
                rd.WriteLine(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_PeakTableTraceType") + ":" + peakTableData.TraceType);
                rd.WriteLine(ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_PeakTablePreakThreshold") + ":" + peakTableData.PreakThresholdAsString);
            }
        }

        /// <summary>
        /// The bottom measurement parameters of the graphic or table
        /// </summary>
        private void MeasurementParameterFoot(Gios.Word.WordDocument rd)
        {
            // Two blank lines separate the footer from the chart image or extrapolation text above
            // it.
            rd.WriteLine();
            rd.WriteLine();
            Database.Views.RegistersView.Interfaces.IParameterFooterData parameterFooterData = new Database.Views.RegistersView.DataAccess.ParameterFooterData(_objectModelService);
            Int32 numberofrows = parameterFooterData.NumberOfRows;
            Gios.Word.WordTable gioswordtable = null;

            // A value of exactly 2 gives two rows. Any other NumberOfRows gives three, but the
            // third row is filled only when the value is exactly 3.
            if (numberofrows == 2)
            {
                gioswordtable = rd.NewTable(new Font("Arial", 8), Color.Black, 2, 11, 0);
            }
            else
            {
                gioswordtable = rd.NewTable(new Font("Arial", 8), Color.Black, 3, 11, 0);
            }
            // The footer has no borders. It is an 11-column grid of four label/value pairs at
            // columns 0/1, 3/4, 6/7 and 9/10.
            gioswordtable.SetBorders(Color.Black, 4, false, false, false, false);
            // Columns 2, 5 and 8 are narrow spacers of width 2 between the pairs.
            gioswordtable.Columns[2].SetWidth(2);
            gioswordtable.Columns[5].SetWidth(2);
            gioswordtable.Columns[8].SetWidth(2);
            // The whole table defaults to right alignment. The label columns 0, 3, 6 and 9 are set
            // to left.
            gioswordtable.SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
            gioswordtable.Columns[0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Columns[3].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Columns[6].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Columns[9].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);


            gioswordtable.Rows[0][0].Write(parameterFooterData.Parameter11Text);
            gioswordtable.Rows[0][1].Write(parameterFooterData.Parameter11);
            gioswordtable.Rows[1][0].Write(parameterFooterData.Parameter12Text);
            gioswordtable.Rows[1][1].Write(parameterFooterData.Parameter12);
            if (numberofrows == 3)
            {
                gioswordtable.Rows[2][0].Write(parameterFooterData.Parameter13Text);
                gioswordtable.Rows[2][1].Write(parameterFooterData.Parameter13);
            }
            // Column 0 is sized from the longer of the first two labels; Parameter13Text is not
            // considered. Example: label lengths 12 and 15 give detectwidth(15) = 11. A tie goes
            // to Parameter11Text.
            if (parameterFooterData.Parameter11Text.Length >= parameterFooterData.Parameter12Text.Length)
            {
                gioswordtable.Columns[0].SetWidth(detectwidth(parameterFooterData.Parameter11Text.Length));
            }
            else
            {
                gioswordtable.Columns[0].SetWidth(detectwidth(parameterFooterData.Parameter12Text.Length));
            }

            gioswordtable.Rows[0][3].Write(parameterFooterData.Parameter21Text);
            gioswordtable.Rows[0][4].Write(parameterFooterData.Parameter21);
            gioswordtable.Rows[1][3].Write(parameterFooterData.Parameter22Text);
            gioswordtable.Rows[1][4].Write(parameterFooterData.Parameter22);
            if (numberofrows == 3)
            {
                gioswordtable.Rows[2][3].Write(parameterFooterData.Parameter23Text);
                gioswordtable.Rows[2][4].Write(parameterFooterData.Parameter23);
            }

            gioswordtable.Rows[0][6].Write(parameterFooterData.Parameter31Text);
            gioswordtable.Rows[0][7].Write(parameterFooterData.Parameter31);
            gioswordtable.Rows[1][6].Write(parameterFooterData.Parameter32Text);
            gioswordtable.Rows[1][7].Write(parameterFooterData.Parameter32);
            if (numberofrows == 3)
            {
                gioswordtable.Rows[2][6].Write(parameterFooterData.Parameter33Text);
                gioswordtable.Rows[2][7].Write(parameterFooterData.Parameter33);
            }

            gioswordtable.Rows[0][9].Write(parameterFooterData.Parameter41Text);
            gioswordtable.Rows[0][10].Write(parameterFooterData.Parameter41);
            gioswordtable.Rows[1][9].Write(parameterFooterData.Parameter42Text);
            gioswordtable.Rows[1][10].Write(parameterFooterData.Parameter42);
            if (numberofrows == 3)
            {
                gioswordtable.Rows[2][9].Write(parameterFooterData.Parameter43Text);
                gioswordtable.Rows[2][10].Write(parameterFooterData.Parameter43);
            }
            // Column 9 is sized from the longest of the three labels in the fourth group, with
            // ties going to the earlier one. Example: lengths 10, 14 and 12 give detectwidth(14) =
            // 10.
            if (parameterFooterData.Parameter41Text.Length >= parameterFooterData.Parameter42Text.Length)
            {
                if (parameterFooterData.Parameter41Text.Length >= parameterFooterData.Parameter43Text.Length)
                {
                    gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter41Text.Length));
                }
                else
                {
                    gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter43Text.Length));
                }
            }
            else if (parameterFooterData.Parameter42Text.Length >= parameterFooterData.Parameter43Text.Length)
            {
                gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter42Text.Length));
            }
            else
            {
                gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter43Text.Length));
            }

            // Column 9 is then set again, from the longest of the three values in that group.
            // Example: value lengths 7, 7 and 9 give detectwidth(9) = 8.
            if (parameterFooterData.Parameter41.Length >= parameterFooterData.Parameter42.Length)
            {
                if (parameterFooterData.Parameter41.Length >= parameterFooterData.Parameter43.Length)
                {
                    gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter41.Length));
                }
                else
                {
                    gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter43.Length));
                }
            }
            else if (parameterFooterData.Parameter42.Length >= parameterFooterData.Parameter43.Length)
            {
                gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter42.Length));
            }
            else
            {
                gioswordtable.Columns[9].SetWidth(detectwidth(parameterFooterData.Parameter43.Length));
            }
            // Saved at the report service's page width, below the chart.
            gioswordtable.SaveToDocument(this._createReportService.reportwidth, 0);
        }

        /// <summary>
        /// The bottom table in graphical and table view with the X and Y distance between the markers
        /// </summary>
        private void marker(Gios.Word.WordDocument rd)
        {
            // The marker data object is also cast to GlobalizedObject so its localized descriptors
            // can build the row labels through DisplayDependentName.
            Database.Views.RegistersView.GenericGraph.Interfaces.IMarkerTextFieldData markertextfielddata = new Database.Views.RegistersView.GenericGraph.DataAccess.MarkerTextFieldData(this._objectModelService);
            System.ComponentModel.PropertyDescriptorCollection propertydescriptorcollection1 = ((SRMUserControls.GlobalizedObject)markertextfielddata).GetProperties();
            Int32 numbers1 = markertextfielddata.NumberOfMarkers;
            Gios.Word.WordTable wordtablemarker = null;
            // With no markers nothing is written, not even a blank line. The chart block then
            // continues with the evaluation table.
            if (numbers1 != 0)
            {
                // A single marker gives a boxed one-row table. Two or more markers give three
                // unboxed rows with a border on the delta row only; with exactly two markers that
                // third row stays empty.
                if (numbers1 == 1)
                {
                    wordtablemarker = rd.NewTable(new Font("Arial", 9), Color.Black, 1, 6, 0);
                    wordtablemarker.SetBorders(Color.Black, 4, true, true, true, true);
                }
                else
                {
                    wordtablemarker = rd.NewTable(new Font("Arial", 9), Color.Black, 3, 6, 0);
                    wordtablemarker.SetBorders(Color.Black, 4, false, false, false, false);
                    wordtablemarker.Rows[2].SetBorders(Color.Black, 4, true, true, false, false);
                    wordtablemarker.SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
                    // Columns 0, 1 and 4 hold labels and are left-aligned. Column 3 is never
                    // written and acts as a gap between the frequency and level groups.
                    wordtablemarker.Columns[0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                    wordtablemarker.Columns[1].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                    wordtablemarker.Columns[4].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                }
                // Marker 1 fills row 0, marker 2 fills row 1, and a count of three adds the delta
                // row 2. Counts above three add no further rows.
                for (int innerconter = 1; innerconter <= numbers1; innerconter++)
                {
                    if (innerconter == 1)
                    {
                        wordtablemarker.Rows[0][0].Write(((SRMUserControls.GlobalizedPropertyDescriptor)propertydescriptorcollection1["NumberOfMarkers"]).DisplayDependentName(markertextfielddata.LineHeader(1)));
                        wordtablemarker.Rows[0][1].Write(markertextfielddata.MarkerXvalueDescriptor);
                        wordtablemarker.Rows[0][2].Write(markertextfielddata.XdisplayValueMarker1);
                        wordtablemarker.Rows[0][4].Write(markertextfielddata.GetLevelHeaderTraceType(1) + ((SRMUserControls.GlobalizedPropertyDescriptor)propertydescriptorcollection1["LevelMarker1"]).DisplayDependentName(markertextfielddata.GetLevelHeaderMarkerType(1)));
                        wordtablemarker.Rows[0][5].Write(markertextfielddata.LevelMarker1AsString);
                    }
                    if (innerconter == 2)
                    {
                        wordtablemarker.Rows[1][0].Write(((SRMUserControls.GlobalizedPropertyDescriptor)propertydescriptorcollection1["NumberOfMarkers"]).DisplayDependentName(markertextfielddata.LineHeader(2)));
                        wordtablemarker.Rows[1][1].Write(markertextfielddata.MarkerXvalueDescriptor);
                        wordtablemarker.Rows[1][2].Write(markertextfielddata.XdisplayValueMarker2);
                        wordtablemarker.Rows[1][4].Write(markertextfielddata.GetLevelHeaderTraceType(2) + ((SRMUserControls.GlobalizedPropertyDescriptor)propertydescriptorcollection1["LevelMarker1"]).DisplayDependentName(markertextfielddata.GetLevelHeaderMarkerType(2)));
                        wordtablemarker.Rows[1][5].Write(markertextfielddata.LevelMarker2AsString);
                    }
                    if (innerconter == 3)
                    {
                        // The delta row label comes from line header 3, and its level label from
                        // the LevelDeltaMarker descriptor.
                        String delta1 = ((SRMUserControls.GlobalizedPropertyDescriptor)propertydescriptorcollection1["NumberOfMarkers"]).DisplayDependentName(markertextfielddata.LineHeader(3));
                        String deltaa = propertydescriptorcollection1["LevelDeltaMarker"].DisplayName;
                        // With a linear display unit, the delta row shows marker 2 as a
                        // percentage of marker 1, and "-" in the labels becomes "/". Example:
                        // levels 2 and 4 give 100*2/4 = "50.0 %". Otherwise it shows the level
                        // difference in dB, e.g. -20.5 minus -30 gives "9.50 dB".
                        if (JalvanorConverter.IsLog(markertextfielddata.DisplayLevelUnit))
                        {
                            wordtablemarker.Rows[2][0].Write(delta1.Replace('-', '/'));
                            wordtablemarker.Rows[2][1].WriteRtf("\\u916? f:");
                            wordtablemarker.Rows[2][1].SetContentAlignment(ContentAlignment.MiddleLeft);
                            wordtablemarker.Rows[2][2].Write(markertextfielddata.XdisplayValueDeltaMarker);
                            wordtablemarker.Rows[2][4].Write(deltaa.Replace('-', '/'));
                            // Example: levels 3 and 4 give 100×4/3, written as "133.3 %". The
                            // division is floating point, so a zero marker-1 level produces an
                            // infinity or NaN text rather than an exception. The decimal separator
                            // follows the current culture.
                            wordtablemarker.Rows[2][5].Write((100.0f * markertextfielddata.LevelMarker2 / markertextfielddata.LevelMarker1).ToString("0.0") + " %");
                        }
                        else
                        {
                            wordtablemarker.Rows[2][0].Write(delta1);
                            wordtablemarker.Rows[2][1].WriteRtf("\\u916? f:");
                            wordtablemarker.Rows[2][1].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                            wordtablemarker.Rows[2][2].Write(markertextfielddata.XdisplayValueDeltaMarker);
                            wordtablemarker.Rows[2][4].Write(deltaa);
                            // The difference is formatted with two decimals, for example levels
                            // −40 and −35.25 give "4.75 dB". The separator follows the current
                            // culture.
                            wordtablemarker.Rows[2][5].Write((markertextfielddata.LevelMarker2 - markertextfielddata.LevelMarker1).ToString("0.00") + " dB");
                        }
                    }
                }
                // Saved at the report service's page width.
                wordtablemarker.SaveToDocument(this._createReportService.reportwidth, 1);
            }
        }

        /// <summary>
        /// Detects the cell-width between the content in the column
        /// </summary>
        private Int32 detectwidth(int lengthvalue)
        {
            // Maps a character count to a column width: 1–4 → 6, 7–8 → 7, 9–10 → 8, 11–13 → 9, 14
            // → 10, 15–16 → 11, 17 → 12, 18 → 14, 19 → 13. Any length not listed, including 0 and
            // anything above 19, returns itself, for example 25 → 25.
            int ichar = lengthvalue;
            switch (ichar)
            {
                case 1: return 6;
                case 2: return 6;
                case 3: return 6;
                case 4: return 6;
                case 7: return 7;
                case 8: return 7;
                case 9: return 8;
                case 10: return 8;
                case 11: return 9;
                case 12: return 9;
                case 13: return 9;
                case 14: return 10;
                case 15: return 11;
                case 16: return 11;
                case 17: return 12;
                case 18: return 14;
                case 19: return 13;
                default: return lengthvalue; 
            }
        }

        /// <summary>
        /// The attachment pictures are adding to the report
        /// </summary>
        private void Attachments(Gios.Word.WordDocument rd)
        {
            // count sets the number of table rows. It is taken from image slots 0 to 3 only.
            int count = 0;
            System.Drawing.Image bitmap;
            String testname = this._createReportService.savertfpath;
            int x = this._objectModelService.Dataset.DatasetHeader.DatasetId.Index;
            IAttachedInfo attachedInfo = this._objectModelService.AttachedInfo;
            for (Int32 i = 0; i < 4; i++)
            {
                // A slot counts only when its Bitmap is non-null. Empty slots add no row.
                if (attachedInfo.Images.Image(i).Bitmap != null)
                {
                    count = count + 1;
                }
            }

            // With no images, nothing is written: no page break, no caption, no table.
            if (count != 0)
            {
                CorrectNewPage(rd);
                Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ReportImages"), 9600);
                rd.WriteLine();
                // One row per counted image in a single column. The Verdana font is then set on
                // the document itself, not on the table.
                Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 12), Color.Black, count, 1, 0);
                rd.SetFont(new Font("Verdana", 10));
                gioswordtable.Rows[0].SetBorders(Color.Black, 4, false, false, false, false);
                gioswordtable.Columns[0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);

                Int32 innercount = 0;
                // The second pass runs up to MaxNumberOfPictures. innercount is the row index and
                // advances only for non-null slots, so images pack into consecutive rows. Example:
                // images in slots 0 and 2 go to rows 0 and 1.
                for (Int32 i = 0; i < attachedInfo.Images.MaxNumberOfPictures; i++)
                {
                    bitmap = attachedInfo.Images.Image(i).Bitmap;

                    if (bitmap != null)
                    {
                        // The TempImages folder under the report save path is created when it is
                        // missing. CreateDirectory also creates any missing parent folders.
                        if (!Directory.Exists(testname + "\\TempImages")) //Pfad überprüfen und evtl. erstellen
                        {
                            Directory.CreateDirectory(testname + "\\TempImages");
                        }
                        // The file name joins the dataset index and the row index. Example:
                        // dataset 12, row 1 gives "attach121.jpg". The image is encoded with
                        // ImageFormat.Png whatever the extension says.
                        bitmap.Save(Path.Combine(testname, "TempImages", "attach" + x + innercount.ToString() + ".jpg"), System.Drawing.Imaging.ImageFormat.Png);
                        // The same path is rebuilt here by concatenation with backslashes, so it
                        // must match the Path.Combine call above or PutImage will look for a
                        // different file.
                        gioswordtable.Rows[innercount][0].PutImage(testname + "\\TempImages\\attach" + x + innercount.ToString() + ".jpg", 160);
                        gioswordtable.Rows[innercount][0].WriteLine();
                        // The legend is written below the image, between blank lines.
                        gioswordtable.Rows[innercount][0].WriteLine(attachedInfo.Images.Image(i).Legend);
                        gioswordtable.Rows[innercount][0].WriteLine();
                        // Only the local reference is cleared. The image object itself stays owned
                        // by attachedInfo.
                        bitmap = null;
                        innercount = innercount + 1;
                    }
                }
                // The table is saved once, after all image rows are filled.
                gioswordtable.SaveToDocument(this._createReportService.reportwidth, 0);

            }
        }

        /// <summary>
        /// The TeeChart-Image will be added to the report
        /// </summary>
        private void Tchartimage(Gios.Word.WordDocument rd)
        {
            // The chart image is read from the path held by the report service. This class never
            // writes that file, so it has to exist before the chart section runs.
            rd.WriteLine();
            rd.PutImage(this._createReportService.tchartimagepath, 95);
        }

        /// <summary>
        /// The evaluation integration information will be added to the report if this set is available 
        /// </summary>
        private void Evaluation_Integration(Gios.Word.WordDocument rd)
        {
            // This blank line is written even when no evaluation result is available.
            rd.WriteLine();
            Database.Views.RegistersView.GenericGraph.Interfaces.IEvaluationResultData evaluationresultdata = new Database.Views.RegistersView.GenericGraph.DataAccess.EvaluationResultData(_objectModelService);
            // The integration trace type for row 1 comes from the evaluation set, while all other
            // cells come from the evaluation result data.
            ObjectModel.ModelAccess.Interfaces.IEvaluationSet EvaluationSet = _objectModelService.EvaluationSet;
            Gios.Word.WordTable gioswordTableintegration = null;
            if (evaluationresultdata.Available)
            {
                // Two rows by five columns, without borders: the title or result type in column 0,
                // two name/value parameter pairs in columns 1 and 2, a spacer in column 3, and the
                // result in column 4.
                gioswordTableintegration = rd.NewTable(new Font("Arial", 9), Color.Black, 2, 5, 0);
                gioswordTableintegration.SetBorders(Color.Black, 4, false, false, false, false);
                // The title cell's font is switched to 12 pt before the title is written and back
                // to 9 pt regular afterwards.
                gioswordTableintegration.Rows[0][0].SetFont(new Font("Arial", 12));
                gioswordTableintegration.Rows[0][0].Write(evaluationresultdata.EvaluationResultTitle.ToString());
                gioswordTableintegration.Rows[0][0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                gioswordTableintegration.Rows[0][0].SetFont(new Font("Arial", 9, FontStyle.Regular));
                gioswordTableintegration.Columns[0].SetWidth(30);
                gioswordTableintegration.Rows[0][1].Write(evaluationresultdata.EvaluationParam1Name.ToString());
                gioswordTableintegration.Rows[0][2].Write(evaluationresultdata.EvaluationParam1.ToString());
                gioswordTableintegration.Rows[1][0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                gioswordTableintegration.Rows[1][0].Write("Result Type: " + EvaluationSet.Integration.TraceType);
                gioswordTableintegration.Rows[1][1].Write(evaluationresultdata.EvaluationParam2Name.ToString());
                gioswordTableintegration.Rows[1][2].Write(evaluationresultdata.EvaluationParam2.ToString());
                // Column 3 is a narrow spacer. Column 4 is merged so the result written into its
                // first row spans both rows, in 16 pt bold, right-aligned.
                gioswordTableintegration.Columns[3].SetWidth(5);
                gioswordTableintegration.Columns[4].MergeCells();
                gioswordTableintegration.Rows[0][4].SetFont(new Font("Arial", 16, FontStyle.Bold));
                gioswordTableintegration.Rows[0][4].SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
                gioswordTableintegration.Rows[0][4].Write(evaluationresultdata.EvaluationResult.ToString());

                gioswordTableintegration.SaveToDocument(this._createReportService.reportwidth, 1);
            }
        }

        /// <summary>
        /// The information of the note will be added to the report
        /// </summary>
        private void Notes(Gios.Word.WordDocument rd)
        {
            // The note data object is built again here, independent of the one CreateRTFBody used
            // for its emptiness test.
            Database.Views.DatabaseInfoView.Interfaces.IDatabaseInfoNoteData data = new Database.Views.DatabaseInfoView.DatabaseInfoNoteData(_objectModelService);
            Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_InfoNote"), 9600);
            rd.WriteLine();
            String infonote = data.NoteText;
            // Splitting on CRLF with RemoveEmptyEntries drops blank lines. Each remaining line
            // becomes its own document line, so paragraph gaps in the note are lost.
            String[] teststrings = infonote.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < teststrings.Length; i++)
            {
                rd.WriteLine(teststrings[i]);
            }
        }

        /// <summary>
        /// All measurements parameters will be added to the report
        /// </summary>
        private void MeasurementParameters(Gios.Word.WordDocument rd)
        {
            // The parameter writer receives the document and the model strings. It writes nothing
            // until Parameter() is called.
            Database.Views.GeneralInfoView.CModelDataAsStringsBase cmodelData = this._objectModelService.ModelDataAsStrings;
            RTFReportMeasurementParameter reportparameter = new RTFReportMeasurementParameter(rd, cmodelData);
            // The caption, a blank line, and the document's font and alignment are all set before
            // Parameter() is called.
            Caption(rd, ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_ReportMeasurementParameters"), 9600);
            rd.WriteLine();
            rd.SetFont(new Font("Arial", 10, FontStyle.Regular));
            rd.SetTextAlign(Gios.Word.WordTextAlign.Left);
            reportparameter.Parameter();
        }

        
        /// <summary>
        /// Detects if the space between the pages are correct and sets a break if needed
        /// </summary>
        private void CorrectNewPage(Gios.Word.WordDocument rd)
        {
            // There are three cases. At the start (starter 0), starter is raised with no break.
            // Right after the value table (table 1), the flag is cleared with no break. Otherwise
            // a new page and a blank line are written. Example: start, value table, note gives no
            // break before the value table and no break before the note.
            if (this.starter == 0)
            {
                this.starter = this.starter + 1;
            }
            else if(this.table == 1)
            {
                this.table = 0;
            }
                
            else
            {
                rd.NewPage();
                rd.WriteLine();
            }
        }

        /// <summary>
        /// The caption of the "Messgeraet"-Table in the report
        /// </summary>
        private void CaptionInstrument(Gios.Word.WordDocument rd)
        {
            // A four-row, two-column title block. It shows the page title plus " Results", the
            // localized measurement type name, and the date and time taken from the model strings.
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldatatostrings = this._objectModelService.ModelDataAsStrings;
            Database.Views.RegistersView.Interfaces.IPageHeaderData pageheaderdata = new Database.Views.RegistersView.DataAccess.PageHeaderData(_objectModelService);
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 4, 2, 0);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Per-cell full borders are set first. The whole-table border call below comes
                    // after them.
                    gioswordtable.Rows[i][j].SetBorders(Color.Black, 4, true, true, true, true);
                    gioswordtable.Rows[i][j].SetTextAlign(Gios.Word.WordTextAlign.Left);
                }
            }

            gioswordtable.SetColumnsWidth(new Int32[2] { 30, 50 });
            gioswordtable.SetBorders(Color.Black, 4, false, true, false, false);
            gioswordtable.Rows[0][0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Rows[0][0].Write(pageheaderdata.Title + " Results");
            gioswordtable.Rows[1][0].Write("Measurement Type");
            gioswordtable.Rows[1][1].Write(Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementTypeName.Name(this._objectModelService.Dataset.DatasetHeader.MeasurementType));
            gioswordtable.Rows[2][0].Write(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DateText"));
            gioswordtable.Rows[2][1].Write(modeldatatostrings.Date);
            gioswordtable.Rows[3][0].Write(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_TimeText"));
            gioswordtable.Rows[3][1].Write(modeldatatostrings.Time);
            gioswordtable.SaveToDocument(9600, 0);
        }


        /// <summary>
        /// One report-view-variant is to screenshot the TeeChart-Image and print it with the caption on top
        /// </summary>
        public Gios.Word.WordDocument Screenshot(Gios.Word.WordDocument rd, IObjectModelService objectModelService, Int32 _counter)
        {
            // Only the object model service and the report service are set here. Because only a
            // header table and the chart image are written, the table data and sub-measurement
            // fields are not needed.
            this._objectModelService = objectModelService;
            this._createReportService = _thisWorkItem.Services.Get<ICreateReportService>();
            
            // A page break comes first when starter is nonzero or when _counter is above 1. On a
            // fresh instance, counters 0 and 1 both skip the break, because this method never
            // changes starter.
            if (starter != 0)
            {
                rd.NewPage();
                rd.WriteLine(" ");
            }
            else if (_counter > 1)
            {
                rd.NewPage();
                rd.WriteLine(" ");
            }
            Database.Views.GeneralInfoView.CModelDataAsStrings modeldatatostrings = this._objectModelService.ModelDataAsStrings;
            Database.Views.RegistersView.Interfaces.IPageHeaderData pageheaderdata = new Database.Views.RegistersView.DataAccess.PageHeaderData(_objectModelService);
            Gios.Word.WordTable gioswordtable = rd.NewTable(new Font("Arial", 9, FontStyle.Bold), Color.Black, 4, 2, 0);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    gioswordtable.Rows[i][j].SetBorders(Color.Black, 4, true, true, true, true);
                    gioswordtable.Rows[i][j].SetTextAlign(Gios.Word.WordTextAlign.Left);
                }
            }

            gioswordtable.SetColumnsWidth(new Int32[2] { 30, 50 });
            gioswordtable.SetBorders(Color.Black, 4, false, true, false, false);
            gioswordtable.Rows[0][0].SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
            gioswordtable.Rows[0][0].Write(pageheaderdata.Title + " Screenshot");
            gioswordtable.Rows[1][0].Write("Measurement Type");
            // The measurement type is shown as the enum's ToString text, not the localized name
            // CaptionInstrument uses. Date and time come from the page header data rather than
            // from the model strings.
            gioswordtable.Rows[1][1].Write(this._objectModelService.Dataset.DatasetHeader.MeasurementType.ToString());
            gioswordtable.Rows[2][0].Write(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_DateText"));
            gioswordtable.Rows[2][1].Write(pageheaderdata.Date);
            gioswordtable.Rows[3][0].Write(Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_TimeText"));
            gioswordtable.Rows[3][1].Write(pageheaderdata.Time);
            gioswordtable.SaveToDocument(9600, 0);
            rd.WriteLine();
            // The chart image is placed below the title block. It is read from the same service
            // path that the chart section uses.
            rd.PutImage(this._createReportService.tchartimagepath, 85);
            return rd;
        }
    }
}
