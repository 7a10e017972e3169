/*
 * The tests drive the running program through ProgramHost, with a DeviceStandIn as the device it
 * reads. Each test first uses SaveDeviceDatasets to put everything the device holds into a new
 * database. It then copies, drags, deletes, exports, imports, backs up or restores datasets, and
 * compares the open database before and after through Datasets, which gives one line of text per
 * dataset. RunAnswering runs a UI action and hands each form that appears to a callback; its
 * result is checked against the expected message texts, so an empty result means the action
 * brought up none. Wizard turns a list of steps into such a callback for one wizard type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ICSharpCode.SharpZipLib.Zip;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// The database file jobs (D8–D11, D13, D14) from the program's start, on what the stand-in
    /// device holds (a spectrum with two datasets, a level measurement with a voice comment, a
    /// screenshot), saved into a database as the program does.
    /// </summary>
    public class DatabaseFileJobsTests
    {
        [Fact]
        public void D8_CopyPasteAndDragAddMeasurementsToTheOpenDatabase()
        {
            // Each test works in its own folder from TestFolders.Create, so the databases, their
            // Data folders and the exports of different tests are kept apart.
            string dir = TestFolders.Create();
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                // After this A.srmdb is the open database and holds the device's three
                // measurements: the two-dataset spectrum, the level measurement and the
                // screenshot.
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                // Node 0 is the spectrum measurement; selecting it and focusing the database list
                // makes that list the source of the copy.
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.ItemList.SelectNode(list.ItemList.Nodes[0], eTreeAction.Mouse); list.SetFocus(true); });
                Assert.Empty(host.RunAnswering(() => Click(host, "_btnCopyMarkedDatasets")));
                // Creating B makes it the open database, so the paste below goes into B and not
                // back into A.
                NewDatabase(host, Path.Combine(dir, "B.srmdb"));
                Assert.Empty(host.RunAnswering(() => Click(host, "_btnPasteToDatabase")));
                // Substring(0, 12) keeps only "index.subindex Type", for example "1.1 Spectrum" (4
                // + 8 characters), and drops the trace values.
                Assert.Equal(new[] { "1.1 Spectrum", "1.2 Spectrum" }, Datasets(host).Select(d => d.Substring(0, 12)));

                // the level measurement of the device memory dragged onto the database list
                Assert.Empty(host.RunAnswering(() =>
                {
                    // Node 1 of the device memory list is the level measurement, the one with the
                    // voice comment.
                    DatabaseListBaseView source = host.DatabaseListView("ViewDeviceMemory");
                    source.ItemList.SelectNode(source.ItemList.Nodes[1], eTreeAction.Mouse);
                    // The drop carries the selected device memory nodes under the format name
                    // "DeviceMemoryNodes".
                    DataObject dragged = new DataObject("DeviceMemoryNodes", source.ItemList.SelectedNodes);
                    // OnDragDrop is protected on Control, so it is called through reflection with
                    // a Copy drop, as if the user released the mouse over the database list.
                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host.DatabaseListView("ViewDatabase").ItemList,
                        new object[] { new DragEventArgs(dragged, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                }));
                // Two spectrum datasets plus one level dataset give 3.
                Assert.Equal(3, Datasets(host).Count);
                // The rows form two measurement nodes: the pasted spectrum and the dropped level
                // measurement.
                Assert.Equal(2, host.Invoke(() => host.DatabaseListView("ViewDatabase").ItemList.Nodes.Count));
            }
        }

        [Fact]
        public void D9_DeleteRemovesTheCheckedMeasurement_TheOthersReadBackAfterAStart()
        {
            string dir = TestFolders.Create();
            List<string> saved;
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                saved = Datasets(host);
                // 4 datasets: the two spectrum datasets, the level dataset and the screenshot.
                Assert.Equal(4, saved.Count);
                // Only the spectrum measurement (node 0) is checked, so it alone is deleted.
                host.Invoke(() => host.DatabaseListView("ViewDatabase").CheckInPanel(host.DatabaseListView("ViewDatabase").ItemList.Nodes[0]));
                // The delete asks a single confirmation, ID_msgDeleteWarning, and RunAnswering
                // answers it.
                Assert.Equal(new[] { Text("ID_msgDeleteWarning") }, host.RunAnswering(() => Click(host, "_btnDeleteFromDatabase")));
                Assert.Equal(2, host.Invoke(() => host.DatabaseListView("ViewDatabase").ItemList.Nodes.Count));
                // After the delete, AData holds only the level measurement's voice comment and
                // dataset and the screenshot's file; none of the spectrum's files are left. The
                // ordinal sort makes the order fixed.
                Assert.Equal(new[] { "2_0.wav", "2_1_0.srmds", "S3_1_0.srmds" },
                             Directory.GetFiles(Path.Combine(dir, "AData")).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            }
            // the next start opens the last used database again
            using (ProgramHost host = ProgramHost.Start())
            {
                // ShowDatabase in the new program instance shows the database list again, which
                // then holds the database used last.
                host.Execute("ShowDatabase");
                // Skip(2) drops the two deleted spectrum datasets, the first two entries of saved.
                Assert.Equal(saved.Skip(2), Datasets(host));
            }
        }

        [Fact]
        public void D10_D11_ExportToCsvFilesThenImportGivesTheSameValues()
        {
            string dir = TestFolders.Create();
            string folder = Directory.CreateDirectory(Path.Combine(dir, "Export")).FullName;
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                List<string> saved = Datasets(host);
                ExportCsv(host, folder);
                // The comment counts the 8 files: three headers, three dataset files, the voice
                // comment and the screenshot.
                Assert.Equal(8, Directory.GetFiles(folder).Length);   // 3 headers, 3 datasets, the voice comment, the screenshot

                NewDatabase(host, Path.Combine(dir, "B.srmdb"));
                ImportCsv(host, folder);
                // Equality covers the mode and every trace value of each dataset, not only the
                // ids.
                Assert.Equal(saved, Datasets(host));
                // The import copies the voice comment into the new database's own Data folder
                // under the same name.
                Assert.True(File.Exists(Path.Combine(dir, "BData", "2_0.wav")));
            }
        }

        /// <summary>
        /// The export into one file writes the measurements (a screenshot only goes to a folder);
        /// the import of that file reads each dataset from it.
        /// </summary>
        [Fact]
        public void D10_D11_ExportToOneFileThenImportGivesTheSameMeasurements()
        {
            string dir = TestFolders.Create();
            string file = Path.Combine(dir, "Export.csv");
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                List<string> saved = Datasets(host);
                ExportCsv(host, file, true);

                NewDatabase(host, Path.Combine(dir, "B.srmdb"));
                ImportCsv(host, file, true);
                // Take(3): the screenshot, the last dataset, is not written into a single file, so
                // only the three measurement datasets come back.
                Assert.Equal(saved.Take(3), Datasets(host));

                // an existing file picked in the save dialog stays when the wizard is cancelled; the
                // export replaces it
                string picked = Path.Combine(dir, "Picked.csv");
                // The "kept" text shows at the end whether the export replaced the file.
                File.WriteAllText(picked, "kept");
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.CheckAllItems(); list.SetFocus(true); });
                // Cancel runs first, so the file must still be unchanged; then Save must replace
                // it.
                foreach (string button in new[] { "ID_ButtonCancel", "ID_ButtonSave" })
                {
                    bool typed = false;
                    // Each form that appears gets this callback. A message box, the question
                    // whether to replace the file, is answered with OK. Any other form besides the
                    // wizard is taken as the save dialog and is given the picked path once, posted
                    // with BeginInvoke. The wizard first gets single-file mode and a posted Browse
                    // click, and once its label shows the picked path it gets the button of this
                    // round.
                    host.RunAnswering(() => Click(host, "_btnExportToFile"), form =>
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                            ProgramHost.All<Button>(form).First(b => b.Text == "OK").PerformClick();   // replace it?
                        else if (form.GetType().Name != "ExportDbToCsvView")
                        {
                            // typed keeps the save dialog from being answered a second time if it
                            // is seen again.
                            if (!typed) form.BeginInvoke(new Action(() => ProgramHost.AnswerFileDialog(form, picked)));
                            typed = true;
                        }
                        else if (Field<Label>(form, "_lblSelectedFolderName").Text == picked)
                            ProgramHost.Press(form, button);
                        else if (!Field<RadioButton>(form, "radioButton6").Checked)
                        {
                            Field<RadioButton>(form, "radioButton6").Checked = true;
                            form.BeginInvoke(new Action(() => ProgramHost.Click(form, "_btnBrowseFile")));
                        }
                    });
                    // After Cancel the file still starts with "kept"; after Save the export has
                    // written over it.
                    Assert.Equal(button == "ID_ButtonCancel", File.ReadAllText(picked).StartsWith("kept"));
                }
            }
        }

        [Fact]
        public void D13_D14_BackupOfTheCheckedMeasurementsThenRestoreGivesTheSameValues()
        {
            string dir = TestFolders.Create();
            string zip = Path.Combine(dir, "Backup.zip");
            string other = Path.Combine(dir, "Other.zip");
            // Builds the handler for one backup run: the backup wizard saves only the checked
            // datasets into the given file.
            Func<string, Action<Form>> backup = file => Wizard("ExportDbZipToCsvView", form =>
            {
                Field<RadioButton>(form, "_rbCheckedDatasets").Checked = true;
                Field<Label>(form, "_lblSelectedFileName").Text = file;   // as the save dialog sets it
                ProgramHost.Press(form, "ID_ButtonSave");
            });
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                List<string> saved = Datasets(host);
                // Nothing in the database list is checked yet, so the backup shows only the
                // message starting with ID_msgNoDatasetSelected1a and writes no archive.
                Assert.StartsWith(Text("ID_msgNoDatasetSelected1a"), host.RunAnswering(() => host.Execute("ZipExportDb"), backup(zip)).Single());
                Assert.False(File.Exists(zip));

                // Nodes 1 and 2 are the level measurement and the screenshot.
                host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.CheckInPanel(list.ItemList.Nodes[1]); list.CheckInPanel(list.ItemList.Nodes[2]); });
                Assert.Equal(new[] { Text("ID_BackupSuccess") }, host.RunAnswering(() => host.Execute("ZipExportDb"), backup(zip)));
                using (ZipFile file = new ZipFile(zip))
                {
                    // The archive holds the database file and only the data files of the two
                    // checked measurements, with paths relative to the database folder.
                    Assert.Equal(new[] { "A.srmdb", "AData/2_0.wav", "AData/2_1_0.srmds", "AData/S3_1_0.srmds" },
                                 file.Cast<ZipEntry>().Select(e => e.Name.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal));
                }
                // With node 0 checked too, a second archive, Other.zip, is written; the restore
                // first opens this one and then steps back from it.
                host.Invoke(() => host.DatabaseListView("ViewDatabase").CheckInPanel(host.DatabaseListView("ViewDatabase").ItemList.Nodes[0]));
                Assert.Equal(new[] { Text("ID_BackupSuccess") }, host.RunAnswering(() => host.Execute("ZipExportDb"), backup(other)));

                NewDatabase(host, Path.Combine(dir, "B.srmdb"));
                string unpacked = null;
                Action<Form, string> open = (form, archive) =>
                {
                    Field<Label>(form, "_lblSelectedFolderName").Text = archive;   // as the open dialog sets it
                    // CheckNextButton is private and is called through reflection after the label
                    // has been set, before Next is pressed.
                    form.GetType().GetMethod("CheckNextButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                    ProgramHost.Press(form, "ID_ButtonNext");
                };
                // The wizard steps: open Other.zip, go back, open Backup.zip, then save. Only the
                // rows of the archive chosen last may be listed and restored.
                Assert.Empty(host.RunAnswering(() => host.Execute("ZipImportDb"), Wizard("ImportZipToDbView",
                    form => open(form, other),
                    // back, and another archive chosen: only its rows are listed and restored
                    form => ProgramHost.Press(form, "ID_ButtonBack"),
                    form => open(form, zip),
                    form =>
                    {
                        // The folder the archive was unpacked into is kept so that its removal
                        // after the restore can be checked.
                        unpacked = Field<string>(form, "_zipImportDbDir");
                        // Two listed nodes: the level measurement and the screenshot from
                        // Backup.zip.
                        Assert.Equal(2, Field<System.Collections.IDictionary>(form, "_listedNodes").Count);
                        ProgramHost.Press(form, "ID_ButtonSave");
                    })));
                // The restored datasets are those of measurements 2 and 3, that is, saved without
                // its first two entries.
                Assert.Equal(saved.Skip(2), Datasets(host));
                // The unpack folder no longer exists once the restore is done.
                Assert.False(Directory.Exists(unpacked));
            }
        }

        /// <summary>
        /// The other modes: one measurement each on the stand-in device (the mode's setup, trace
        /// common and trace fields as GetCompleteDataSetCmd reads them), saved, exported, imported
        /// into a new database; the imported datasets hold the same traces and export the same
        /// files.
        /// </summary>
        [Fact]
        public void D10_D11_EveryModeExportedComesBackFromTheImport()
        {
            // The data file has a [device] section, then a [measurement n] section and a [dataset
            // n.1] section per measurement; each datasets row gives the mode first and then the
            // setup, tracecommon, trace and additional lines, which are copied as they are.
            string dir = TestFolders.Create();
            string file = Path.Combine(dir, "device.txt");
            List<string> lines = new List<string> { "[device]", "serial = T-2" };
            string[][] datasets =
            {
                new[] { "SCOPE", "setup = 947600000,200000,OFF,0,120,60,FREE_RUN,0,0,POSITIV,2024-06-10,14:10:00,1,0.25", "tracecommon = 4,STOPPED",
                        "trace = ACT,NO : 101.5 100.75 99.5 102.25", "additional = 1,NO" },
                new[] { "UMTS", "setup = 2140000000,NUMBER,0,4,0,OFF,-20,80,TABLE,1.5,ON", "tracecommon = 7,100,4",
                        "trace = ACT,NO,-40.5,-45.25,OK,2 : 1 -50.5 YES 2 -55.25 NO", "trace = MAX,YES,-38,-43,LOW,2 : 1 -48 YES 2 -53 NO" },
                new[] { "SAFETY", "setup = NO,AUTO,0,NUMBER,0,4,0,OFF,0,60,DETAIL,TABLE", "tracecommon = 3,500,3,1",
                        "trace = ACT,NO,1.5,OK,0.25,OK,2 : 0.75 OK GSM900 200000 925000000 960000000 1.25 LOW UMTS 5000000 2110000000 2170000000",
                        "trace = MAX,NO,2.5,OK,0.5,LOW,2 : 1.75 OK GSM900 200000 925000000 960000000 2.25 OK UMTS 5000000 2110000000 2170000000" },
                new[] { "SAFETY_CONDENSED", "setup = YES,AUTO,0,NUMBER,0,4,0,OFF,0,60,CONDENSED,TABLE",
                        "tracecommon = 3,500,3,1,3,GSM900,200000,925000000,960000000,1,GSM1800,200000,1805000000,1880000000,1,UMTS,5000000,2110000000,2170000000,2",
                        "trace = ACT,NO,1.5,OK,0.25,OK,2 : 0.75 OK Mobile2G 1.25 LOW Mobile3G", "trace = MAX,NO,2.5,OK,0.5,LOW,2 : 1.75 OK Mobile2G 2.25 OK Mobile3G" },
                new[] { "LTE", "setup = 2140000000,10000000,NUMBER,0,4,0,OFF,0,OFF,NORMAL,SYNC", "tracecommon = 5,200,5,2,101,2,YES,102,1,NO",
                        "trace = ACT,NO,-60.5,OK,2,PSS,YES,-58.25,2,-61.5,-70.25,SSS,NO,-59.5,2,-62,-71.5",
                        "trace = MAX,YES,-55,LOW,2,PSS,YES,-53,2,-56.5,-65,SSS,NO,-54,2,-57,-66" },
                new[] { "LTE_TDD", "setup = 2600000000,20000000,NUMBER,0,4,0,OFF,0,OFF,3,EXTENDED,NO_SYNC", "tracecommon = 5,200,5,1,7,4,YES",
                        "trace = AVG,NO,-61,OK,2,RS_0,YES,-59,1,-62.5,RS_SUM,YES,-57,1,-60" },
                new[] { "N5G", "setup = 3500000000,30000,NORMAL,NUMBER,0,4,0,OFF", "tracecommon = 5,200,5,2,501,8,YES,502,4,NO",
                        "trace = ACT,NO,-60.5,OK,2,SSS0,YES,-58.25,2,-61.5,-70.25,SSSMAX,NO,-59.5,2,-62,-71.5" },
                // a signal with fewer values than the next one: the later values stay in their columns
                new[] { "LTE", "setup = 2140000000,10000000,NUMBER,0,4,0,OFF,0,OFF,NORMAL,SYNC", "tracecommon = 5,200,5,2,101,2,YES,102,1,NO",
                        "trace = ACT,NO,-60.5,OK,2,PSS,YES,-58.25,1,-61.5,SSS,NO,-59.5,2,-62,-71.5" },
                new[] { "N5G", "setup = 3500000000,30000,NORMAL,NUMBER,0,4,0,OFF", "tracecommon = 5,200,5,2,501,8,YES,502,4,NO",
                        "trace = ACT,NO,-60.5,OK,2,SSS0,YES,-58.25,1,-61.5,SSSMAX,NO,-59.5,2,-62,-71.5" },
            };
            // Measurement n holds one dataset, n.1, built from row n - 1.
            for (int index = 1; index <= datasets.Length; index++)
            {
                lines.AddRange(new[] { "[measurement " + index + "]", "storing = MAN", "date = 2024-06-10", "time = 14:02:31",
                                       "[dataset " + index + ".1]", "mode = " + datasets[index - 1][0], "unit = DBM" });
                lines.AddRange(datasets[index - 1].Skip(1));
            }
            File.WriteAllLines(file, lines);
            string[] folders = { Directory.CreateDirectory(Path.Combine(dir, "A")).FullName, Directory.CreateDirectory(Path.Combine(dir, "B")).FullName };
            using (DeviceStandIn device = new DeviceStandIn(file))
            using (ProgramHost host = ProgramHost.Start())
            {
                SaveDeviceDatasets(host, device, Path.Combine(dir, "A.srmdb"));
                List<string> saved = Datasets(host);
                // One dataset per measurement: 9 in all.
                Assert.Equal(datasets.Length, saved.Count);
                ExportCsv(host, folders[0]);

                NewDatabase(host, Path.Combine(dir, "B.srmdb"));
                ImportCsv(host, folders[0]);
                Assert.Equal(saved, Datasets(host));
                // what was imported exports as it was exported
                ExportCsv(host, folders[1]);
                // Every file of the first export must have a file of the same name and the same
                // text in the second export, made from the imported database.
                foreach (string exported in Directory.GetFiles(folders[0]))
                {
                    Assert.Equal(File.ReadAllText(exported), File.ReadAllText(Path.Combine(folders[1], Path.GetFileName(exported))));
                }
            }

            // Each type name that the export writes is read back as its type; a time span of an
            // hour and a half keeps its hour.
            Type converter = typeof(MeasurementType).Assembly.GetType("Jalvanor.SRM3006.ObjectModel.Services.ModelCsv.CsvDbImportExportValueConverter");
            // Each MeasurementType except Unknown goes through GetMeasurementTypeString and back
            // through GetMeasurementTypeOutOfString and must come back as the same value.
            foreach (MeasurementType type in Enum.GetValues(typeof(MeasurementType)).Cast<MeasurementType>().Where(t => t != MeasurementType.Unknown))
            {
                object written = converter.GetMethod("GetMeasurementTypeString").Invoke(null, new object[] { type });
                Assert.Equal(type, converter.GetMethod("GetMeasurementTypeOutOfString").Invoke(null, new[] { written }));
            }
            // 5400 seconds is one and a half hours, written as "01:30:00.000" when the second
            // argument is false.
            Assert.Equal("01:30:00.000", converter.GetMethod("TimeSpanAsString").Invoke(null, new object[] { 5400.0, false }));
        }

        // ----- helpers -----

        private static void ExportCsv(ProgramHost host, string folder, bool oneFile = false)
        {
            // Every database item is checked and the database list gets the focus, so the export
            // writes all of them.
            host.Invoke(() => { DatabaseListBaseView list = host.DatabaseListView("ViewDatabase"); list.CheckAllItems(); list.SetFocus(true); });
            // The export must show exactly one message, "The datasets were exported.", once
            // trailing white space is removed.
            Assert.Equal("The datasets were exported.", host.RunAnswering(() => Click(host, "_btnExportToFile"), Wizard("ExportDbToCsvView",
                form =>
                {
                    // Semicolon columns and comma decimals; the import reads the files back
                    // without being told the separators.
                    Field<RadioButton>(form, "_semicolonColumnSeparator").Checked = true;
                    Field<RadioButton>(form, "_commaDecimalSeparator").Checked = true;
                    // radioButton6 selects the export into one file instead of one file per
                    // dataset in a folder.
                    Field<RadioButton>(form, "radioButton6").Checked = oneFile;
                    Field<Label>(form, "_lblSelectedFolderName").Text = folder;   // as the folder (or file) dialog sets it
                    ProgramHost.Press(form, "ID_ButtonSave");
                })).Single().TrimEnd());
        }

        private static void ImportCsv(ProgramHost host, string folder, bool oneFile = false)
        {
            // The import wizard steps: Next on the first page, then the source and single-file
            // choice and Next, then Save; the import must show no message.
            Assert.Empty(host.RunAnswering(() => Click(host, "_btnImportFromFile"), Wizard("ImportCsvToDbView",
                form => ProgramHost.Press(form, "ID_ButtonNext"),
                form =>
                {
                    Field<RadioButton>(form, "radioButtonSingleFile").Checked = oneFile;
                    Field<Label>(form, "_lblSelectedSourceName").Text = folder;
                    ProgramHost.Press(form, "ID_ButtonNext");
                },
                form => ProgramHost.Press(form, "ID_ButtonSave"))));
        }

        /// <summary>
        /// A new database holding what the stand-in device holds: New, Read Device Memory over
        /// LAN, every node checked, Save.
        /// </summary>
        internal static void SaveDeviceDatasets(ProgramHost host, DeviceStandIn device, string database)
        {
            device.UseInProgram();
            host.Execute("ShowDatabase");
            // The LAN connection is chosen before the device memory is read.
            DeviceMemoryJobsTests.ChooseLan(host);
            NewDatabase(host, database);
            // Reading the device memory must show no message.
            Assert.Empty(DeviceMemoryJobsTests.ReadDeviceMemory(host));
            host.Invoke(() => host.DatabaseListView("ViewDeviceMemory").CheckAllItems());
            Assert.Empty(host.RunAnswering(() => Click(host, "_btnSaveToDatabase")));
        }

        private static void NewDatabase(ProgramHost host, string database)
        {
            // The file dialog of New Database is answered with the database path.
            host.Run(() => host.Execute("NewDatabase"), dialog => ProgramHost.AnswerFileDialog(dialog, database));
        }

        /// <summary>
        /// Every dataset of the open database, loaded as the database list loads a row: its id,
        /// mode and values (a screenshot's image size).
        /// </summary>
        private static List<string> Datasets(ProgramHost host)
        {
            // Runs on the program's UI thread and loads each row through the object model service
            // the way the database list loads it.
            return host.Invoke(() =>
            {
                IObjectModelService oms = host.DatabaseWorkItem.Services.Get<IObjectModelService>();
                List<string> datasets = new List<string>();
                // Rows with SubIndex 0 are left out; only the datasets are listed.
                foreach (IDatabaseIdxRow row in oms.DatabaseIdxFromLastUsedDatabase.DatabaseIdxList.Where(r => r.DatasetIdAsDatasetId.SubIndex != 0))
                {
                    oms.loadActiveDataset(DatasetOutputProcess.Reading, DatabaseType.Database, row);
                    ISubMeasurement subMeasurement = oms.DatasetComplete.Dataset as ISubMeasurement;
                    // Each line reads "index.subindex Type: values": the trace type and values of
                    // each trace, or the image size for a screenshot.
                    datasets.Add(row.DatasetIdAsDatasetId.Index + "." + row.DatasetIdAsDatasetId.SubIndex + " " + row.MeasurementTypeAsEnum + ": " + (subMeasurement == null
                        ? ((IScreenshot)oms.DatasetComplete.Dataset).ScreenshotImage.Size.ToString()
                        : string.Join(" ", subMeasurement.TraceCollection.Select(t => t.TraceParams.Tracetype + " " + string.Join(" ", t.Select(v => v.TraceValue))))));
                }
                return datasets;
            });
        }

        private static string Text(string id)
        {
            // Message texts are compared in the language the program has loaded.
            return LanguagePicker.Instance.GetValueForID(id);
        }

        private static T Field<T>(object owner, string name)
        {
            return ProgramHost.Field<T>(owner, name);
        }

        /// <summary>A toolbar button of the Database area clicked.</summary>
        private static void Click(ProgramHost host, string button)
        {
            // The button is looked up by its name on the Database main view.
            ProgramHost.Click(host.DatabaseMainView, button);
        }

        /// <summary>A wizard gone through as the user does it: one step each time it is seen.</summary>
        private static Action<Form> Wizard(string type, params Action<Form>[] steps)
        {
            // step is captured by the returned handler, so each Wizard call starts again at its
            // first step.
            int step = 0;
            return form =>
            {
                // Forms of another type are ignored, and so is this type once every step has run.
                if (form.GetType().Name != type || step == steps.Length) return;
                steps[step++](form);
            };
        }
    }
}
