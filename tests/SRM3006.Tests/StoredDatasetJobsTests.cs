using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Jalvanor.SRM3006.Database;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode.Interfaces;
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
        /// its example file (B-1234: a spectrum, a scope measurement, a safety evaluation in V/m, a
        /// screenshot).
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
                        host.RunAnswering(() =>
                        {
                            if (isNew) host.DatabaseMainView.OnNewDatabase(File);
                            else host.DatabaseMainView.OnOpenDatabase(File);
                        });
                        host.RunAnswering(() => ProgramHost.Click(host.DatabaseMainView, "_btnReadFromDeviceToDatabase"));
                        host.Invoke(() => host.DatabaseListView("ViewDeviceMemory").CheckAllItems());
                        host.RunAnswering(() => ProgramHost.Click(host.DatabaseMainView, "_btnSaveToDatabase"));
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
            // The scope dataset of the example file cannot be read any more.
            System.IO.File.WriteAllText(Path.Combine(Path.GetDirectoryName(db), "StoredData", "2_1_1.srmds"), "broken");
            using (ProgramHost host = Open(db))
            {
                // The spectrum of the example file: its graph shows the traces it holds, in dBm (the
                // values and view options of the stored dataset as the views read them).
                Node spectrum = Select(host, "B-1234", 1, 0);
                TChart chart = Shown<TChart>(host);
                Assert.Equal(new[] { -81.2, -80.7, -79.9, -62.4, -48.1, -61.8, -80.2, -81.0, -80.5, -81.3, -80.9 },
                    host.Invoke(() => Values(chart.Series[0]).Select(v => Math.Round(v, 1)).ToArray()));
                Assert.Equal("dBm", host.Invoke(() => Find<ComboBox>(host.Shell, "_comboBoxUnitValue").Text));
                Assert.Equal(Color.Green, host.Invoke(() => spectrum.Style.TextColor));
                Assert.Contains("B-1234", host.Invoke(() => GeneralInfo(host)));

                // The level measurement of the other device: its table, a column for each of its traces.
                Select(host, "A-0042", 2, 0);
                DataGridView table = Shown<DataGridView>(host);
                Assert.Equal("Marker frequency= 947.600 000 MHz|RMS=- 35.20 dBµV/m|RMS max=- 31.00 dBµV/m|Peak max=- 28.40 dBµV/m",
                    host.Invoke(() => TableTexts(table)));
                Assert.Contains("A-0042", host.Invoke(() => GeneralInfo(host)));

                Node broken = Select(host, "B-1234", 2, 0);
                Assert.Equal(Color.Red, host.Invoke(() => broken.Style.TextColor));
                // So does one whose file holds something other than a dataset.
                using (FileStream file = System.IO.File.Create(Path.Combine(Path.GetDirectoryName(db), "StoredData", "3_1_0.srmds")))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, "broken");
                Node other = Select(host, "B-1234", 3, 0);
                Assert.Equal(Color.Red, host.Invoke(() => other.Style.TextColor));

                // The device filter shows only the rows of the chosen device.
                host.Invoke(() =>
                {
                    DevComponents.DotNetBar.ComboBoxItem filter = ProgramHost.Field<DevComponents.DotNetBar.ComboBoxItem>(host.DatabaseListView("ViewDatabase"), "comboBoxDeviceFilter");
                    filter.SelectedIndex = filter.Items.IndexOf("B-1234");
                });
                host.Idle(1000);   // the list's delayed selection after filtering
                Assert.Equal(new[] { "B-1234" }, host.Invoke(() => host.DatabaseListView("ViewDatabase").ItemList.Nodes.Cast<Node>()
                    .Where(n => n.Visible).Select(n => ((IDatabaseIdxRow)n.Tag).DevSerialNumber).Distinct().ToArray()));
            }
        }

        [Fact]
        public void D15_CopyPutsTheGraphTheTableTheGeneralInfoAndTheScreenshotOnTheClipboard()
        {
            using (ProgramHost host = Open(CopyOfStored()))
            {
                DatabaseMainView main = host.Invoke(() => host.DatabaseMainView);
                Select(host, "A-0042", 1, 1);
                // Entering the graph makes it the copy source and enables the toolbar button.
                TChart chart = Shown<TChart>(host);
                host.Invoke(() => chart.Focus());
                host.Idle();
                Assert.True(host.Invoke(() => ProgramHost.Field<DevComponents.DotNetBar.ButtonItem>(main, "_btnCopyToClipboardTS").Enabled));
                Assert.Empty(host.RunAnswering(() => ProgramHost.Click(main, "_btnCopyToClipboardTS")));
                Assert.True(host.Invoke(() => Clipboard.ContainsImage()));

                // The peak table of the spectrum: tab-separated rows.
                host.Invoke(() => Find<DevComponents.DotNetBar.TabControl>(host.Shell, "_tabControlDatabase").SelectedTabIndex = 3);
                host.Idle();
                DataGridView table = Shown<DataGridView>(host);
                host.Invoke(() => table.Focus());
                Assert.Empty(host.RunAnswering(() => ProgramHost.Click(main, "_btnCopyToClipboardTS")));
                // The frequency fills its number field whole and leaves the unit field empty, so
                // each row has as many fields as the header line.
                string copied = host.Invoke(() => Clipboard.GetText());
                Assert.Contains("\r\n1\t 946.000 000 MHz\t\t-45.00\tdBm\t-41.00\tdBm\t\r\n", copied);
                string[] copiedLines = copied.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(copiedLines[0].Count(c => c == '\t'), copiedLines[1].Count(c => c == '\t'));

                host.Invoke(() => Find<Control>(host.Shell, "_generalInfo").Focus());
                Assert.Empty(host.RunAnswering(() => ProgramHost.Click(main, "_btnCopyToClipboardTS")));
                Assert.Contains("F min\t700 MHz\r\nF max\t1 GHz\r\n", host.Invoke(() => Clipboard.GetText()));

                // A screenshot is copied as its image: the text is gone (Mono's clipboard keeps no
                // image data to read back).
                Select(host, "A-0042", 3, 0);
                host.Invoke(() => Find<Control>(host.Shell, "DataSetDisplayWorkspace").Parent.Focus());
                Assert.Empty(host.RunAnswering(() => ProgramHost.Click(main, "_btnCopyToClipboardTS")));
                Assert.False(host.Invoke(() => Clipboard.ContainsText()));
            }
        }

        [Fact]
        public void D16_UnitStyleAndZoomChangeTheGraphStayWithTheDatasetAndReset()
        {
            using (ProgramHost host = Open(CopyOfStored()))
            {
                Select(host, "A-0042", 1, 1);
                TChart chart = Shown<TChart>(host);
                host.Invoke(() => Find<ComboBox>(host.Shell, "_comboBoxUnitValue").SelectedItem = "dBµV");
                Assert.True(host.Invoke(() => Shows(chart.Axes.Left, 7.0, 87.0)));
                host.Invoke(() => Find<CheckBox>(Find<Control>(host.Shell, "_databaseStyleView"), "checkBoxX2").Checked = false);
                Assert.Equal(new[] { "Act" }, host.Invoke(() => ShownTraces(chart)));

                // Zoom with the mouse (dragged right and down), then out again with the panel.
                host.Invoke(() => Drag(chart, Point(chart, 750, 80), Point(chart, 850, 20)));
                Assert.True(host.Invoke(() => Shows(chart.Axes.Bottom, 750.0, 850.0)));
                host.Invoke(() => Find<Button>(host.Shell, "_btnZoomOut").PerformClick());
                Assert.True(host.Invoke(() => Shows(chart.Axes.Bottom, 700.0, 1000.0)));
                host.Invoke(() => Drag(chart, Point(chart, 750, 80), Point(chart, 850, 20)));

                Select(host, "A-0042", 1, 2);
                Assert.True(host.Invoke(() => Shows(chart.Axes.Left, -100.0, -20.0)));
                Select(host, "A-0042", 1, 1);
                Assert.Equal("dBµV", host.Invoke(() => Find<ComboBox>(host.Shell, "_comboBoxUnitValue").Text));
                Assert.True(host.Invoke(() => Shows(chart.Axes.Bottom, 750.0, 850.0)));
                Assert.Equal(new[] { "Act" }, host.Invoke(() => ShownTraces(chart)));

                host.Invoke(() => Find<Button>(host.Shell, "_btnResetSettings").PerformClick());
                Assert.True(host.Invoke(() => Shows(chart.Axes.Left, -100.0, -20.0)));
                Assert.True(host.Invoke(() => Shows(chart.Axes.Bottom, 700.0, 1000.0)));
                Assert.Equal(new[] { "Act", "Max" }, host.Invoke(() => ShownTraces(chart)));

                // A safety evaluation in V/m, reference 10 V/m and range 60 dB: its bars on a
                // (logarithmic) axis from 10 mV/m to 10 V/m.
                Select(host, "B-1234", 3, 0);
                TChart safety = Shown<TChart>(host);
                Assert.True(host.Invoke(() => Shows(safety.Axes.Left, 0.01, 10.0)));
                // The bars are labelled as the graph names them: the services 0 and 1, Others O and Total T; the
                // gap setting (NO) is shown as it is.
                Assert.Equal("0 1 O T|O T", host.Invoke(() => AxisLabels(safety, safety.Axes.Bottom) + "|" + AxisLabels(safety, safety.Axes.Custom.Cast<Steema.TeeChart.Axis>().Single(a => a.Horizontal))));
                Assert.Contains("Ignoring gaps|OFF", host.Invoke(() => GeneralInfo(host)));
            }
        }

        [Fact]
        public void D17_PeakButtonsAndDraggingMoveMarkerAAndItsTextShowsFrequencyAndLevel()
        {
            using (ProgramHost host = Open(CopyOfStored()))
            {
                Select(host, "A-0042", 1, 1);
                Control markers = host.Invoke(() => Find<Control>(host.Shell, "_databaseMarkerView"));
                host.Invoke(() => Find<Button>(markers, "button1").PerformClick());   // A: highest peak
                Assert.Equal(new[] { " 946.00 MHz", "- 45.00 dBm" }, host.Invoke(() => MarkerTexts(host)));
                host.Invoke(() => Find<Button>(markers, "button2").PerformClick());   // A: next lower peak
                Assert.Equal(new[] { " 781.00 MHz", "- 52.00 dBm" }, host.Invoke(() => MarkerTexts(host)));

                TChart chart = Shown<TChart>(host);
                // Marker A's name stays off the frequency axis.
                Assert.StartsWith("700 ", host.Invoke(() => AxisLabels(chart, chart.Axes.Bottom)));
                host.Invoke(() => Drag(chart, Point(chart, 781, -70), Point(chart, 950, -70)));
                string[] dragged = host.Invoke(() => MarkerTexts(host));
                Assert.InRange(Number(dragged[0]), 949, 951);
                Assert.InRange(Number(dragged[1]), -46.5, -45);
            }

            // A scope over ten minutes, a value a minute: marker A's time is shown as a clock time.
            string file = Path.Combine(TestFolders.Create(), "device.txt");
            File.WriteAllLines(file, new[]
            {
                "[device]", "serial = T-4", "[measurement 1]", "storing = MAN", "date = 2024-06-10", "time = 14:10:05",
                "[dataset 1.1]", "mode = SCOPE", "unit = DBUV/M", "setup = 947600000,200000,OFF,0,120,60,FREE_RUN,0,0,POSITIV,2024-06-10,14:10:00,600,60",
                "tracecommon = 10,STOPPED", "trace = ACT,NO : 101.5 100.5 99.5 112.5 101.5 100.5 99.5 101.5 100.5 99.5", "additional = 1,NO"
            });
            using (DeviceStandIn device = new DeviceStandIn(file))
            using (ProgramHost host = ProgramHost.Start())
            {
                DatabaseFileJobsTests.SaveDeviceDatasets(host, device, Path.ChangeExtension(file, ".srmdb"));
                Select(host, "T-4", 1, 0);
                host.Invoke(() => Find<Button>(Find<Control>(host.Shell, "_databaseMarkerView"), "button1").PerformClick());
                Assert.Equal("00:03:00", host.Invoke(() => MarkerTexts(host))[0].Trim());
            }

            // A trace marker tells its changes under its name.
            List<string> changes = new List<string>();
            Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation.TraceMarker marker = new Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation.TraceMarker(
                new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.TraceMarkerModel(
                    new Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation.MarkerModel("A", 946e6, -45f, false), TraceTypes.Act));
            marker.Changed = changes.Add;
            marker.IsOn = true;
            Assert.Equal(new[] { "A.OnOff" }, changes);
        }

        [Fact]
        public void D18_IntegrationAdditionalResultPostProcessingAndPeakTable()
        {
            using (ProgramHost host = Open(CopyOfStored()))
            {
                WorkItem wi = host.DatabaseWorkItem;
                DatabaseEvaluationViewGenericPresenter evaluation = host.Invoke(() => wi.Items.FindByType<DatabaseEvaluationViewGenericPresenter>().Single());
                Select(host, "A-0042", 1, 1);
                host.Invoke(() => Find<CheckBox>(Find<Control>(host.Shell, "_databaseIntegrationView"), "_checkBoxXOnOff").Checked = true);
                // The limits as the panel's dialogs set them, one at a time.
                host.Invoke(() => evaluation.SetIntegration(new IntegrationExtendedModel(true, TraceTypes.Act, 900e6, 1000e6, 0, 0)));
                host.Invoke(() => evaluation.SetIntegration(new IntegrationExtendedModel(true, TraceTypes.Act, 900e6, 960e6, 0, 0)));
                Assert.Equal(new[] { " 900.000 000 MHz", " 960.000 000 MHz", "- 32.90 dBm" }, host.Invoke(() => Result(host)));
                // The result is as wide as its text, sign included.
                Assert.True(host.Invoke(() => { Label result = Find<Label>(host.Shell, "_labelXResult"); return result.PreferredWidth <= result.Width; }));

                // The upper limit dragged in the graph.
                TChart chart = Shown<TChart>(host);
                host.Invoke(() => Drag(chart, Point(chart, 960, -70), Point(chart, 990, -70)));
                string[] dragged = host.Invoke(() => Result(host));
                Assert.InRange(Number(dragged[1]), 988, 992);
                Assert.NotEqual("- 32.90 dBm", dragged[2]);

                // Post-processing: the extrapolation factor is shown in the graph.
                host.Invoke(() => Find<CheckBox>(Find<Control>(host.Shell, "_databasePostProcessingView"), "checkBoxX1").Checked = true);
                Assert.True(host.Invoke(() => wi.Services.Get<IObjectModelService>().EvaluationSet.PostprocessingDescriptor.IsOnExptrapolation));

                // With the integration off, the additional result (duty cycle) takes the result box.
                host.Invoke(() => Find<CheckBox>(Find<Control>(host.Shell, "_databaseIntegrationView"), "_checkBoxXOnOff").Checked = false);
                host.Invoke(() => Find<CheckBox>(Find<Control>(host.Shell, "_databaseAdditionalResultsView"), "checkBoxX1").Checked = true);
                Assert.Equal(LanguagePicker.Instance.GetValueForID("ID_DutyCycleText"), host.Invoke(() => Find<Control>(host.Shell, "_labelXTitle").Text));
                Control additional = host.Invoke(() => Find<Control>(host.Shell, "_databaseAdditionalResultsView"));
                Assert.All(host.Invoke(() => new[] { Find<DevComponents.DotNetBar.ExpandablePanel>(additional, "_expandablePanel").TitleText, Find<Control>(additional, "labelX1").Text }),
                    text => Assert.DoesNotContain("ID_", text));

                // The peak table of the spectrum's table: as many peaks as chosen.
                host.Invoke(() => Find<DevComponents.DotNetBar.TabControl>(host.Shell, "_tabControlDatabase").SelectedTabIndex = 3);
                host.Idle();
                host.Invoke(() => Find<ComboBox>(Find<Control>(host.Shell, "_databasePeakTableView"), "comboBoxEx2").SelectedItem = "3");
                DataGridView table = Shown<DataGridView>(host);
                Assert.Equal(3, host.Invoke(() => table.Rows.Count));
            }
        }

        [Fact]
        public void D19_NoteLocationAndImageStayWithTheDatasetTheSiteIsLearntAndTheMapOpens()
        {
            string db = CopyOfStored();
            string folder = Path.GetDirectoryName(db);
            // The site file chosen in the settings.
            System.IO.File.WriteAllText(Path.Combine(folder, "sites.csv"), "47.5\t11.5\tHome:\\n\r\n\r\n");
            SRMUserSettings.Instance.SiteDataFileFullPath = Path.Combine(folder, "sites.csv");
            // The system's browser command, standing in for the desktop's.
            string opened = Path.Combine(folder, "opened.txt");
            System.IO.File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            string picture = Path.Combine(folder, "mast.png");
            using (Bitmap bitmap = new Bitmap(40, 30)) bitmap.Save(picture);
            try
            {
                using (ProgramHost host = Open(db))
                {
                    WorkItem wi = host.DatabaseWorkItem;
                    Select(host, "B-1234", 1, 0);
                    Control info = host.Invoke(() => Find<Control>(host.Shell, "_infoNote").Parent);
                    host.Invoke(() =>
                    {
                        Find<TextBox>(info, "textBoxX1").Text = "Roof, north side";
                        Find<Button>(info, "buttonX2").PerformClick();   // save the note
                        Find<TextBox>(info, "_textBoxXName").Text = "Office";
                        Find<TextBox>(info, "_textBoxXDescription").Text = "2nd floor";
                        Find<Button>(info, "_buttonLearn").PerformClick();
                    });
                    Assert.Contains("48.15\t11.58\tOffice", System.IO.File.ReadAllText(Path.Combine(folder, "sites.csv")));
                    Assert.Contains("47.5\t11.5\tHome", System.IO.File.ReadAllText(Path.Combine(folder, "sites.csv")));

                    DatabaseInfoViewPresenter presenter = host.Invoke(() => wi.Items.FindByType<DatabaseInfoViewPresenter>().Single());
                    Assert.Empty(host.RunAnswering(() => presenter.ShowMap(0)));
                    Thread.Sleep(500);
                    Assert.Equal("https://www.openstreetmap.org/?mlat=48.15&mlon=11.58#map=18/48.15/11.58", System.IO.File.ReadAllText(opened).Trim());

                    Control image = host.Invoke(() => Find<Control>(info, "_image1"));
                    host.Run(() => ProgramHost.Click(image, "buttonItem1"), dialog => ProgramHost.AnswerFileDialog(dialog, picture));
                    host.Invoke(() => ProgramHost.All<TextBox>(image).Single().Text = "Mast");

                    Select(host, "A-0042", 2, 0);
                    Select(host, "B-1234", 1, 0);
                    Assert.Equal(new[] { "Roof, north side", "Office", "2nd floor", "Mast", "{Width=40, Height=30}" }, host.Invoke(() => new[] {
                        Find<TextBox>(info, "textBoxX1").Text, Find<TextBox>(info, "_textBoxXName").Text, Find<TextBox>(info, "_textBoxXDescription").Text,
                        ProgramHost.All<TextBox>(image).Single().Text, Convert.ToString(((Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl)image).Image.Size) }));

                    // A site file that is gone meanwhile: the user is told that the site was not learnt.
                    System.IO.File.Delete(Path.Combine(folder, "sites.csv"));
                    Assert.Equal(new[] { LanguagePicker.Instance.GetValueForID("ID_RemoveLocationFromFileFailed") }, host.RunAnswering(() =>
                    {
                        Find<TextBox>(info, "_textBoxXDescription").Text = "3rd floor";
                        Find<Button>(info, "_buttonLearn").PerformClick();
                    }));
                    System.IO.File.WriteAllText(Path.Combine(folder, "sites.csv"), "");
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void EvaluationFindsPeaksAndIntegratesAKnownTrace()
        {
            float[] trace = { -80, -60, -80, -40, -80, -50, -80 };
            IList<ItsEVAL_MEAS_POINT> peaks = (IList<ItsEVAL_MEAS_POINT>)Evaluation("EVAL_GetPeaks", 100.0, 10.0, 1, trace.Length, trace, -55f, 2, new List<ItsEVAL_MEAS_POINT>());
            Assert.Equal(new[] { "130:-40", "150:-50" }, peaks.Select(p => p.rdX + ":" + p.rfY));

            // A flat -30 dBm over 1 MHz bins, integrated from 2 to 8 MHz with 1 MHz RBW: half of
            // each edge bin and five whole bins, over the 1.0552 noise bandwidth.
            float[] flat = Enumerable.Repeat(-30f, 11).ToArray();
            object[] call = { 0.0, 1e6, 1e6, flat.Length, flat, 2e6, 8e6, 0f, SRMUnit.dBm, SRMUnit.dBm };
            Assert.Equal(teRETURN_CODE.ReturnOkay, Evaluation("EVAL_IntegrationOverFB", call));
            Assert.Equal(-30 + 10 * Math.Log10(6 / 1.0552), (float)call[7], 3);
            // A band narrower than four RBW is refused, and so is one up to the stop frequency,
            // whose right edge bin lies past the trace.
            call[6] = 5e6;
            Assert.Equal(teRETURN_CODE.ReturnError, Evaluation("EVAL_IntegrationOverFB", call));
            call[6] = 11e6;
            Assert.Equal(teRETURN_CODE.ReturnError, Evaluation("EVAL_IntegrationOverFB", call));

            // The peak nearest to a cursor, also when it is the last one of the list.
            Assert.Equal(150.0, ((ItsEVAL_MEAS_POINT)Evaluation("EVAL_NextPeakByX", peaks, 149.0)).rdX);
        }

        [Fact]
        public void ShownLevelsAreConvertedIntoTheDisplayUnit()
        {
            Assert.Equal(26.25, JalvanorConverter.ToFloat(-80.74f, 1f, SRMUnit.dBm, SRMUnit.dBµV), 2);
            Assert.Equal(1.0, JalvanorConverter.ToFloat(120f, 1f, SRMUnit.dBµV_per_m, SRMUnit.V_per_m), 4);
            Assert.Equal(46.99, JalvanorConverter.ToFloat(0f, 1f, SRMUnit.dBm, SRMUnit.dBmV), 2);
            // A small exposure in percent, as the zoom panel shows it: the value itself, not a hundredfold.
            Assert.Equal("0.005  %", JalvanorConverter.ToLevelLongStringForZoom(0.005f, SRMUnit.Percent));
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
            host.RunAnswering(() => host.DatabaseMainView.OnOpenDatabase(db));
            return host;
        }

        /// <summary>Selects the row of a dataset in the database list as the user does with the keys.</summary>
        private static Node Select(ProgramHost host, string serial, int index, int subIndex)
        {
            Node node = host.Invoke(() =>
            {
                DatabaseListBaseView list = host.DatabaseListView("ViewDatabase");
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

        /// <summary>The number of a shown value with its unit, e.g. "- 45.40 dBm".</summary>
        private static double Number(string text)
        {
            return double.Parse(new string(text.Where(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The axis shows about this range (within a pixel or a grid step).</summary>
        private static bool Shows(Steema.TeeChart.Axis axis, double minimum, double maximum)
        {
            double tolerance = (maximum - minimum) / 100;
            return Math.Abs(axis.Minimum - minimum) < tolerance && Math.Abs(axis.Maximum - maximum) < tolerance;
        }

        /// <summary>The labels that a horizontal axis shows.</summary>
        private static string AxisLabels(TChart chart, Steema.TeeChart.Axis axis)
        {
            IDictionary<int, string> labels = (IDictionary<int, string>)typeof(TChart).GetMethod("HorizontalLabels", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chart, new object[] { axis, 10 });
            return string.Join(" ", labels.Values);
        }

        private static string[] ShownTraces(TChart chart)
        {
            return chart.Series.Cast<Steema.TeeChart.Styles.Series>().Where(s => s.Visible && Values(s).Count > 0).Select(s => s.Title).ToArray();
        }

        /// <summary>Marker A's frequency and level in the marker text field.</summary>
        private static string[] MarkerTexts(ProgramHost host)
        {
            Control field = Find<Control>(host.Shell, "_markerTextField");
            return new[] { Find<Control>(field, "labelX11").Text, Find<Control>(field, "labelX17").Text };
        }

        /// <summary>The integration limits and result in the result box.</summary>
        private static string[] Result(ProgramHost host)
        {
            return new[] { Find<Control>(host.Shell, "_labelXValue1").Text, Find<Control>(host.Shell, "_labelXValue2").Text, Find<Control>(host.Shell, "_labelXResult").Text };
        }

        private static Point Point(TChart chart, double x, double y)
        {
            return new Point(chart.Axes.Bottom.CalcXPosValue(x), chart.Axes.Left.CalcYPosValue(y));
        }

        /// <summary>Drags the mouse over the chart as the user does.</summary>
        private static void Drag(TChart chart, Point from, Point to)
        {
            foreach (object[] step in new[] { new object[] { "OnMouseDown", from }, new object[] { "OnMouseMove", to }, new object[] { "OnMouseUp", to } })
            {
                Point p = (Point)step[1];
                typeof(Control).GetMethod((string)step[0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            }
            Application.DoEvents();
        }

        /// <summary>The visible control of a type in the data set display.</summary>
        private static T Shown<T>(ProgramHost host) where T : Control
        {
            return host.Invoke(() => ProgramHost.All<T>(Find<Control>(host.Shell, "DataSetDisplayWorkspace")).Single(c => IsShown(c)));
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

        /// <summary>The shown columns of a one-row table, "header=value|...".</summary>
        private static string TableTexts(DataGridView grid)
        {
            return string.Join("|", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText + "=" + Convert.ToString(grid.Rows[0].Cells[c.Index].FormattedValue)));
        }

        private static string GeneralInfo(ProgramHost host)
        {
            AdvTree info = Find<AdvTree>(host.Shell, "_generalInfo");
            return string.Join("|", Rows(info.Nodes).SelectMany(n => n.Cells.Cast<Cell>()).Select(c => c.Text));
        }

        // ----- controls -----

        /// <summary>A function of the module's (internal) evaluation functions.</summary>
        private static object Evaluation(string function, params object[] arguments)
        {
            return typeof(DatabaseEvaluationViewGenericPresenter).Assembly.GetType("Jalvanor.SRM3006.Database.Services.EvaluationFunctions")
                .GetMethod(function).Invoke(null, arguments);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return ProgramHost.All<T>(root).FirstOrDefault(c => c.Name == name);
        }
    }
}
