using Microsoft.Practices.CompositeUI;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Base of a module's controller: it lives in a ControlledWorkItem and is started by Run.
    /// </summary>
    public abstract class WorkItemController
    {
        private WorkItem _workItem;

        /// <summary>
        /// The ControlledWorkItem that holds the controller.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        public virtual void Run()
        {
        }

        /// <summary>
        /// Builds a new view as a smart part of the WorkItem and shows it in the named workspace.
        /// </summary>
        protected TView ShowViewInWorkspace<TView>(string workspaceName)
        {
            TView view = _workItem.SmartParts.AddNew<TView>();
            _workItem.Workspaces[workspaceName].Show(view);
            return view;
        }
    }
}
