// Stand-in for the Composite UI Application Block's WinForms start (FormShellApplication): the shell
// form is added to the root WorkItem (so its workspaces are registered by name) before the modules
// load, and the application runs it as its main form.
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public abstract class FormShellApplication<TWorkItem, TShell> : CabApplication<TWorkItem>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        private TShell _shell;

        protected FormShellApplication()
        {
            // UserInterface subscribers wired from now on are called on this thread.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        public TShell Shell
        {
            get { return _shell; }
        }

        protected virtual void AfterShellCreated()
        {
        }

        protected override void OnRootWorkItemInitialized()
        {
            _shell = RootWorkItem.Items.AddNew<TShell>();
            AfterShellCreated();
        }

        protected override void Start()
        {
            Application.Run(Shell);
        }
    }
}
