using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Views.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Database.Views.ReportWizard;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Xunit;
using MainView = Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView.DatabaseMainView;

namespace SRM3006.Tests
{
    /// <summary>
    /// D12: the RTF report of the checked datasets, from the toolbar button through the report
    /// wizard, for datasets read from the stand-in device and saved into a new database.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void D12_ReportOfTwoCheckedDatasetsHoldsTwoSectionsWithTheirParametersAndCharts()
        {
            string folder = TestFolders.Create();
            string database = Path.Combine(folder, "Report.srmdb");
            string report = Path.Combine(folder, "Report.rtf");
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                MainView main = host.Invoke(() => host.DatabaseWorkItem.SmartParts.FindByType<MainView>().Single());
                host.Invoke(() => main.OnNewDatabase(database));
                host.Invoke(() =>
                {
                    ComboBoxItem interfaces = Field<ComboBoxItem>(main, "_cbAvailableComInterfaces");
                    interfaces.SelectedIndex = interfaces.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("LAN");
                });
                Run(host, () => Click(main, "_btnReadFromDeviceToDatabase"), null);

                // The spectrum measurement of the device holds two datasets: save it, open the
                // database again and check it there.
                AdvTree deviceList = host.Invoke(() => host.DatabaseWorkItem.SmartParts.FindByType<DeviceMemoryView>().Single().ItemList);
                ClickCheckBox(host, deviceList, 0);
                Run(host, () => Click(main, "_btnSaveToDatabase"), null);
                host.Invoke(() => main.OnOpenDatabase(database));
                AdvTree databaseList = host.Invoke(() => host.DatabaseWorkItem.SmartParts.FindByType<DatabaseView>().Single().ItemList);
                ClickCheckBox(host, databaseList, 0);

                List<string> messages = Run(host, () => Click(main, "_btnReportToRtfFile"), form =>
                {
                    Field<TextBox>(form, "_textBoxReportHeader").Text = "Test header";
                    Field<TextBox>(form, "_textBoxReportBottom").Text = "Test footer";
                    Field<Label>(form, "_lblSelectedFileName").Text = report;
                    Press(form, LanguagePicker.Instance.GetValueForID("ID_ButtonNext"));
                    Press(form, LanguagePicker.Instance.GetValueForID("ID_ButtonSave"));
                });

                Assert.Equal(new[] { LanguagePicker.Instance.GetValueForID("ID_ReportText") + " " + report }, messages);
                string rtf = File.ReadAllText(report);
                Assert.StartsWith(@"{\rtf1", rtf);
                Assert.Contains("Test header", rtf);
                Assert.Contains("Test footer", rtf);
                // one 800 x 600 chart image per dataset, and each dataset's own storing time
                Assert.Equal(2, Regex.Matches(rtf, @"\\pict\\pngblip\\picw800\\pich600").Count);
                Assert.Contains("09:30:00", rtf);
                Assert.Contains("09:30:30", rtf);
                Assert.Contains("3AX 75M-3G", rtf);
                // the logo and the chart images were written to the report directory and removed
                Assert.Empty(Directory.GetFiles(SRMUserSettings.Instance.SelectedFileReportDirectory, "*.sys"));
                Assert.False(File.Exists(Path.Combine(SRMUserSettings.Instance.SelectedFileReportDirectory, "logo.png")));
            }
        }

        /// <summary>
        /// Runs a user action on the UI thread. The message boxes it opens are answered with OK, and
        /// the wizard goes to aWizard. Returns the texts of the message boxes.
        /// </summary>
        private static List<string> Run(ProgramHost host, Action action, Action<Form> aWizard)
        {
            List<string> messages = new List<string>();
            bool done = false;
            host.Invoke(() => host.Shell.BeginInvoke(new Action(() => { try { action(); } finally { done = true; } })));
            for (DateTime until = DateTime.Now.AddSeconds(60); !done; Thread.Sleep(100))
            {
                Assert.True(DateTime.Now < until, "The action did not end: " + string.Join("|", messages));
                host.Invoke(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form is MessageBoxView)
                        {
                            messages.Add(string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text)));
                            ((Button)form.AcceptButton).PerformClick();
                        }
                        else if (form is ReportWizard && aWizard != null)
                        {
                            aWizard(form);
                        }
                    }
                });
            }
            host.Idle();
            return messages;
        }

        /// <summary>Presses and releases the left mouse button on the check box of a top node.</summary>
        private static void ClickCheckBox(ProgramHost host, AdvTree tree, int index)
        {
            host.Invoke(() =>
            {
                MethodInfo hitTest = typeof(AdvTree).GetMethod("HitTest", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int y = 0; y < tree.ClientSize.Height; y += 2)
                {
                    for (int x = 0; x < tree.ClientSize.Width; x++)
                    {
                        object[] hit = { new System.Drawing.Point(x, y), null, null };
                        if (hitTest.Invoke(tree, hit).ToString() == "CheckBox" && hit[1] == tree.Nodes[index])
                        {
                            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
                            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
                            return;
                        }
                    }
                }
                throw new InvalidOperationException("No check box for node " + index);
            });
            host.Idle();
        }

        private static bool Press(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button button = control as Button;
                if (button != null && button.Text == text && button.Visible && button.Enabled)
                {
                    button.PerformClick();
                    return true;
                }
                if (Press(control, text))
                    return true;
            }
            return false;
        }

        private static void Click(object view, string button)
        {
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<BaseItem>(view, button), null);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
