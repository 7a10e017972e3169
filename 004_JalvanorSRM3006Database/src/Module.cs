/*
 * Starts the database module's controller when the software licence allows it. The constructor
 * stores the injected root work item. Load then fetches the authentication service from that work
 * item's services and reads it as the active software record. Only when its licence mode is not
 * Inactive does Load add a new controlled child work item and run its ModuleController; otherwise
 * the module loads without one.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Primitive;
using Jalvanor.SRM3006.Infrastructure.Library.Services;

namespace Jalvanor.SRM3006.Database
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }


        public override void Load()
        {
            base.Load();

            IAuthenticationService authSrv = (IAuthenticationService)_rootWorkItem.Services.Get(typeof(IAuthenticationService), true);

            IActiveSRMSoftware srmSw = (IActiveSRMSoftware)authSrv;

            if (srmSw.LicenceMode != SoftwareLicenceMode.Inactive)
            {
                ControlledWorkItem<ModuleController> dbWIobj = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
                dbWIobj.Controller.Run();
            }
        }
    }
}
