using DevComponents.DotNetBar;
using Microsoft.Practices.CompositeUI.Commands;

namespace DevComponentDockPanelWorkspace
{
    /// <summary>
    /// Connects DotNetBar button items to a command: the named event of a button executes the
    /// command, and the command's status enables or hides the buttons.
    /// </summary>
    public class DevComponentsButtonItemCommandAdapter : EventCommandAdapter<ButtonItem>
    {
        public DevComponentsButtonItemCommandAdapter(ButtonItem item, string eventName)
            : base(item, eventName)
        {
        }

        protected override void OnCommandChanged(Command command)
        {
            base.OnCommandChanged(command);
            foreach (ButtonItem item in Invokers.Keys)
            {
                item.Enabled = command.Status == CommandStatus.Enabled;
                item.Visible = command.Status != CommandStatus.Unavailable;
            }
        }
    }
}
