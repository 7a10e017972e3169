// Stand-in for the Composite UI Application Block's commands (Command, the command collection,
// CommandStatus, CommandAdapter, EventCommandAdapter<TInvoker>): [CommandHandler] methods run when
// the command executes, and an adapter executes it when its invoker raises the named event.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public enum CommandStatus
    {
        Enabled,
        Unavailable
    }

    public class Command
    {
        internal Command()
        {
        }

        /// <summary>
        /// Nothing disables a command: it is always enabled.
        /// </summary>
        public CommandStatus Status
        {
            get { return CommandStatus.Enabled; }
        }

        /// <summary>
        /// The [CommandHandler] methods of the built objects.
        /// </summary>
        public event EventHandler ExecuteAction;

        public void Execute()
        {
            if (ExecuteAction != null)
            {
                ExecuteAction(this, EventArgs.Empty);
            }
        }

        public void AddCommandAdapter(CommandAdapter adapter)
        {
            adapter.ExecuteCommand += delegate { Execute(); };
            adapter.AddCommand(this);
        }
    }

    /// <summary>
    /// The commands by name; an unknown name creates the command.
    /// </summary>
    public class CommandCollection
    {
        private readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>();

        internal CommandCollection()
        {
        }

        public Command this[string name]
        {
            get
            {
                Command command;
                if (!_commands.TryGetValue(name, out command))
                {
                    command = new Command();
                    _commands.Add(name, command);
                }
                return command;
            }
        }
    }

    /// <summary>
    /// Connects UI elements to commands: FireCommand executes them, OnCommandChanged shows their
    /// status when a command is added.
    /// </summary>
    public abstract class CommandAdapter
    {
        public event EventHandler ExecuteCommand;

        public virtual void AddCommand(Command command)
        {
            OnCommandChanged(command);
        }

        protected virtual void FireCommand()
        {
            if (ExecuteCommand != null)
            {
                ExecuteCommand(this, EventArgs.Empty);
            }
        }

        protected virtual void OnCommandChanged(Command command)
        {
        }
    }

    /// <summary>
    /// Executes its commands when the invoker raises the named event (any EventArgs-based
    /// signature).
    /// </summary>
    public class EventCommandAdapter<TInvoker> : CommandAdapter where TInvoker : class
    {
        public EventCommandAdapter(TInvoker invoker, string eventName)
        {
            EventInfo eventInfo = invoker.GetType().GetEvent(eventName);
            if (eventInfo == null)
            {
                throw new ArgumentException(invoker.GetType() + " has no event " + eventName + ".", "eventName");
            }
            MethodInfo handler = typeof(EventCommandAdapter<TInvoker>).GetMethod("InvokerEventHandler", BindingFlags.NonPublic | BindingFlags.Instance);
            eventInfo.AddEventHandler(invoker, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
            Invokers = new Dictionary<TInvoker, List<string>>();
            Invokers.Add(invoker, new List<string> { eventName });
        }

        /// <summary>
        /// The invoker and the events that execute the commands.
        /// </summary>
        public Dictionary<TInvoker, List<string>> Invokers { get; private set; }

        private void InvokerEventHandler(object sender, EventArgs e)
        {
            FireCommand();
        }
    }
}
