/*
 * Starts the program in a ProgramHost and checks on its UI thread that the root WorkItem has the
 * services, workspace, toolbar sites and Database module it sets up. After Dispose, the main
 * window is expected to be hidden.
 */
using System;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.Services;
using Xunit;

namespace SRM3006.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramStartsWithItsServicesSitesAndModulesAndCloses()
        {
            // The host is declared outside the using so that its Shell can still be read after
            // Dispose has closed the window.
            ProgramHost host = ProgramHost.Start();
            using (host)
            {
                Assert.True(host.Invoke(() => host.RootWorkItem.Services.Get<IProjectManagerService>() != null));
                Assert.True(host.Invoke(() => host.RootWorkItem.Services.Get<ICommunicationManagerService>() != null));
                Assert.Equal(SoftwareLicenceMode.None, host.Invoke(() =>
                    ((IActiveSRMSoftware)host.RootWorkItem.Services.Get<IAuthenticationService>()).LicenceMode));
                Assert.NotNull(host.Invoke(() => host.RootWorkItem.Workspaces["LayoutWorkspace"]));
                foreach (string site in new[] { "MainToolbar", "MainToolbarOpenItemX", "MainToolbarNewItemX", "MainToolbarBackRestore" })
                    Assert.NotNull(host.Invoke(() => host.RootWorkItem.UIExtensionSites[site]));
                // The Database module loaded from the catalog; OnExtendMenu("Database") added its area button.
                Assert.NotNull(host.DatabaseWorkItem);
                Assert.Contains("Database", host.Invoke(() => ItemTexts(host)));
            }
            Assert.False(host.Shell.Visible);
        }

        /// <summary>
        /// Joins the texts of the main toolbar items, each followed by ";", so one item gives
        /// "Database;". It reads the controls and is therefore called through Invoke.
        /// </summary>
        private static string ItemTexts(ProgramHost host)
        {
            string texts = "";
            foreach (DevComponents.DotNetBar.BaseItem item in host.Shell.MainToolbar.Items)
                texts += item.Text + ";";
            return texts;
        }
    }
}
