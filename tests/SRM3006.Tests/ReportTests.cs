using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Database.Views.ReportWizard;
using Jalvanor.SRM3006.Infrastructure.Interface;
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
                device.UseInProgram();
                host.Execute("ShowDatabase");
                DeviceMemoryJobsTests.ChooseLan(host);
                host.Run(() => host.Execute("NewDatabase"), dialog => ProgramHost.AnswerFileDialog(dialog, Path.Combine(dir, "A.srmdb")));
                Assert.Empty(DeviceMemoryJobsTests.ReadDeviceMemory(host));
                host.Invoke(() => List(host, "ViewDeviceMemory").CheckAllItems());
                Assert.Empty(Run(host, "_btnSaveToDatabase", null));

                // the spectrum measurement (two datasets) checked in the database list
                host.Invoke(() => { DatabaseListBaseView list = List(host, "ViewDatabase"); list.ItemList.SelectNode(list.ItemList.Nodes[0], eTreeAction.Mouse); list.SetFocus(true); });
                Assert.Empty(Run(host, "_btnSelect", null));
                List<string> messages = Run(host, "_btnReportToRtfFile", wizard =>
                {
                    ProgramHost.Field<TextBox>(wizard, "_textBoxReportHeader").Text = "Test header";
                    ProgramHost.Field<TextBox>(wizard, "_textBoxReportBottom").Text = "Test footer";
                    ProgramHost.Field<Label>(wizard, "_lblSelectedFileName").Text = report;
                    Press(wizard, "ID_ButtonNext");
                    Press(wizard, "ID_ButtonSave");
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

        private static DatabaseListBaseView List(ProgramHost host, string id)
        {
            return (DatabaseListBaseView)host.DatabaseWorkItem.SmartParts[id];
        }

        /// <summary>
        /// Clicks a toolbar button of the Database area; message boxes are answered with OK, the
        /// report wizard goes to aWizard. Returns the texts of the message boxes.
        /// </summary>
        private static List<string> Run(ProgramHost host, string button, System.Action<Form> aWizard)
        {
            List<string> messages = new List<string>();
            host.Run(() => ProgramHost.Click(host.DatabaseWorkItem.SmartParts.FindByType<DatabaseMainView>().Single(), button), form =>
            {
                if (form is MessageBoxView)
                {
                    messages.Add(form.Controls.OfType<Label>().Single().Text);
                    ((Button)form.AcceptButton).PerformClick();
                }
                else if (form is ReportWizard)
                {
                    aWizard(form);
                }
            });
            host.Idle();
            return messages;
        }

        private static bool Press(Control parent, string textId)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Button && control.Text == LanguagePicker.Instance.GetValueForID(textId) && control.Enabled && control.Visible)
                {
                    ((Button)control).PerformClick();
                    return true;
                }
                if (Press(control, textId))
                    return true;
            }
            return false;
        }
    }
}
