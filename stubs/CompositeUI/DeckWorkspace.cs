// Stand-in for the Composite UI Application Block's WinForms DeckWorkspace: a control that shows
// its smart parts stacked like a deck of cards, filling it, the active one in front.
using System;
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

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public ReadOnlyCollection<object> SmartParts
        {
            get { return _composer.SmartParts; }
        }

        public object ActiveSmartPart
        {
            get { return _composer.ActiveSmartPart; }
        }

        public void Activate(object smartPart)
        {
            _composer.Activate(smartPart);
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _composer.ApplySmartPartInfo(smartPart, smartPartInfo);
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

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _composer.Show(smartPart, smartPartInfo);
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

        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, e);
            }
        }

        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
        }

        public SmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return new SmartPartInfo(source.Title, source.Description);
        }
    }
}
