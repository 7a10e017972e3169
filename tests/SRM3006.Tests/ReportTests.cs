using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.ReportWizard;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// D12: the RTF report of the checked datasets, from the toolbar button through the report
    /// wizard, on what the stand-in device holds, saved into a new database as the program does.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void D12_ReportOfTwoCheckedDatasetsHoldsTwoSectionsWithTheirParametersAndCharts()
        {
            string dir = TestFolders.Create();
            string report = Path.Combine(dir, "Report.rtf");
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                DatabaseFileJobsTests.SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));

                // the spectrum measurement (two datasets) checked in the database list
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.ItemList.SelectNode(list.ItemList.Nodes[0], eTreeAction.Mouse); list.SetFocus(true); });
                Assert.Empty(host.RunAnswering(() => ProgramHost.Click(host.DatabaseMainView, "_btnSelect")));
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
                // one chart image (800 x 600 PNG) and the storing time for each dataset
                Assert.Equal(2, Regex.Matches(rtf, @"\\pict\\pngblip\\picw800\\pich600").Count);
                Assert.Contains("09:30:00", rtf);
                Assert.Contains("09:30:30", rtf);
                Assert.Contains("3AX 75M-3G", rtf);
                // the logo and the chart images, written to the report directory, are removed
                string reportDirectory = SRMUserSettings.Instance.SelectedFileReportDirectory;
                Assert.Empty(Directory.GetFiles(reportDirectory, "*.sys"));
                Assert.False(File.Exists(Path.Combine(reportDirectory, "logo.png")));
            }
        }
    }
}
