using System;
using System.Collections.Concurrent;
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
    /// UI thread (one for the whole test run). Test code runs on that thread through Invoke;
    /// Dispose closes the main window.
    /// </summary>
    internal sealed class ProgramHost : IDisposable
    {
        /// <summary>
        /// Every host of the test run runs on this one UI thread: Mono's WinForms posts the work
        /// of its synchronization context (EventFilter) through one static control, made on the
        /// thread that used it first, so a program on a later thread would never get it.
        /// </summary>
        private static readonly BlockingCollection<Action> s_runs = new BlockingCollection<Action>();

        /// <summary>
        /// A control made on the UI thread, through which Invoke runs code there (Mono does not
        /// marshal calls through the shell form itself).
        /// </summary>
        private static Control s_uiControl;

        private readonly ShellApplication _application = new ShellApplication();
        private readonly ManualResetEvent _ended = new ManualResetEvent(false);
        private Exception _failure;

        private ProgramHost()
        {
            s_runs.Add(() =>
            {
                try { _application.Run(); }
                catch (Exception ex) { _failure = ex; }
                finally { _ended.Set(); }
            });
            DateTime until = DateTime.Now.AddSeconds(60);
            while (_failure == null && (Shell == null || !Shell.IsHandleCreated || !Shell.Visible))
            {
                if (DateTime.Now > until) throw new TimeoutException("The main window did not appear.");
                Thread.Sleep(50);
            }
            if (_failure != null) throw new InvalidOperationException("The program did not start.", _failure);
        }

        public static ProgramHost Start()
        {
            lock (s_runs)
            {
                if (s_uiControl == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        s_uiControl = new Control();
                        s_uiControl.CreateControl();
                        ready.Set();
                        foreach (Action run in s_runs.GetConsumingEnumerable()) run();
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
            }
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
            return (T)s_uiControl.Invoke(code);
        }

        public void Invoke(Action code)
        {
            s_uiControl.Invoke(code);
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
            if (Shell != null && !_ended.WaitOne(0))
            {
                s_uiControl.BeginInvoke(new Action(() => Shell.Close()));
                _ended.WaitOne(30000);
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
