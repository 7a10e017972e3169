using System.Collections.Generic;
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
