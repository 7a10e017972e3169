using System;
using System.IO;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.Infrastructure.Library.Services;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Services.GeoService;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// The CAB application over the shell window. The services that the modules fetch from the
    /// root WorkItem and the shell's UI extension sites are registered before the modules of
    /// ProfileCatalog.xml load.
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, ShellForm>
    {
        protected override void AddServices()
        {
            base.AddServices();
            RootWorkItem.Services.AddNew<SRMAuthenticationService, IAuthenticationService>();
            RootWorkItem.Services.AddNew<ProjectManagerService, IProjectManagerService>();
            RootWorkItem.Services.AddNew<CommunicationManagerService, ICommunicationManagerService>();
            RootWorkItem.Services.Get<IUIElementAdapterFactoryCatalog>().RegisterFactory(new DevComponentsUIElementAdapterFactory());
            // The map services offered for a dataset's location, shipped beside the program.
            GeoService.PathToMapServiceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServices.txt");
        }

        protected override void AfterShellCreated()
        {
            base.AfterShellCreated();
            RootWorkItem.UIExtensionSites.RegisterSite("MainToolbar", Shell.MainToolbar);
            RootWorkItem.UIExtensionSites.RegisterSite("MainToolbarOpenItemX", Shell.OpenItem);
            RootWorkItem.UIExtensionSites.RegisterSite("MainToolbarNewItemX", Shell.NewItem);
            RootWorkItem.UIExtensionSites.RegisterSite("MainToolbarBackRestore", Shell.BackupRestoreItem);
        }

        /// <summary>
        /// The modules are loaded: they add their menu items, start with no area shown, and the
        /// shell window runs.
        /// </summary>
        protected override void Start()
        {
            RootWorkItem.EventTopics["OnExtendMenu"].Fire(this, new EventArgs<string>("Database"), RootWorkItem, PublicationScope.Global);
            RootWorkItem.EventTopics["OnInitialSelect"].Fire(this, EventArgs.Empty, RootWorkItem, PublicationScope.Global);
            base.Start();
        }
    }
}
