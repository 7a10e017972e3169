/*
 * Drives the running program through ProgramHost to check the database area end to end: the
 * toolbar button that opens it, the docking layout that is saved on exit and then restored or
 * reset, and the creating, opening and remembering of database files. Each test starts the program
 * twice, so the second start reads what the first one wrote to disk. Controls are touched only
 * inside host.Invoke. Private fields are reached by name through ProgramHost.Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Views.DatabaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using SRMUserControls;
using Xunit;

namespace SRM3006.Tests
{
    public class DatabaseAreaTests
    {
        [Fact]
        public void AreaOpensFromItsButtonAndItsLayoutIsSavedAndReset()
        {
            // A first start: the layout comes from the default.
            string layout = Path.Combine(Path.GetDirectoryName(SettingsFile()), "layouts", "DatabaseLayout.xml");
            // Without a saved layout the first start falls back to the default layout, and the
            // width check of 528 below depends on that.
            if (File.Exists(layout)) File.Delete(layout);
            using (ProgramHost host = ProgramHost.Start())
            {
                DatabaseTSDockingManager docking = host.Invoke(() => Single<DatabaseTSDockingManager>(host));
                Assert.False(host.Invoke(() => LeftPanels(docking).Visible));
                ButtonItem button = host.Invoke(() => ToolbarButton(host, "Database"));
                host.Invoke(() => ProgramHost.Click(button));
                host.Idle();
                Assert.True(host.Invoke(() => LeftPanels(docking).Visible && button.Checked));
                // 528 is the default extent of the left dock site, and the reset later in the test
                // has to bring it back.
                Assert.Equal(528, host.Invoke(() => LeftPanels(docking).Width));
                // The user widens the left panels and closes a panel with the close button on its
                // caption; closing the program saves the layout.
                host.Invoke(() => LeftPanels(docking).Width = 600);
                Bar evaluation = ProgramHost.Field<Bar>(docking, "_dataEvaluation");
                // Calls the protected Control.OnMouseDown through reflection. The left click lands
                // 10 pixels inside the bar's right edge and 8 pixels down, on its caption, where
                // the close button sits.
                host.Invoke(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(evaluation, new object[] { new MouseEventArgs(MouseButtons.Left, 1, evaluation.Width - 10, 8, 0) }));
                Assert.False(host.Invoke(() => evaluation.Visible));
                // The file is deleted while the program is still running. So the file read after
                // the using block can only be the one written when the host is disposed and the
                // program closes.
                File.Delete(layout);
            }
            // The DockSite element's Extent attribute holds the left panels' width, here the 600
            // set before closing.
            Assert.Equal("600", XElement.Load(layout).Element("DockSite").Attribute("Extent").Value);
            using (ProgramHost host = ProgramHost.Start())
            {
                // On the second start the area is opened through the ShowDatabase command instead
                // of the toolbar button.
                host.Execute("ShowDatabase");
                host.Idle();
                DatabaseTSDockingManager docking = host.Invoke(() => Single<DatabaseTSDockingManager>(host));
                Assert.Equal(600, host.Invoke(() => LeftPanels(docking).Width));
                Bar evaluation = ProgramHost.Field<Bar>(docking, "_dataEvaluation");
                Assert.False(host.Invoke(() => evaluation.Visible));
                // Reset layout brings back the default width and the closed panel. It also writes
                // the layout file at once, since the file is read while the program still runs.
                host.Invoke(() => ProgramHost.Click(Single<DatabaseMainView>(host), "_btnResetlayout"));
                Assert.Equal(528, host.Invoke(() => LeftPanels(docking).Width));
                Assert.True(host.Invoke(() => evaluation.Visible));
                Assert.Equal("528", XElement.Load(layout).Element("DockSite").Attribute("Extent").Value);
            }
        }

        [Fact]
        public void NewDatabaseIsCreatedReopenedAndRememberedAsLastUsed()
        {
            string dir = TestFolders.Create();
            string first = Path.Combine(dir, "First.srmdb");
            string second = Path.Combine(dir, "Second.srmdb");
            using (ProgramHost host = ProgramHost.Start())
            {
                host.Execute("ShowDatabase");
                Answer(host, "NewDatabase", first);
                Assert.True(File.Exists(first));
                Assert.Equal("First.srmdb", host.Invoke(() => InfoPanel(host).DatabaseInfoObject.Name));
                // A newly created database shows no nodes in the list.
                Assert.Equal(0, host.Invoke(() => DatabaseList(host).ItemList.Nodes.Count));
                // The second database is created and then the first is opened. So the last-used
                // setting has to follow the open, not the most recent creation.
                Answer(host, "NewDatabase", second);
                Answer(host, "OpenDatabase", first);
                Assert.Equal(first, SRMUserSettings.Instance.LastUsedDatabase);
                Assert.Equal("First.srmdb", host.Invoke(() => InfoPanel(host).DatabaseInfoObject.Name));
            }
            Assert.Equal(first, XElement.Load(SettingsFile()).Element("LastUsedDatabase").Value);
            // The next start shows the database used last.
            using (ProgramHost host = ProgramHost.Start())
            {
                host.Execute("ShowDatabase");
                host.Idle();
                Assert.Equal("First.srmdb", host.Invoke(() => InfoPanel(host).DatabaseInfoObject.Name));
            }
        }

        /// <summary>Runs a command whose file dialog the user answers with a path.</summary>
        private static void Answer(ProgramHost host, string command, string path)
        {
            // host.Run executes the command and answers the file dialog it opens with the given
            // path.
            host.Run(() => host.RootWorkItem.Commands[command].Execute(), dialog => ProgramHost.AnswerFileDialog(dialog, path));
            host.Idle();
        }

        private static T Single<T>(ProgramHost host)
        {
            // Takes the first item of that type in the database work item. It throws if there is
            // none.
            return new List<T>(host.DatabaseWorkItem.Items.FindByType<T>())[0];
        }

        private static ButtonItem ToolbarButton(ProgramHost host, string text)
        {
            foreach (BaseItem item in host.Shell.MainToolbar.Items)
                if (item is ButtonItem && item.Text == text) return (ButtonItem)item;
            // Null when no ButtonItem on the main toolbar has that text.
            return null;
        }

        private static DockSite LeftPanels(DatabaseTSDockingManager docking)
        {
            return ProgramHost.Field<DockSite>(docking, "_leftDockSite");
        }

        private static DatabaseView DatabaseList(ProgramHost host)
        {
            return (DatabaseView)host.DatabaseWorkItem.SmartParts["ViewDatabase"];
        }

        private static DatabaseInfoPanelView InfoPanel(ProgramHost host)
        {
            return ProgramHost.Field<DatabaseInfoPanelView>(DatabaseList(host), "_databaseInfoPanel");
        }

        /// <summary>The per-user file that the user settings are saved in.</summary>
        private static string SettingsFile()
        {
            // Reads the settings singleton's private _filePath, so the tests check the same file
            // the program writes.
            return ProgramHost.Field<string>(SRMUserSettings.Instance, "_filePath");
        }
    }
}
