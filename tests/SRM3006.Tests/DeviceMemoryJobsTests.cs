using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// The device-memory jobs (D3, D4, D5, D7, D20) from the program's start against the stand-in
    /// device, reached over the LAN interface chosen in the Database toolbar.
    /// </summary>
    public class DeviceMemoryJobsTests
    {
        [Fact]
        public void D3_InterfaceComboListsTheInterfacesAndTheLanChoiceIsSaved()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                ChooseLan(host);
                Assert.Equal("LAN", host.Invoke(() => Comm(host).CommunicationSelector.SelectedInterface.Name));
            }
            // The next start takes the saved choice over.
            using (ProgramHost host = ProgramHost.Start())
            {
                Assert.Equal("LAN", host.Invoke(() => Comm(host).CommunicationSelector.SelectedInterface.Name));
                Assert.Equal("LAN", host.Invoke(() => InterfaceCombo(host).Text));
            }
        }

        [Fact]
        public void D4_ReadDeviceMemoryListsOneNodePerMeasurementOrScreenshot_WithoutADeviceTheErrorBoxSaysSo()
        {
            using (ProgramHost host = ProgramHost.Start())
            {
                host.Execute("ShowDatabase");
                ChooseLan(host);
                int port = FreePort();
                SRMUserSettings.Instance.RemoteServerPort = port;
                Assert.Contains("127.0.0.1:" + port, Assert.Single(ReadDeviceMemory(host)));
                using (DeviceStandIn device = new DeviceStandIn())
                {
                    device.UseInProgram();
                    Assert.Empty(ReadDeviceMemory(host));
                }
                // Index, sub-count, type, mode, speaker, date, comment.
                Assert.Equal(new[]
                {
                    "1|2|Spectrum|COND_ALL||2024-05-02 09:30:00|Roof, north side",
                    "2|1|Level recorder|MAN|speaker|2024-05-02 10:05:12|Entrance; GSM 900 control channel",
                    "S.3|1|Spectrum|Image||2024-05-02 10:12:40|"
                }, host.Invoke(() => DeviceMemoryList(host).Nodes.Cast<Node>().Select(n => string.Join("|",
                    n.Cells.Cast<Cell>().Select(c => c.Images.Image != null ? "speaker" : c.Text))).ToArray()));
            }
        }

        [Fact]
        public void D5_D20_SelectingANodeReadsAndShowsItsDataset_AVoiceCommentIsPlayed()
        {
            byte[] levelComment;
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                ReadDeviceMemory(host);
                // Sub-measurement 1 of the spectrum: page header and general info (the parameter
                // footer shows the same values).
                Assert.Empty(Select(host, 0, 0));
                Assert.Contains("Device memory1.1", host.Invoke(() => Texts(host.Shell)));
                string info = host.Invoke(() => GeneralInfo(host));
                Assert.Contains("F min|700 MHz", info);
                Assert.Contains("Antenna name|3AX 75M-3G", info);
                // The screenshot shows its image, stored when the screenshot was.
                Assert.Empty(Select(host, 2, -1));
                Assert.Contains("10:12:40", host.Invoke(() => Texts(host.Shell)));
                Assert.Equal(new Size(80, 60), host.Invoke(() => Oms(host).Screenshot.ScreenshotImage.Size));
                Assert.True(host.Invoke(() => ProgramHost.All<ScreenshotView>(host.Shell).Single().Visible));
                // The level measurement has a voice comment: Play is enabled and hands it on.
                Assert.Empty(Select(host, 1, -1));
                levelComment = host.Invoke(() => ((MemoryStream)Oms(host).VoiceComment).ToArray());
                Assert.Equal("RIFF", Encoding.ASCII.GetString(levelComment, 0, 4));
                Play(host, DeviceMemoryView(host), levelComment);
            }

            // Three single measurements, the first two with comments of their own: Play hands on
            // the comment of the selected measurement, whatever was shown before, and of a saved
            // measurement in the Database panel.
            string folder = TestFolders.Create();
            byte[] spectrumComment = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example", "voice1.wav"));
            File.WriteAllBytes(Path.Combine(folder, "1.wav"), spectrumComment);
            File.WriteAllBytes(Path.Combine(folder, "2.wav"), levelComment);
            List<string> lines = new List<string> { "[device]", "serial = T-2" };
            for (int index = 1; index <= 3; index++)
            {
                lines.AddRange(new[]
                {
                    "[measurement " + index + "]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                    index < 3 ? "voice = " + index + ".wav" : "comment = none", "[dataset " + index + ".1]", "unit = DBM",
                    "setup = 900000000,1000000000,1000000,OFF,0,NUMBER,0,5,-20,80", "tracecommon = 12,80,5,1,50000000", "trace = ACT,NO : -81.5 -60.25 -79"
                });
            }
            File.WriteAllLines(Path.Combine(folder, "device.txt"), lines);
            using (DeviceStandIn device = new DeviceStandIn(Path.Combine(folder, "device.txt")))
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                host.Run(() => host.RootWorkItem.Commands["NewDatabase"].Execute(), dialog => ProgramHost.AnswerFileDialog(dialog, Path.Combine(folder, "Voice.srmdb")));
                ReadDeviceMemory(host);
                // Saved before the measurement with the second comment and the one after it are shown.
                Assert.Empty(Select(host, 0, -1));
                host.Invoke(() => ProgramHost.Click(host.DatabaseMainView, "_btnSelectAll"));
                Assert.Empty(Act(host, () => ProgramHost.Click(host.DatabaseMainView, "_btnSaveToDatabase")));
                foreach (int node in new[] { 2, 0, 1, 0 })
                {
                    Assert.Empty(Select(host, node, -1));
                    if (node < 2) Play(host, DeviceMemoryView(host), node == 0 ? spectrumComment : levelComment);
                }
                Assert.Empty(Act(host, () =>
                {
                    AdvTree list = host.DatabaseListView("ViewDatabase").ItemList;
                    list.Focus();
                    list.SelectNode(list.Nodes[1], eTreeAction.Keyboard);
                }));
                Play(host, host.DatabaseListView("ViewDatabase"), levelComment);
            }

            // The measurement of a comment is rebuilt with its stored type; a type that the store
            // does not hold is rebuilt as unknown.
            Assert.Equal(MeasurementTypeAlritra.Unknown, Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementTypeConvert.GetMeasurementTypeAlritra(
                Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.IQAnalyzer));
        }

        [Fact]
        public void D7_SaveWritesTheCheckedDatasetsIntoTheOpenDatabase()
        {
            string database = Path.Combine(TestFolders.Create(), "Saved.srmdb");
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                host.Run(() => host.RootWorkItem.Commands["NewDatabase"].Execute(), dialog => ProgramHost.AnswerFileDialog(dialog, database));
                ReadDeviceMemory(host);
                // The user turns to the device-memory list (selects an entry) and selects all its entries.
                Assert.Empty(Select(host, 1, -1));
                host.Invoke(() => ProgramHost.Click(host.DatabaseMainView, "_btnSelectAll"));
                Assert.Empty(Act(host, () => ProgramHost.Click(host.DatabaseMainView, "_btnSaveToDatabase")));
                // Index, sub-count, type and date of the rows, and the rows of the spectrum's two datasets.
                Assert.Equal(new[]
                {
                    "1|2|Spectrum|2024-05-02 09:30:00|2",
                    "2|1|Level recorder|2024-05-02 10:05:12|0",
                    "3'|1|Spectrum|2024-05-02 10:12:40|0"
                }, host.Invoke(() => host.DatabaseListView("ViewDatabase").ItemList.Nodes.Cast<Node>().Select(n => string.Join("|",
                    n.Cells[0].Text, n.Cells[1].Text, n.Cells[2].Text, n.Cells[5].Text, n.Nodes.Count)).ToArray()));
            }

            // A measurement that the device sends with a field too few is reported as not read,
            // also when a screenshot is read with it.
            string file = Path.Combine(Path.GetDirectoryName(database), "device.txt");
            File.WriteAllLines(file, new[]
            {
                "[device]", "serial = T-3", "[measurement 1]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                "[dataset 1.1]", "mode = SPECTRUM", "unit = DBM", "setup = 900000000,1000000000,1000000,OFF,0,NUMBER,0,5,-20",
                "tracecommon = 12,80,5,1,50000000", "trace = ACT,NO : -81.5 -60.25 -79",
                "[screenshot 2]", "type = SPECTRUM", "storing = MAN", "date = 2024-06-10", "time = 14:05:00",
                "image = " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example", "screen4.bmp")
            });
            using (DeviceStandIn device = new DeviceStandIn(file))
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                host.Run(() => host.RootWorkItem.Commands["NewDatabase"].Execute(), dialog => ProgramHost.AnswerFileDialog(dialog, Path.ChangeExtension(file, ".srmdb")));
                ReadDeviceMemory(host);
                Assert.Empty(Select(host, 1, -1));
                host.Invoke(() => ProgramHost.Click(host.DatabaseMainView, "_btnSelectAll"));
                Assert.Contains(Act(host, () => ProgramHost.Click(host.DatabaseMainView, "_btnSaveToDatabase")),
                    m => m.StartsWith("Reading the datasets failed: Not all datasets could be read from the device."));
            }
        }

        /// <summary>
        /// The device's reply for a spectrum with two traces is parsed into its sub-measurement;
        /// a reply with a field too few is refused. A condensed safety reply without table
        /// entries and an LTE reply whose first trace's signals carry 2 and 1 values are read
        /// whole.
        /// </summary>
        [Fact]
        public void SpectrumReplyIsParsedIntoItsSubMeasurement_AReplyWithAWrongFieldCountIsRefused()
        {
            List<string> lines = new List<string> { "[device]", "serial = T-1" };
            for (int index = 1; index <= 2; index++)
            {
                lines.AddRange(new[]
                {
                    "[measurement " + index + "]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                    "[dataset " + index + ".1]", "mode = SPECTRUM", "unit = DBM",
                    // the second lacks the y range
                    "setup = 900000000,1000000000,1000000,OFF,0,NUMBER,0,5,-20" + (index == 1 ? ",80" : ""),
                    "tracecommon = 12,80,5,1,50000000",
                    "trace = ACT,NO : -81.5 -60.25 -79",
                    "trace = MAX,NO : -78 -55.5 -77.75"
                });
            }
            lines.AddRange(new[]
            {
                "[measurement 3]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                "[dataset 3.1]", "mode = SAFETY_CONDENSED", "unit = DBM", "setup = YES,AUTO,0,NUMBER,0,4,0,OFF,0,60,CONDENSED,TABLE",
                "tracecommon = 3,500,3,1,0", "trace = ACT,NO,1.5,OK,0.25,OK,0", "trace = MAX,NO,2.5,OK,0.5,LOW,0",
                "[measurement 4]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                "[dataset 4.1]", "mode = LTE", "unit = DBM", "setup = 2140000000,10000000,NUMBER,0,4,0,OFF,0,OFF,NORMAL,SYNC",
                "tracecommon = 5,200,5,2,101,2,YES,102,1,NO",
                "trace = ACT,NO,-60.5,OK,2,PSS,YES,-58.25,2,-61.5,-70.25,SSS,NO,-59.5,1,-62",
                "trace = MAX,YES,-55,LOW,2,PSS,YES,-53,2,-56.5,-65,SSS,NO,-54,2,-57,-66"
            });
            string file = Path.Combine(TestFolders.Create(), "device.txt");
            File.WriteAllLines(file, lines);
            using (DeviceStandIn device = new DeviceStandIn(file))
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                ChooseLan(host);
                ICommunicationManagerService comm = host.Invoke(() => Comm(host));
                CommunicationResult result = new CommunicationResult();
                List<IMeasurementNewAlritra> measurements = comm.ReadInfoMeasurements(ref result).Measurements.ToList();
                Assert.True(result.Result);
                List<IMeasurementNewAlritra> failed;
                Assert.True(comm.ReadMeasurementsComplete(measurements, out failed).Result);
                Assert.Same(measurements[1], Assert.Single(failed));
                Assert.False(measurements[1].GetSubmeasurement(1).IsSubDataValid);

                ISubMeasurementSpectrumAlritra spectrum = (ISubMeasurementSpectrumAlritra)measurements[0].GetSubmeasurement(1);
                Assert.True(spectrum.IsSubDataValid);
                Assert.Equal(900000000.0, spectrum.FrequencyMin);
                Assert.Equal(1000000000.0, spectrum.FrequencyMax);
                Assert.Equal(new[] { -81.5f, -60.25f, -79f }, spectrum.TraceCollection.GetTrace(TraceType.Act).TraceValues.Select(v => v.TraceBaseValue));
                Assert.Equal(new[] { -78f, -55.5f, -77.75f }, spectrum.TraceCollection.GetTrace(TraceType.Max).TraceValues.Select(v => v.TraceBaseValue));

                ISubMeasurementSafety_ConAlritra safety = (ISubMeasurementSafety_ConAlritra)measurements[2].GetSubmeasurement(1);
                Assert.Equal(new[] { 1.5f, 2.5f }, safety.TraceCollection.Traces.Select(t => t.TotalValue));
                ISubMeasurementLteAlritra lte = (ISubMeasurementLteAlritra)measurements[3].GetSubmeasurement(1);
                Assert.Equal(new[] { -61.5f, -70.25f, -62f, -56.5f, -65f, -57f, -66f },
                    lte.TraceCollection.Traces.SelectMany(t => t.TraceValues).Select(v => v.TraceBaseValue));
            }
        }

        /// <summary>
        /// Picks the LAN entry in the interface combo box of the Database toolbar, as a user does.
        /// </summary>
        internal static void ChooseLan(ProgramHost host)
        {
            host.Invoke(() =>
            {
                ComboBox combo = InterfaceCombo(host);
                List<string> entries = combo.Items.Cast<object>().Select(o => o.ToString()).ToList();
                Assert.Contains("LAN", entries);
                combo.SelectedIndex = entries.IndexOf("LAN");
            });
        }

        /// <summary>
        /// Presses Read Device Memory in the Database toolbar; returns the message boxes it showed.
        /// </summary>
        internal static List<string> ReadDeviceMemory(ProgramHost host)
        {
            return Act(host, () => ProgramHost.Click(host.DatabaseMainView, "_btnReadFromDeviceToDatabase"));
        }

        internal static AdvTree DeviceMemoryList(ProgramHost host)
        {
            return DeviceMemoryView(host).ItemList;
        }

        /// <summary>
        /// Selects a node of the device-memory list with the keyboard (sub-node -1: the node
        /// itself, else the parent is expanded first); returns the message boxes it showed.
        /// </summary>
        private static List<string> Select(ProgramHost host, int node, int subNode)
        {
            return Act(host, () =>
            {
                AdvTree list = DeviceMemoryList(host);
                if (subNode >= 0) list.Nodes[node].Expanded = true;
                list.Focus();
                list.SelectNode(subNode < 0 ? list.Nodes[node] : list.Nodes[node].Nodes[subNode], eTreeAction.Keyboard);
            });
        }

        /// <summary>
        /// Presses Play: the comment is handed on, and the player plays it or, where the machine
        /// has no sound device, says that it could not and Play is enabled again.
        /// </summary>
        private static void Play(ProgramHost host, DatabaseListBaseControl view, byte[] comment)
        {
            List<string> messages = Act(host, () => ProgramHost.Click(view, "_button1"));
            bool[] playPause = host.Invoke(() => new[] { ProgramHost.Field<ButtonItem>(view, "_button1").Enabled, ProgramHost.Field<ButtonItem>(view, "_button2").Enabled });
            if (messages.Count > 0)
                Assert.StartsWith("Playing the voice comment failed: The voice comment could not be played." + Environment.NewLine, Assert.Single(messages));
            Assert.Equal(new[] { messages.Count > 0, messages.Count == 0 }, playPause);
            Assert.Equal(comment, host.Invoke(() => ((MemoryStream)Oms(host).VoiceComment).ToArray()));
        }

        /// <summary>
        /// Runs a user action on the UI thread and lets what it starts run (a keyboard selection
        /// acts after 500 ms); the program's message boxes are answered with their first button
        /// and returned as "caption: text".
        /// </summary>
        private static List<string> Act(ProgramHost host, Action action)
        {
            List<string> messages = new List<string>();
            host.Run(() =>
            {
                action();
                DateTime until = DateTime.Now.AddMilliseconds(800);
                while (DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }, form =>
            {
                MessageBoxView box = form as MessageBoxView;
                if (box == null) return;
                messages.Add(box.Text + ": " + string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text)));
                box.Controls.OfType<Button>().First().PerformClick();
            });
            return messages;
        }

        /// <summary>A loopback port that nothing listens on.</summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static ICommunicationManagerService Comm(ProgramHost host)
        {
            return host.RootWorkItem.Services.Get<ICommunicationManagerService>();
        }

        private static IObjectModelService Oms(ProgramHost host)
        {
            return host.DatabaseWorkItem.Services.Get<IObjectModelService>();
        }

        private static ComboBox InterfaceCombo(ProgramHost host)
        {
            return ProgramHost.All<ComboBox>(host.DatabaseMainView).Single(c => c.Parent.Name == "_databaseToolbar");
        }

        private static DatabaseListBaseControl DeviceMemoryView(ProgramHost host)
        {
            return (DatabaseListBaseControl)host.DatabaseWorkItem.Items.FindByType<DeviceMemoryViewPresenter>().Single().View;
        }

        /// <summary>The lines of the General info panel, "parameter|value".</summary>
        private static string GeneralInfo(ProgramHost host)
        {
            AdvTree info = ProgramHost.All<AdvTree>(ProgramHost.All<GeneralInfoView>(host.Shell).Single()).Single();
            return string.Join("\n", info.Nodes.Cast<Node>().Select(n => string.Join("|", n.Cells.Cast<Cell>().Select(c => c.Text))));
        }

        private static string Texts(Control parent)
        {
            return string.Join("\n", ProgramHost.All<Control>(parent).Where(c => c.Visible).Select(c => c.Text));
        }
    }
}
