using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.Database;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Microsoft.Practices.CompositeUI;
using Steema.TeeChart;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// The jobs on datasets stored in a database (D6, D15–D19), from the program's start, on a
    /// database saved through the module from two stand-in devices.
    /// </summary>
    public class StoredDatasetJobsTests : IClassFixture<StoredDatasetJobsTests.StoredDatabase>
    {
        /// <summary>
        /// A database saved as the user saves one (New, Read Device Memory, all checked, Save; the
        /// second device read into the opened database): the stand-in's own measurements (serial
        /// A-0042: a spectrum with two datasets, a level measurement, a screenshot) and those of
        /// its example file (B-1234: a spectrum, a scope measurement, a screenshot).
        /// </summary>
        public sealed class StoredDatabase
        {
            public readonly string File;

            public StoredDatabase()
            {
                File = Path.Combine(TestFolders.Create(), "Stored.srmdb");
                SaveFromDevice(null, true);
                SaveFromDevice(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example", "measurements.txt"), false);
            }

            private void SaveFromDevice(string dataFile, bool isNew)
            {
                using (DeviceStandIn device = new DeviceStandIn(dataFile))
                {
                    device.UseInProgram();
                    SRMUserSettings.Instance.LastUsedComInterfaceIndex = 1;
                    using (ProgramHost host = ProgramHost.Start())
                    {
                        host.Execute("ShowDatabase");
                        WorkItem wi = host.DatabaseWorkItem;
                        Run(host, () =>
                        {
                            if (isNew) MainView(wi).OnNewDatabase(File);
                            else MainView(wi).OnOpenDatabase(File);
                        });
                        Run(host, () => ProgramHost.Click(MainView(wi), "_btnReadFromDeviceToDatabase"));
                        host.Invoke(() => List(wi, "ViewDeviceMemory").CheckAllItems());
                        Run(host, () => ProgramHost.Click(MainView(wi), "_btnSaveToDatabase"));
                    }
                }
            }
        }

        private readonly StoredDatabase _stored;

        public StoredDatasetJobsTests(StoredDatabase stored)
        {
            _stored = stored;
        }

        [Fact]
        public void D6_SelectingARowShowsItsDatasetTheFilterHidesOtherDevicesAndAnUnreadableOneTurnsRed()
        {
            string db = CopyOfStored();
            // The first scope dataset cannot be read any more.
            System.IO.File.WriteAllText(Path.Combine(Path.GetDirectoryName(db), "StoredData", "2_1_1.srmds"), "broken");
            using (ProgramHost host = Open(db))
            {
                // The spectrum of the example file: its graph shows the traces it holds, in dBm.
                Node spectrum = Select(host, "B-1234", 1, 0);
                TChart chart = Shown<TChart>(host);
                Assert.Equal(new[] { -81.2, -80.7, -79.9, -62.4, -48.1, -61.8, -80.2, -81.0, -80.5, -81.3, -80.9 },
                    host.Invoke(() => Values(chart.Series[0]).Select(v => Math.Round(v, 1)).ToArray()));
                Assert.Equal("dBm", host.Invoke(() => Find<ComboBox>(host.Shell, "_comboBoxUnitValue").Text));
                Assert.Equal(Color.Green, host.Invoke(() => spectrum.Style.TextColor));
                Assert.Contains("B-1234", host.Invoke(() => GeneralInfo(host)));

                // The level measurement of the other device: its table.
                Select(host, "A-0042", 2, 0);
                DataGridView table = Shown<DataGridView>(host);
                Assert.Contains("- 35.20 dBµV/m", host.Invoke(() => TableTexts(table)));
                Assert.Contains("A-0042", host.Invoke(() => GeneralInfo(host)));

                Node broken = Select(host, "B-1234", 2, 0);
                Assert.Equal(Color.Red, host.Invoke(() => broken.Style.TextColor));

                // The device filter shows only the rows of the chosen device.
                WorkItem wi = host.DatabaseWorkItem;
                host.Invoke(() =>
                {
                    DevComponents.DotNetBar.ComboBoxItem filter = ProgramHost.Field<DevComponents.DotNetBar.ComboBoxItem>(List(wi, "ViewDatabase"), "comboBoxDeviceFilter");
                    filter.SelectedIndex = filter.Items.IndexOf("B-1234");
                });
                Assert.Equal(new[] { "B-1234" }, host.Invoke(() => List(wi, "ViewDatabase").ItemList.Nodes.Cast<Node>()
                    .Where(n => n.Visible).Select(n => ((IDatabaseIdxRow)n.Tag).DevSerialNumber).Distinct().ToArray()));
            }
        }

        // ----- the program, the database and the rows -----

        private string CopyOfStored()
        {
            string folder = TestFolders.Create();
            string db = Path.Combine(folder, Path.GetFileName(_stored.File));
            System.IO.File.Copy(_stored.File, db);
            string data = Path.Combine(Path.GetDirectoryName(_stored.File), "StoredData");
            Directory.CreateDirectory(Path.Combine(folder, "StoredData"));
            foreach (string file in Directory.GetFiles(data))
                System.IO.File.Copy(file, Path.Combine(folder, "StoredData", Path.GetFileName(file)));
            return db;
        }

        /// <summary>The program started, its Database area shown, the database opened.</summary>
        private static ProgramHost Open(string db)
        {
            ProgramHost host = ProgramHost.Start();
            host.Execute("ShowDatabase");
            WorkItem wi = host.DatabaseWorkItem;
            Run(host, () => MainView(wi).OnOpenDatabase(db));
            return host;
        }

        /// <summary>Selects the row of a dataset in the database list as the user does with the keys.</summary>
        private static Node Select(ProgramHost host, string serial, int index, int subIndex)
        {
            WorkItem wi = host.DatabaseWorkItem;
            Node node = host.Invoke(() =>
            {
                DatabaseListBaseView list = List(wi, "ViewDatabase");
                Node row = Rows(list.ItemList.Nodes).First(n => ((IDatabaseIdxRow)n.Tag).DevSerialNumber == serial &&
                    ((IDatabaseIdxRow)n.Tag).DatasetIdAsDatasetId.Index == index && ((IDatabaseIdxRow)n.Tag).DatasetIdAsDatasetId.SubIndex == subIndex);
                if (row.Parent != null) row.Parent.Expanded = true;
                list.ItemList.Focus();
                list.ItemList.SelectNode(row, eTreeAction.Keyboard);
                return row;
            });
            host.Idle(1000);
            return node;
        }

        private static IEnumerable<Node> Rows(NodeCollection nodes)
        {
            foreach (Node node in nodes)
            {
                yield return node;
                foreach (Node child in Rows(node.Nodes))
                    yield return child;
            }
        }

        // ----- what the views show -----

        /// <summary>The visible control of a type in the data set display.</summary>
        private static T Shown<T>(ProgramHost host) where T : Control
        {
            return host.Invoke(() => All<T>(Find<Control>(host.Shell, "DataSetDisplayWorkspace")).Single(c => IsShown(c)));
        }

        private static bool IsShown(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (!c.Visible) return false;
            return true;
        }

        private static List<double> Values(Steema.TeeChart.Styles.Series series)
        {
            List<double> values = new List<double>();
            try
            {
                while (true) values.Add(series.YValues[values.Count]);
            }
            catch (ArgumentOutOfRangeException)
            {
                return values;
            }
        }

        private static string TableTexts(DataGridView grid)
        {
            return string.Join("|", grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.FormattedValue)));
        }

        private static string GeneralInfo(ProgramHost host)
        {
            AdvTree info = Find<AdvTree>(host.Shell, "_generalInfo");
            return string.Join("|", Rows(info.Nodes).SelectMany(n => n.Cells.Cast<Cell>()).Select(c => c.Text));
        }

        // ----- controls -----

        private static DatabaseMainView MainView(WorkItem wi)
        {
            return wi.SmartParts.FindByType<DatabaseMainView>().Single();
        }

        private static DatabaseListBaseView List(WorkItem wi, string id)
        {
            return (DatabaseListBaseView)wi.SmartParts[id];
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return All<T>(root).FirstOrDefault(c => c.Name == name);
        }

        private static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in All<T>(child))
                    yield return found;
            }
        }

        /// <summary>
        /// Runs a user action on the UI thread; the message boxes it opens are answered with their
        /// first button. Returns their texts.
        /// </summary>
        private static List<string> Run(ProgramHost host, Action action)
        {
            List<string> messages = new List<string>();
            host.Run(action, form =>
            {
                MessageBoxView box = form as MessageBoxView;
                if (box == null) return;
                messages.Add(string.Join(" ", All<Label>(box).Select(l => l.Text)));
                box.Controls.OfType<Button>().First().PerformClick();
            });
            host.Idle();
            return messages;
        }
    }
}
