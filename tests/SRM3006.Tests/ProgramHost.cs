using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvanor.SRM3006.Shell;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace SRM3006.Tests
{
    /// <summary>
    /// The program started as Program.Main starts it (ShellApplication.Run: services, shell, the
    /// modules of ProfileCatalog.xml, OnExtendMenu, OnInitialSelect, the main window), on its own
    /// UI thread. Test code runs on that thread through Invoke; Dispose closes the main window.
    /// </summary>
    internal sealed class ProgramHost : IDisposable
    {
        private volatile ShellApplication _application;
        private SynchronizationContext _uiContext;
        private readonly Thread _thread;
        private Exception _failure;

        private ProgramHost()
        {
            _thread = new Thread(() =>
            {
                // Built on the UI thread, as Program.Main does. Invoke sends through the WinForms
                // synchronization context it sets there (under Mono the shell form's own Invoke
                // runs the code on the calling thread).
                try
                {
                    ShellApplication application = new ShellApplication();
                    _uiContext = SynchronizationContext.Current;
                    _application = application;
                    _application.Run();
                }
                catch (Exception ex) { _failure = ex; }
            });
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.IsBackground = true;
            _thread.Start();
            DateTime until = DateTime.Now.AddSeconds(60);
            while (_failure == null && (_application == null || Shell == null || !Shell.IsHandleCreated || !Shell.Visible))
            {
                if (DateTime.Now > until) throw new TimeoutException("The main window did not appear.");
                Thread.Sleep(50);
            }
            if (_failure != null) throw new InvalidOperationException("The program did not start.", _failure);
        }

        public static ProgramHost Start()
        {
            return new ProgramHost();
        }

        public ShellForm Shell
        {
            get { return _application.Shell; }
        }

        public WorkItem RootWorkItem
        {
            get { return _application.RootWorkItem; }
        }

        /// <summary>The WorkItem of the Database module (the controlled WorkItem its Module adds).</summary>
        public WorkItem DatabaseWorkItem
        {
            get { return Invoke(() => FindWorkItem(RootWorkItem, "Jalvanor.SRM3006.Database.ModuleController")); }
        }

        public T Invoke<T>(Func<T> code)
        {
            T result = default(T);
            Exception error = null;
            _uiContext.Send(state =>
            {
                try { result = code(); }
                catch (Exception ex) { error = ex; }
            }, null);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public void Invoke(Action code)
        {
            Invoke(() => { code(); return true; });
        }

        /// <summary>Runs a command as its toolbar button does.</summary>
        public void Execute(string command)
        {
            Invoke(() => RootWorkItem.Commands[command].Execute());
        }

        /// <summary>Fires a topic from the shell, as its toolbar or the program does.</summary>
        public void Fire(string topic, EventArgs args)
        {
            Invoke(() => RootWorkItem.EventTopics[topic].Fire(Shell, args, RootWorkItem, PublicationScope.Global));
        }

        /// <summary>Lets the UI thread handle what is queued (timers, BeginInvoke, paint).</summary>
        public void Idle(int milliseconds = 300)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Invoke(() => Application.DoEvents());
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            if (Shell != null && _thread.IsAlive)
            {
                _uiContext.Post(state => Shell.Close(), null);
                _thread.Join(30000);
            }
        }

        private static WorkItem FindWorkItem(WorkItem workItem, string controllerTypeName)
        {
            foreach (object item in workItem.Items.FindByType<object>())
            {
                if (item.GetType().FullName == controllerTypeName)
                    return workItem;
            }
            foreach (WorkItem child in workItem.WorkItems.FindByType<WorkItem>())
            {
                WorkItem found = FindWorkItem(child, controllerTypeName);
                if (found != null) return found;
            }
            return null;
        }
    }
}
