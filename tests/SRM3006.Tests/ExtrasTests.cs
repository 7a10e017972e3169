/*
 * Drives two user flows of the program's Extras area through the shell, as a user would, and
 * checks their results. Each test starts the program with ProgramHost and hands it a user action
 * and an answer callback. ProgramHost calls the answer about every 100 ms for each visible dialog
 * until the action returns. The callbacks move through numbered steps that are chosen by the
 * dialogs on screen and the message boxes seen so far. The options test also starts a
 * DeviceStandIn before the program, so that the program's LAN interface talks to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.Extras.DefaultSettings;
using Jalvanor.SRM3006.Extras.Views.ActivateOptionsForm;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Shell;
using Xunit;

namespace SRM3006.Tests
{
    public class ExtrasTests
    {
        [Fact]
        public void SettingsSaveTheGpsFormatAndSiteFileAndRefuseACorruptSiteFile()
        {
            string dir = TestFolders.Create();
            string sites = Path.Combine(dir, "sites.csv");
            string corrupt = Path.Combine(dir, "corrupt.csv");
            // A valid site line has two numbers and a name, separated by tabs; the second file has
            // none of this.
            File.WriteAllText(sites, "48.1\t11.5\tMunich:Office\n");
            File.WriteAllText(corrupt, "abc\n");
            List<string> messages = new List<string>();
            int step = 0, browsed = 0;
            using (ProgramHost host = ProgramHost.Start())
            {
                host.Run(() => ProgramHost.Click(host.Shell, "_settingsItem"), form =>
                {
                    // page is null for any dialog other than the settings form, so at this point
                    // it stands for the file dialog.
                    GpsSettingsUserControl page = form is DefaultSettingsForm ? ProgramHost.Field<GpsSettingsUserControl>(form, "_gpsSettings") : null;
                    if (ProgramHost.AnswerMessageBox(form, messages)) return;
                    if (page == null)
                    {
                        // The Browse dialog: first the site file, then a corrupt one.
                        ProgramHost.AnswerFileDialog(form, browsed++ == 0 ? sites : corrupt);
                    }
                    else if (step == 0 || (step == 1 && browsed == 1))
                    {
                        ProgramHost.Field<RadioButton>(page, "rbDMS").Checked = true;
                        // The click is posted because the browse dialog is modal: a direct click
                        // would block inside ProgramHost's Invoke.
                        form.BeginInvoke(new Action(() => ProgramHost.Click(page, "btnBrowseFile")));
                        // Step 0 browses for the site file. Step 1 runs only after that dialog has
                        // been answered (browsed == 1), and browses for the corrupt file.
                        step++;
                    }
                    else if (step == 2 && messages.Count == 1)
                    {
                        // The refused corrupt file leaves the site file that was chosen first.
                        Assert.Equal(sites, ProgramHost.Field<Label>(page, "lblSiteFileName").Text);
                        ProgramHost.Click(form, "_btnOk");
                        step = 3;
                    }
                });
            }
            // Reaching step 3 shows that the whole sequence ran, including the click on OK.
            Assert.Equal(3, step);
            Assert.Contains(corrupt, messages[0]);
            // The settings file path is read from a private field; the saved XML holds the chosen
            // values.
            XElement settings = XElement.Load(ProgramHost.Field<string>(SRMUserSettings.Instance, "_filePath"));
            Assert.Equal("DMS", settings.Element("SelectedGpsFormat").Value);
            Assert.Equal(sites, settings.Element("SiteDataFileFullPath").Value);
        }

        [Fact]
        public void OptionsDialogListsTheDeviceOptionsAndTheDeviceRefusesACode()
        {
            List<string> messages = new List<string>();
            List<string> options = new List<string>();
            int step = 0;
            // Starts as true, so the final assertion also fails if step 8 is never reached.
            bool waitFormLeft = true;
            using (DeviceStandIn device = new DeviceStandIn())
            {
                device.UseInProgram();
                SRMUserSettings.Instance.LastUsedComInterfaceIndex = 1;
                using (ProgramHost host = ProgramHost.Start())
                {
                    host.Run(() => ProgramHost.Click(host.Shell, "_optionsItem"), form =>
                    {
                        if (ProgramHost.AnswerMessageBox(form, messages)) return;
                        if (form is ActivateOptionsForm && step == 0)
                        {
                            AdvTree tree = ProgramHost.Field<AdvTree>(form, "_optionsTree");
                            foreach (Node node in tree.Nodes)
                                options.Add(node.Cells[1].Text + (node.Cells[0].Checked ? "+" : "-"));
                            // The user selects the inactive option and types a code.
                            tree.SelectNode(tree.Nodes[0], eTreeAction.Mouse);
                            string[] code = { "ABCD", "EFGH", "1234", "5678" };
                            for (int i = 0; i < 4; i++)
                                ProgramHost.Field<TextBoxX>(form, "_tbToken" + (i + 1)).Text = code[i];
                            Assert.True(ProgramHost.Field<ButtonX>(form, "_btnActivate").Enabled);
                            form.BeginInvoke(new Action(() => ProgramHost.Click(form, "_btnActivate")));
                            step = 1;
                        }
                        else if (form is ActivateOptionsForm && step == 1 && messages.Count == 1)
                        {
                            // The user deactivates the active option; the list is read again.
                            AdvTree tree = ProgramHost.Field<AdvTree>(form, "_optionsTree");
                            tree.SelectNode(tree.Nodes[1], eTreeAction.Mouse);
                            form.BeginInvoke(new Action(() => ProgramHost.Click(form, "_btnDeactivate")));
                            step = 2;
                        }
                        else if (form is ActivateOptionsForm && step == 2 && !ProgramHost.Field<AdvTree>(form, "_optionsTree").Nodes[1].Cells[0].Checked)
                        {
                            // Deactivate again, with no option selected after the refresh: nothing to wait for.
                            form.BeginInvoke(new Action(() => ProgramHost.Click(form, "_btnDeactivate")));
                            step = 3;
                        }
                        else if (form is ActivateOptionsForm && step >= 3 && ++step == 8)
                        {
                            waitFormLeft = Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Controls.OfType<ProgressBar>().Any());
                            ProgramHost.Click(form, "_btnClose");
                        }
                    });
                    device.Dispose();
                }
            }
            Assert.Equal(new[] { "GPS-", "LTE+" }, options);
            // Only the refused code raised a message; neither deactivation did.
            Assert.Single(messages);
            // The command sent to the device joins the four code parts without separators.
            Assert.Contains("OPT_ACT \"GPS\",ABCDEFGH12345678", messages[0]);
            Assert.Contains("ECOptionCodeInvalid", messages[0]);
            Assert.False(waitFormLeft);
        }
    }
}
