using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls;
using Jalvanor.SRM3006.Database.Views.ReportWizard;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// D12: the RTF report of the checked datasets, from the toolbar button through the report
    /// wizard, on the measurements of the stand-in device's example file, saved into a new
    /// database as the program does.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void D12_ReportOfTwoCheckedDatasetsHoldsTwoSectionsWithTheirParametersAndCharts()
        {
            string dir = TestFolders.Create();
            string report = Path.Combine(dir, "Report.rtf");
            using (DeviceStandIn device = new DeviceStandIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example", "measurements.txt")))
            using (ProgramHost host = ProgramHost.Start())
            {
                DatabaseFileJobsTests.SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));

                // the spectrum and the scope measurement checked in the database list
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.CheckInPanel(list.ItemList.Nodes[0]); list.CheckInPanel(list.ItemList.Nodes[1]); });
                List<string> messages = host.RunAnswering(() => ProgramHost.Click(host.DatabaseMainView, "_btnReportToRtfFile"), wizard =>
                {
                    if (!(wizard is ReportWizard)) return;
                    ProgramHost.Field<TextBox>(wizard, "_textBoxReportHeader").Text = "Test header";
                    ProgramHost.Field<TextBox>(wizard, "_textBoxReportBottom").Text = "Test footer";
                    ProgramHost.Field<Label>(wizard, "_lblSelectedFileName").Text = report;
                    ProgramHost.Press(wizard, "ID_ButtonNext");
                    ProgramHost.Press(wizard, "ID_ButtonSave");
                });

                Assert.Equal(new[] { LanguagePicker.Instance.GetValueForID("ID_ReportText") + " " + report }, messages);
                string rtf = File.ReadAllText(report);
                Assert.StartsWith(@"{\rtf1", rtf);
                Assert.Contains("Test header", rtf);
                Assert.Contains("Test footer", rtf);
                // one chart image (800 x 600 PNG) with its traces, not the empty chart, and the
                // storing time for each dataset
                string empty = Path.Combine(dir, "empty.png");
                host.Invoke(() => { using (GenericGraphControl chart = new GenericGraphControl(800, 600)) chart.SaveAsPngFile(empty, false); });
                string emptyHex = BitConverter.ToString(File.ReadAllBytes(empty)).Replace("-", "").ToLowerInvariant();
                List<string> charts = Regex.Matches(rtf, @"\\pict\\pngblip\\picw800\\pich600\S*\s*([0-9a-f\s]+)\}").Cast<Match>()
                    .Select(m => Regex.Replace(m.Groups[1].Value, @"\s", "")).ToList();
                Assert.Equal(2, charts.Count);
                Assert.DoesNotContain(emptyHex, charts);
                Assert.Contains("14:02:31", rtf);
                Assert.Contains("14:10:05", rtf);
                Assert.Contains("3AX 75M-3G", rtf);
                // the logo and the chart images, written to the report directory, are removed
                string reportDirectory = SRMUserSettings.Instance.SelectedFileReportDirectory;
                Assert.Empty(Directory.GetFiles(reportDirectory, "*.sys"));
                Assert.False(File.Exists(Path.Combine(reportDirectory, "logo.png")));
            }
        }

        /// <summary>
        /// A 5G measurement of two signals with all seven statistics: its table has 17 columns, more
        /// than a page holds, and a signal count that no split case covers. With it an LTE
        /// measurement; a statistic of each lies at the noise floor.
        /// </summary>
        [Fact]
        public void D12_ReportOfAWide5GTableHoldsTheTable()
        {
            string dir = TestFolders.Create();
            string report = Path.Combine(dir, "Report.rtf");
            string file = Path.Combine(dir, "device.txt");
            List<string> lines = new List<string> { "[device]", "serial = T-5", "[measurement 1]", "storing = MAN", "date = 2024-06-10",
                "time = 14:02:31", "[dataset 1.1]", "mode = N5G", "unit = DBM", "setup = 3500000000,30000,NORMAL,NUMBER,0,4,0,OFF",
                "tracecommon = 5,200,5,2,501,8,YES,502,4,NO" };
            string[] statistics = { "ACT", "AVG", "MAX", "MIN", "MAX_AVG", "MIN_AVG", "STD" };
            for (int i = 0; i < statistics.Length; i++)
                lines.Add("trace = " + statistics[i] + ",NO,-60.5," + (i == 3 ? "LOW" : "OK") + ",2,SSS0,YES,-58.25,1,-6" + i + ".5,SSSMAX,NO,-59.5,1,-7" + i + ".25");
            // an LTE measurement whose MAX trace lies at the noise floor
            lines.AddRange(new[] { "[measurement 2]", "storing = MAN", "date = 2024-06-10", "time = 14:05:00", "[dataset 2.1]", "mode = LTE", "unit = DBM",
                "setup = 2140000000,10000000,NUMBER,0,4,0,OFF,0,OFF,NORMAL,SYNC", "tracecommon = 5,200,5,2,101,2,YES,102,1,NO",
                "trace = ACT,NO,-60.5,OK,2,PSS,YES,-58.25,2,-61.5,-70.25,SSS,NO,-59.5,2,-62,-71.5", "trace = MAX,YES,-55,LOW,2,PSS,YES,-53,2,-56.5,-65,SSS,NO,-54,2,-57,-66" });
            File.WriteAllLines(file, lines);
            using (DeviceStandIn device = new DeviceStandIn(file))
            using (ProgramHost host = ProgramHost.Start())
            {
                DatabaseFileJobsTests.SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.CheckInPanel(list.ItemList.Nodes[0]); list.CheckInPanel(list.ItemList.Nodes[1]); });
                List<string> messages = host.RunAnswering(() => ProgramHost.Click(host.DatabaseMainView, "_btnReportToRtfFile"), wizard =>
                {
                    if (!(wizard is ReportWizard)) return;
                    ProgramHost.Field<Label>(wizard, "_lblSelectedFileName").Text = report;
                    ProgramHost.Press(wizard, "ID_ButtonNext");
                    ProgramHost.Press(wizard, "ID_ButtonSave");
                });

                Assert.Equal(new[] { LanguagePicker.Instance.GetValueForID("ID_ReportText") + " " + report }, messages);
                string rtf = File.ReadAllText(report);
                Assert.Contains("61.50", rtf);
                Assert.Contains("76.25", rtf);
                // levels at the noise floor are marked, in the 5G and in the LTE table
                Assert.Contains("< - 63.50 dBm", rtf);
                Assert.Contains("< - 56.50 dBm", rtf);
            }
        }
    }
}
