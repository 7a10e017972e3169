using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Base of the presenters: the view sets itself as View, the container injects the WorkItem
    /// that holds the presenter.
    /// </summary>
    /// <typeparam name="TView">The view interface the presenter drives.</typeparam>
    public abstract class Presenter<TView> : IDisposable
    {
        private TView _view;
        private WorkItem _workItem;
        private bool _isActive;

        /// <summary>
        /// The WorkItem that built the presenter; views reach its event topics and items through it.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        public TView View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Set by presenters whose view belongs to the currently selected category.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// Called by the view once it is ready to be filled.
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// Closes the view in the workspace that shows it: the first parent control of the view that
        /// is a workspace. A view that is shown in no workspace is left as it is.
        /// </summary>
        protected void CloseView()
        {
            Control control = _view as Control;
            if (control == null)
            {
                return;
            }
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                IWorkspace workspace = parent as IWorkspace;
                if (workspace != null)
                {
                    workspace.Close(_view);
                    return;
                }
            }
        }

        /// <summary>
        /// The view disposes its presenter; the presenter then leaves its WorkItem.
        /// </summary>
        public void Dispose()
        {
            if (_workItem != null)
            {
                WorkItem workItem = _workItem;
                _workItem = null;
                workItem.Items.Remove(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}
