// Stand-in for the Composite UI Application Block's WinForms DeckWorkspace: a control that shows
// its smart parts stacked like a deck of cards, filling it, the active one in front.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class DeckWorkspace : Control, IComposableWorkspace<Control, SmartPartInfo>
    {
        private readonly WorkspaceComposer<Control, SmartPartInfo> _composer;

        public DeckWorkspace()
        {
            _composer = new WorkspaceComposer<Control, SmartPartInfo>(this);
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return _composer.SmartParts; }
        }

        public void Close(object smartPart)
        {
            _composer.Close(smartPart);
        }

        public void Hide(object smartPart)
        {
            _composer.Hide(smartPart);
        }

        public void Show(object smartPart)
        {
            _composer.Show(smartPart);
        }

        /// <summary>
        /// The active part is shown in front.
        /// </summary>
        public void OnActivate(Control smartPart)
        {
            smartPart.Visible = true;
            smartPart.BringToFront();
        }

        public void OnApplySmartPartInfo(Control smartPart, SmartPartInfo smartPartInfo)
        {
        }

        public void OnShow(Control smartPart, SmartPartInfo smartPartInfo)
        {
            smartPart.Dock = DockStyle.Fill;
            Controls.Add(smartPart);
        }

        public void OnHide(Control smartPart)
        {
            smartPart.Visible = false;
        }

        public void OnClose(Control smartPart)
        {
            Controls.Remove(smartPart);
        }

        /// <summary>
        /// Nobody listens to a deck's activations.
        /// </summary>
        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
        }

        /// <summary>
        /// Nobody cancels the closing of a deck's parts.
        /// </summary>
        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
        }

        public SmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return new SmartPartInfo(source.Title, source.Description);
        }
    }
}
