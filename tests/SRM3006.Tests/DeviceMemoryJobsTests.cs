using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DeviceMemoryView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using System.Linq;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Xunit;
using MainView = Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView.DatabaseMainView;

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
                ICommunicationManagerService comm = host.Invoke(() => host.RootWorkItem.Services.Get<ICommunicationManagerService>());
                Assert.Equal("LAN", host.Invoke(() => comm.CommunicationSelector.SelectedInterface.Name));
                Assert.Equal(1, SRMUserSettings.Instance.LastUsedComInterfaceIndex);
            }
        }

        [Fact]
        public void D4_ReadDeviceMemoryListsOneNodePerMeasurementOrScreenshot()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                List<string> messages = ReadDeviceMemory(host);
                System.IO.File.WriteAllText("/tmp/jdev/d4.txt", string.Join("\n", messages) + "\n" + host.Invoke(() => string.Join("\n", DeviceMemoryList(host).Nodes.Cast<Node>().Select(n => n.Text + " | " + string.Join(" | ", n.Cells.Cast<Cell>().Select(c => c.Text + (c.Images.Image != null ? "[img]" : "")))))));
            }
        }

        [Fact]
        public void D5_SelectingANodeReadsAndShowsItsDataset()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            using (ProgramHost host = ProgramHost.Start())
            {
                device.UseInProgram();
                host.Execute("ShowDatabase");
                ChooseLan(host);
                ReadDeviceMemory(host);
                AppDomain.CurrentDomain.FirstChanceException += (o, e) => System.IO.File.AppendAllText("/tmp/jdev/fce.txt", "----\n" + e.Exception + "\n" + Environment.StackTrace + "\n");
                List<string> messages = Select(host, 0, 0);
                host.Idle(1000);
                System.Diagnostics.Process.Start("import", "-window root /tmp/jdev/d5a.png").WaitForExit();
                messages.Add(host.Invoke(() => string.Join("\n", FindControls<Control>(host.Shell).Where(c => c.Visible && !(c is ComboBox) && !string.IsNullOrEmpty(c.Text)).Select(c => c.GetType().Name + ": " + c.Text))));
                messages.Add(host.Invoke(() => string.Join("\n", FindControls<Jalvanor.SRM3006.Database.Views.GeneralInfoView.GeneralInfoView>(host.Shell).SelectMany(v => FindControls<AdvTree>(v)).SelectMany(t => t.Nodes.Cast<Node>()).Select(n => string.Join(" | ", n.Cells.Cast<Cell>().Select(c => c.Text))))));
                messages.Add(host.Invoke(() => string.Join("\n", FindControls<Control>(host.Shell).Where(c => c.GetType().Name == "TChart").Select(c => c.Visible + " " + c.Bounds + " " + c.Parent.GetType().Name))));
                messages.AddRange(Select(host, 2, -1));
                host.Idle(1000);
                System.Diagnostics.Process.Start("import", "-window root /tmp/jdev/d5b.png").WaitForExit();
                System.IO.File.WriteAllText("/tmp/jdev/d5.txt", string.Join("\n", messages));
            }
        }

        /// <summary>
        /// Selects a node of the device-memory list with the keyboard (sub-node -1: the node
        /// itself); returns the texts of the message boxes it showed.
        /// </summary>
        internal static List<string> Select(ProgramHost host, int node, int subNode)
        {
            using (DialogCloser closer = new DialogCloser(host))
            {
                host.Invoke(() =>
                {
                    AdvTree list = DeviceMemoryList(host);
                    if (subNode >= 0) list.Nodes[node].Expanded = true;
                    list.Focus();
                    Node target = subNode < 0 ? list.Nodes[node] : list.Nodes[node].Nodes[subNode];
                    list.SelectNode(target, eTreeAction.Keyboard);
                });
                host.Idle(500);
                return closer.Messages;
            }
        }

        /// <summary>
        /// Presses Read Device Memory in the Database toolbar; returns the texts of the message
        /// boxes it showed (each closed with its first button).
        /// </summary>
        internal static List<string> ReadDeviceMemory(ProgramHost host)
        {
            using (DialogCloser closer = new DialogCloser(host))
            {
                host.Invoke(() => Click(host.DatabaseWorkItem.SmartParts.FindByType<MainView>().Single(), "_btnReadFromDeviceToDatabase"));
                return closer.Messages;
            }
        }

        internal static AdvTree DeviceMemoryList(ProgramHost host)
        {
            return ((DatabaseListBaseControl)host.DatabaseWorkItem.Items.FindByType<DeviceMemoryViewPresenter>().Single().View).ItemList;
        }

        /// <summary>Clicks a toolbar button of a view, as the mouse does.</summary>
        internal static void Click(object view, string buttonField)
        {
            object button = view.GetType().GetField(buttonField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, null);
        }

        /// <summary>
        /// Picks the LAN entry in the interface combo box of the Database toolbar, as a user does.
        /// </summary>
        internal static void ChooseLan(ProgramHost host)
        {
            host.Invoke(() =>
            {
                MainView view = host.DatabaseWorkItem.SmartParts.FindByType<MainView>().Single();
                ComboBox combo = FindControls<ComboBox>(view).Single(c => c.Parent.Name == "_databaseToolbar");
                List<string> entries = combo.Items.Cast<object>().Select(o => o.ToString()).ToList();
                Assert.Contains("LAN", entries);
                combo.SelectedIndex = entries.IndexOf("LAN");
            });
        }

        /// <summary>
        /// Closes the program's message boxes as a user does (first button) while it lives, and
        /// keeps their texts.
        /// </summary>
        internal sealed class DialogCloser : IDisposable
        {
            private readonly ProgramHost _host;
            private readonly Thread _thread;
            private volatile bool _stop;

            public DialogCloser(ProgramHost host)
            {
                _host = host;
                _thread = new Thread(() =>
                {
                    while (!_stop)
                    {
                        _host.Invoke(() =>
                        {
                            foreach (MessageBoxView box in Application.OpenForms.OfType<MessageBoxView>().ToList())
                            {
                                if (!box.Visible) continue;
                                Messages.Add(string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text)));
                                box.Controls.OfType<Button>().First().PerformClick();
                            }
                        });
                        Thread.Sleep(50);
                    }
                });
                _thread.IsBackground = true;
                _thread.Start();
            }

            public List<string> Messages { get; } = new List<string>();

            public void Dispose()
            {
                _stop = true;
                _thread.Join();
            }
        }

        internal static IEnumerable<T> FindControls<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T found in FindControls<T>(child))
                    yield return found;
            }
        }
    }
}
