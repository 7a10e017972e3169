/*
 * Builds an RTF report through the Gios.Word library. CreateRTFReport picks the page format from
 * the current culture and stores the document and the report service; Createheader, Createfoot,
 * SaveReport, newPage and printScreenshot then depend on that stored state. Body content and
 * screenshots are handed to an RTFReportBodyPart, which receives this object back. The pageformat
 * methods write raw RTF section controls to switch between portrait and landscape. SaveReport
 * writes the file under the service's file name, shows a result dialog, and then removes the logo,
 * tart, screen and TempImages files under the save path.
 */
using Microsoft.Practices.CompositeUI;
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using System.Diagnostics;
using Jalvanor.SRM3006.Database.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.Database.Services.RtfReportGenerator
{
    class RTFReport
        {
        #region private fields

        /// <summary>
        /// Document created by CreateRTFReport. newPage and printScreenshot work on this field,
        /// while the other public methods take the document as a parameter.
        /// </summary>
        Gios.Word.WordDocument rd;
		
		/// <summary>
		/// Set by CreateRTFReport and passed to both places where this class creates an
		/// RTFReportBodyPart.
		/// </summary>
		private WorkItem _thisWorkItem;
		/// <summary>
		/// Supplies the header text, logo path, footer text, save file name and save path. It is
		/// null until CreateRTFReport has run, so header, footer and save calls depend on that call
		/// coming first.
		/// </summary>
		private ICreateReportService _createReportService;
		/// <summary>
		/// Set only through setObjectModelInstance and read only by printScreenshot.
		/// </summary>
		private IObjectModelService _objectModelService;

        /// <summary>
        /// Body builder shared by two methods: Createbody replaces it on every call, and
        /// printScreenshot reuses it or creates one when none exists yet.
        /// </summary>
        private RTFReportBodyPart rtfbody;
		#endregion private fields

        /// <summary>
        /// Must run before the other methods, because it stores the work item and report service
        /// they read. en-US gets Letter paper and every other culture gets A4. Any exception is
        /// shown in an error dialog and null is returned, so callers must check the result.
        /// </summary>
        public Gios.Word.WordDocument CreateRTFReport(WorkItem workItem)
            {

            try
                {
                _thisWorkItem = workItem;
                _createReportService = _thisWorkItem.Services.Get<ICreateReportService>();

                if (System.Globalization.CultureInfo.CurrentCulture.Name.Equals("en-US"))
                    {
                    rd = new Gios.Word.WordDocument(Gios.Word.WordDocumentFormat.Letter_8_5x11);
                    }
                else
                    {
                    rd = new Gios.Word.WordDocument(Gios.Word.WordDocumentFormat.A4);
                    }

                return rd;
                
                }
            catch (Exception ex)
                {
                MessageBoxView a = new MessageBoxView(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                a.ShowDialog();
                return null;
                }
            }

        /// <summary>
        /// Builds the page header as a table of one row and three cells: the logo on the left, the
        /// service's header text centered, and the date with page numbering on the right.
        /// widthheader is passed on to SaveToDocument.
        /// </summary>
        public void Createheader(Gios.Word.WordDocument rd, string text, int widthheader)
            {
            // The date format comes from the user's selected date and time formats rather than the
            // system culture, and the "D" long-date pattern below is applied with it.
            System.IFormatProvider culture = SRMUserSettings.CreateDateTimeFormatProvider(SRMUserSettings.Instance.SelectedDateFormat, SRMUserSettings.Instance.SelectedTimeFormat);
            
            rd.HeaderStart();
            Gios.Word.WordTable t3 = rd.NewTable(new System.Drawing.Font("Arial", (float)12), System.Drawing.Color.Black, 1, 3, 0);
            rd.SetFont(new System.Drawing.Font("Verdana", (float)10, System.Drawing.FontStyle.Bold));
            t3.Columns[2].SetWidth(30);
            t3.Rows[0][0].SetContentAlignment(System.Drawing.ContentAlignment.TopLeft);
            t3.Rows[0][1].SetContentAlignment(System.Drawing.ContentAlignment.TopCenter);
            
            t3.Rows[0][1].SetFont(new System.Drawing.Font("Arial", (float)14, System.Drawing.FontStyle.Bold));
            t3.Rows[0][1].Write(_createReportService.headertext);
            t3.Rows[0][1].WriteLine();
            t3.Rows[0][1].SetFont(new System.Drawing.Font("Arial", (float)12, System.Drawing.FontStyle.Bold));        
            t3.Rows[0][0].PutImage(_createReportService.nardalogopath, 72);
            t3.Rows[0][2].SetTextAlign(Gios.Word.WordTextAlign.Justified);
            t3.Rows[0][2].SetFont(new System.Drawing.Font("Arial", (float)9, System.Drawing.FontStyle.Bold));
            t3.Rows[0][2].WriteTabSpace();
            t3.Rows[0][2].Write(LanguagePicker.Instance.GetValueForID("ID_DateText"));
            t3.Rows[0][2].WriteTabSpace();
            t3.Rows[0][2].Write(DateTime.Now.ToString("D", culture));
            t3.Rows[0][2].WriteLine();
            t3.Rows[0][2].WriteTabSpace();
            t3.Rows[0][2].Write(LanguagePicker.Instance.GetValueForID("ID_ReportPage"));
            t3.Rows[0][2].WriteTabSpace();
            // The current page and the page count are inserted through WriteRtf as raw RTF, unlike
            // the translated labels around them, which go through Write.
            t3.Rows[0][2].WriteRtf(rd.getCurrentPage());
            t3.Rows[0][2].Write(" " + LanguagePicker.Instance.GetValueForID("ID_ReportPageof") + " ");
            t3.Rows[0][2].WriteRtf(rd.getNumOfPages());
            t3.SaveToDocument(widthheader, 0);
            rd.HeaderEnd();
            }

        /// <summary>
        /// Writes the service's bottom text, centered and bold, into the page footer. It reads
        /// _createReportService, so CreateRTFReport must have run first.
        /// </summary>
        public void Createfoot(Gios.Word.WordDocument rd)
            {
            rd.FooterStart();
            rd.SetTextAlign(Gios.Word.WordTextAlign.Center);
            rd.SetFont(new System.Drawing.Font("Verdana", (float)10, System.Drawing.FontStyle.Bold));
            rd.Write(_createReportService.bottomtext);
            rd.FooterEnd();
            }

        /// <summary>
        /// Each call replaces rtfbody with a fresh body part. A _counter of 1 passes 0 to
        /// CreateRTFBody, and any other value passes 1. For example, a call with 1 passes 0, while
        /// calls with 2 or 5 pass 1.
        /// </summary>
        public void Createbody(Gios.Word.WordDocument rd, IObjectModelService objectModelService, int _counter)
            {
            rtfbody = new RTFReportBodyPart(_thisWorkItem, this);
            if (_counter == 1)
                {
                rd = rtfbody.CreateRTFBody(rd, objectModelService, 0);
                }
            else
            rd = rtfbody.CreateRTFBody(rd, objectModelService, 1);
            }
        
        /// <summary>
        /// Returns a bare file name, without the directory, whose three-digit counter is one above
        /// the highest counter among files in path named SRM-3006-Report. If the folder is missing
        /// or holds no such file, the counter is 001.
        /// </summary>
        private string createfilenametosave(string path)
            {
            int count = 0;
            int maxfilename = 0;

            if (Directory.Exists(path))
                {
                // GetFiles returns full paths, so the offsets below skip the path length plus one
                // separator character.
                int thislength = path.Length;
                string[] files = Directory.GetFiles(path);
                foreach (string s in files)
                    {
                    try
                        {
                        // Names shorter than the offsets, or whose counter part is not a number,
                        // throw here and are skipped by the empty catch.
                        if (s.Substring(thislength + 1, 15).Equals("SRM-3006-Report"))
                            {
                            // Offset 27 after the separator is 16 characters of
                            // "SRM-3006-Report_", plus a ten-character date, plus one underscore,
                            // which is where the three counter digits begin.
                            count = Convert.ToInt32(s.Substring(thislength + 1 + 27, 3));
                            // Counters from every date are compared. With existing files numbered
                            // 004 and 012, the new name gets 013 even on a different day.
                            if (count > maxfilename)
                                maxfilename = count;
                            }
                        }
                    catch (Exception){}
                    }
                }
            //Create Filename.
            string pos = string.Format("{0:000}", maxfilename + 1);
            // The year is written without padding, while the month and day always use two digits.
            return "SRM-3006-Report_" + DateTime.Now.Year + "-" + string.Format("{0:MM}", DateTime.Now) + "-" + string.Format("{0:dd}", DateTime.Now) + "_" + pos + ".rtf";
            }

        /// <summary>
        /// Ends the paragraph and opens a new RTF section with its own page width, height and
        /// margins. The width and height values are picked by the same culture test as
        /// CreateRTFReport.
        /// </summary>
        public void pageformat_portrait(Gios.Word.WordDocument rd)
            {
            if (System.Globalization.CultureInfo.CurrentCulture.Name.Equals("en-US"))
                {
                rd.WriteRtf("\\par \\sect\\sectd\\pgwsxn12242\\pghsxn15813\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                }
            else
                {
                rd.WriteRtf("\\par \\sect\\sectd\\pgwsxn11905\\pghsxn16837\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                }
            }

        /// <summary>
        /// Opens a new portrait section first, then marks it landscape with the width and height
        /// values swapped, and finally resets paragraph formatting with font and size controls.
        /// </summary>
        public void pageformat_landscape(Gios.Word.WordDocument rd)
            {
            if (System.Globalization.CultureInfo.CurrentCulture.Name.Equals("en-US"))
                {
                rd.WriteRtf("\\par \\sect\\sectd\\pgwsxn12242\\pghsxn15813\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\lndscpsxn\\pgwsxn15813\\pghsxn12242\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\viewkind4\\uc1\\pard\\f0\\fs20");
                }
            else
                {
                rd.WriteRtf("\\par \\sect\\sectd\\pgwsxn11905\\pghsxn16837\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\lndscpsxn\\pgwsxn16837\\pghsxn11905\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\viewkind4\\uc1\\pard\\f0\\fs20");
                }
            }

        /// <summary>
        /// Writes the same landscape controls as pageformat_landscape but without a section break,
        /// so it changes the current section instead of opening a new one.
        /// </summary>
        public void pageformat_landscape_start(Gios.Word.WordDocument rd)
            {
            if (System.Globalization.CultureInfo.CurrentCulture.Name.Equals("en-US"))
                {
                rd.WriteRtf("\\lndscpsxn\\pgwsxn15813\\pghsxn12242\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\viewkind4\\uc1\\pard\\f0\\fs20");
                }
            else
                {
                rd.WriteRtf("\\lndscpsxn\\pgwsxn16837\\pghsxn11905\\marglsxn1134\\margrsxn1134\\margtsxn1134\\margbsxn1134");
                rd.WriteRtf("\\viewkind4\\uc1\\pard\\f0\\fs20");
                }
            }

        /// <summary>
        /// The finally block deletes temporary files whether or not the save succeeded: logo.png,
        /// tart{i}.sys and screen{i}.sys for i from 1 to _counter, plus the TempImages folder. For
        /// example, a _counter of 3 removes tart1 to tart3 and screen1 to screen3, while 0 removes
        /// none of them.
        /// </summary>
        public void SaveReport(Gios.Word.WordDocument rd, int _counter)
            {            
            
            try
                {
                rd.SaveToFile(_createReportService.savertffilename);
                
                string caption = LanguagePicker.Instance.GetValueForID("ID_ReportTitle");
                string message = LanguagePicker.Instance.GetValueForID("ID_ReportText");

                MessageBoxView b = new MessageBoxView(message + " " + _createReportService.savertffilename, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                b.ShowDialog();
                // Opening the saved file through the shell is best effort, and a failure there
                // never reaches the outer catch or its error dialogs.
                try
                    {
                    FileIOhelpers.OpenWithShell(_createReportService.savertffilename);
                    }
                catch (Exception)
                    { }
                }
            catch (Exception ex)
                {
                // A locked target file gets a translated notice, and any other failure shows its
                // exception message.
                if (FileIOhelpers.isFileLocked(ex))
                    {
                    string caption = LanguagePicker.Instance.GetValueForID("ID_CaptionReportLocked");
                    string message = LanguagePicker.Instance.GetValueForID("ID_ReportLocked");
                    MessageBoxView c = new MessageBoxView(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    c.ShowDialog();
                    }
                else
                    {
                    MessageBox.Show(ex.Message, LanguagePicker.Instance.GetValueForID("ID_ReportErrorSave"));
                    }
                }
            finally
                {
                //delete logo from directory!
                if (File.Exists(_createReportService.savertfpath + "\\logo.png"))
                    {
                    File.Delete(_createReportService.savertfpath + "\\logo.png");
                    }

                for (int i = 1; i <= _counter; i++)
                    {
                    if (File.Exists(_createReportService.savertfpath + "\\tart" + i + ".sys"))
                        {
                        File.Delete(_createReportService.savertfpath + "\\tart" + i + ".sys");
                        }

                    if (File.Exists(_createReportService.savertfpath + "\\screen" + i + ".sys"))
                        {
                        File.Delete(_createReportService.savertfpath + "\\screen" + i + ".sys");
                        }
                    }

                DirectoryInfo d = new DirectoryInfo(_createReportService.savertfpath + "\\TempImages");
                if (d.Exists)
                    {
                    FileInfo[] fis = d.GetFiles();
                    foreach (FileInfo fi in fis)
                        {
                        fi.Delete();
                        }
                    d.Delete(true);
                    }
                }
            
            }

        /// <summary>
        /// Must be called before printScreenshot, which passes this stored service on to the body
        /// part.
        /// </summary>
        public void setObjectModelInstance(IObjectModelService objectModelService)
            {
            _objectModelService = objectModelService;
            }
       
        /// <summary>
        /// Works on the rd field, so CreateRTFReport must have run before this is called.
        /// </summary>
        public void newPage()
            {
            rd.NewPage();
            rd.WriteLine();
            }

        /// <summary>
        /// Reuses the body part created by Createbody when there is one, and the document it
        /// returns replaces the rd field.
        /// </summary>
        public void printScreenshot(int _counter)
            {

            if (rtfbody != null)
                {
                rd = rtfbody.Screenshot(rd, _objectModelService, _counter);
                }
            else
                {
                rtfbody = new RTFReportBodyPart(_thisWorkItem, this);
                rd = rtfbody.Screenshot(rd, _objectModelService, _counter);
                }
            }
        }
    }
