/*
 * Starts the configuration module once the shell has loaded. Load fetches the authentication
 * service from the root work item and reads the licence mode from it. Only when that mode is not
 * None does it create a child work item controlled by ModuleController and run that controller;
 * with mode None, Load returns right after the base call and nothing of the module is started.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.Configuration.LibraryBaseHelper;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Microsoft.Practices.CompositeUI.Services;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// clazz for the configuration module
    /// The module controls all classes within the configuration module
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootWorkItem">the root workitem - given by  the interface</param>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            // The root work item is supplied by the object builder through the ServiceDependency
            // attribute. Load uses it both to look up services and as the parent of the module's
            // work item.
            this._rootWorkItem = rootWorkItem;
        }
        /// <summary>
        /// loads the module after the shell is loaded
        /// </summary>
        public override void Load()
        {
            base.Load();

            IAuthenticationService authService;

            authService = (IAuthenticationService)this._rootWorkItem.Services.Get(typeof(IAuthenticationService), true);
            // The same service object is cast to IActiveSRMSoftware, so a service that does not
            // implement it raises InvalidCastException here.
            IActiveSRMSoftware softInfoService = (IActiveSRMSoftware)authService;
            if (softInfoService.LicenceMode == SoftwareLicenceMode.None)
            {
                return;
            }
            // AddNew creates the controlled work item inside the root's WorkItems collection, and
            // Run is then called on its controller.
            ControlledWorkItem<Jalvanor.SRM3006.Configuration.ModuleController> moduleController = this._rootWorkItem.WorkItems.AddNew<ControlledWorkItem<Jalvanor.SRM3006.Configuration.ModuleController>>();
            moduleController.Controller.Run();
        }
    }
}
