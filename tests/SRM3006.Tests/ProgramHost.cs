using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseMainView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Shell;
using Microsoft.Practices.CompositeUI;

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
        /// of a synchronization context (a BackgroundWorker's completion, BeginInvoke after a
        /// modal dialog) to the thread that used it first, so a program on a later thread would
        /// never get it.
        /// </summary>
        private static readonly BlockingCollection<Action> s_runs = new BlockingCollection<Action>();

        private readonly ManualResetEvent _ended = new ManualResetEvent(false);
        private volatile ShellApplication _application;
        private Exception _failure;

        static ProgramHost()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action run in s_runs.GetConsumingEnumerable()) run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private ProgramHost()
        {
            s_runs.Add(() =>
            {
                // Built on the UI thread, as Program.Main does: the WinForms synchronization context
                // that it sets there brings the BackgroundWorkers' completions back to that thread.
                try
                {
                    _application = new ShellApplication();
                    _application.Run();
                }
                catch (Exception ex) { _failure = ex; }
                finally { _ended.Set(); }
            });
            DateTime until = DateTime.Now.AddSeconds(60);
            while (_failure == null && (_application == null || Shell == null || !Shell.IsHandleCreated || !Shell.Visible))
            {
                if (DateTime.Now > until) throw new TimeoutException("The main window did not appear.");
                Thread.Sleep(50);
            }
            if (_failure != null) throw new InvalidOperationException("The program did not start.", _failure);
            // The modules' views load while the window first shows: wait until the UI thread is idle.
            ManualResetEvent idle = new ManualResetEvent(false);
            EventHandler onIdle = (s, e) => idle.Set();
            Invoke(() => Application.Idle += onIdle);
            idle.WaitOne(60000);
            Invoke(() => Application.Idle -= onIdle);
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

        /// <summary>The main view of the Database area (its toolbar buttons).</summary>
        public DatabaseMainView DatabaseMainView
        {
            get { return DatabaseWorkItem.SmartParts.FindByType<DatabaseMainView>().Single(); }
        }

        /// <summary>A list view of the Database area: "ViewDatabase" or "ViewDeviceMemory".</summary>
        public DatabaseListBaseView DatabaseListView(string id)
        {
            return (DatabaseListBaseView)DatabaseWorkItem.SmartParts[id];
        }

        public T Invoke<T>(Func<T> code)
        {
            return (T)Shell.Invoke(code);
        }

        public void Invoke(Action code)
        {
            Shell.Invoke(code);
        }

        /// <summary>Runs a command as its toolbar button does.</summary>
        public void Execute(string command)
        {
            Invoke(() => RootWorkItem.Commands[command].Execute());
        }

        /// <summary>
        /// Runs a user action on the UI thread that may open modal dialogs (file dialogs, message
        /// boxes, forms): each dialog that shows is handed to answer, on the UI thread, to act on
        /// it as the user would, until the action has returned. An answer that opens a further
        /// dialog posts its click (BeginInvoke).
        /// </summary>
        public void Run(Action action, Action<Form> answer)
        {
            bool done = false;
            Exception failure = null;
            Shell.BeginInvoke(new Action(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ex; }
                finally { done = true; }
            }));
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!done)
            {
                if (DateTime.Now > until) throw new TimeoutException("The action did not end.");
                Thread.Sleep(100);
                Invoke(() =>
                {
                    List<Form> forms = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                        if (form != Shell && form.Visible) forms.Add(form);
                    forms.ForEach(answer);
                });
            }
            if (failure != null) throw new InvalidOperationException("The action failed.", failure);
        }

        /// <summary>
        /// Runs a user action as Run does: the message boxes it opens are answered with their
        /// first button, other dialogs are handed to otherDialog. Then lets the UI thread handle
        /// what is queued (Idle). Returns the texts of the message boxes.
        /// </summary>
        public List<string> RunAnswering(Action action, Action<Form> otherDialog = null)
        {
            List<string> messages = new List<string>();
            Run(action, form =>
            {
                if (!AnswerMessageBox(form, messages) && otherDialog != null)
                    otherDialog(form);
            });
            Idle();
            return messages;
        }

        /// <summary>
        /// If the form is one of the program's message boxes: adds its text to messages and
        /// presses its first button (OK, Yes), as the user does.
        /// </summary>
        public static bool AnswerMessageBox(Form form, List<string> messages)
        {
            if (!(form is MessageBoxView)) return false;
            messages.Add(MessageText(form));
            ((Button)form.AcceptButton).PerformClick();
            return true;
        }

        /// <summary>The text of one of the program's message boxes.</summary>
        public static string MessageText(Form messageBox)
        {
            return messageBox.Controls.OfType<Label>().Single().Text;
        }

        /// <summary>A control or item that a view or form keeps in a field of its own.</summary>
        public static T Field<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Clicks a button or toolbar item that a view or form keeps in a field, as the user does.</summary>
        public static void Click(object owner, string field)
        {
            Click(Field<object>(owner, field));
        }

        /// <summary>Clicks a button or toolbar item as the user does.</summary>
        public static void Click(object item)
        {
            if (item is Button)
                ((Button)item).PerformClick();
            else
                item.GetType().GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        /// <summary>Every control of a type inside root, at any depth, parents before their children.</summary>
        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in All<T>(child))
                    yield return found;
            }
        }

        /// <summary>The button with the text of the given id pressed, if a dialog shows it (enabled and visible).</summary>
        public static void Press(Control dialog, string textId)
        {
            Button button = All<Button>(dialog).FirstOrDefault(b => b.Text == LanguagePicker.Instance.GetValueForID(textId) && b.Enabled && b.Visible);
            if (button != null) button.PerformClick();
        }

        /// <summary>Types a path into a file dialog and confirms it, as the user does.</summary>
        public static void AnswerFileDialog(Form dialog, string path)
        {
            foreach (Control control in dialog.Controls)
                if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    control.Text = path;
            foreach (Control control in dialog.Controls)
                if (control is Button && (control.Text == "Save" || control.Text == "Open"))
                    ((Button)control).PerformClick();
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
                Shell.BeginInvoke(new Action(() => Shell.Close()));
                _ended.WaitOne(30000);
            }
            // The next program reads the user settings anew, as a new process does; the views of
            // this one stay subscribed to the old settings object only.
            typeof(SRMUserSettings).GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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
