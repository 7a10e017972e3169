// Stand-in for the Composite UI Application Block's smart-part workspaces (ISmartPartInfo,
// SmartPartInfo, IWorkspace, IComposableWorkspace, WorkspaceComposer, the workspace event args): the composer keeps a workspace's parts and active part and calls the workspace's
// On* methods to do the showing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    public interface ISmartPartInfo
    {
        string Title { get; }

        string Description { get; }
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo()
        {
        }

        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }

        public string Description { get; set; }
    }

    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// What the program asks of a workspace it finds by name or among a view's parents.
    /// </summary>
    public interface IWorkspace
    {
        ReadOnlyCollection<object> SmartParts { get; }

        void Close(object smartPart);

        void Hide(object smartPart);

        void Show(object smartPart);
    }

    /// <summary>
    /// A workspace that lets a WorkspaceComposer keep its parts: the composer calls the On*
    /// methods to change the display and the Raise* methods to announce it.
    /// </summary>
    public interface IComposableWorkspace<TSmartPart, TSmartPartInfo> : IWorkspace
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        void OnActivate(TSmartPart smartPart);

        void OnApplySmartPartInfo(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnShow(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnHide(TSmartPart smartPart);

        void OnClose(TSmartPart smartPart);

        void RaiseSmartPartActivated(WorkspaceEventArgs e);

        void RaiseSmartPartClosing(WorkspaceCancelEventArgs e);

        TSmartPartInfo ConvertFrom(ISmartPartInfo source);
    }

    /// <summary>
    /// Keeps the parts shown in a workspace and the active one. A part the workspace does not hold
    /// throws ArgumentException (Show excepted); a SmartPartInfo of another type is converted by
    /// the workspace's ConvertFrom.
    /// </summary>
    public class WorkspaceComposer<TSmartPart, TSmartPartInfo>
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        private readonly IComposableWorkspace<TSmartPart, TSmartPartInfo> _workspace;
        private readonly List<TSmartPart> _smartParts = new List<TSmartPart>();
        private object _activeSmartPart;

        public WorkspaceComposer(IComposableWorkspace<TSmartPart, TSmartPartInfo> workspace)
        {
            _workspace = workspace;
        }

        /// <summary>
        /// A copy: closing parts while going through it is allowed.
        /// </summary>
        public ReadOnlyCollection<object> SmartParts
        {
            get { return new ReadOnlyCollection<object>(_smartParts.ConvertAll(part => (object)part)); }
        }

        public object ActiveSmartPart
        {
            get { return _activeSmartPart; }
        }

        /// <summary>
        /// Makes the part the active one; nothing happens when it already is.
        /// </summary>
        public void Activate(object smartPart)
        {
            TSmartPart part = Held(smartPart);
            if (ReferenceEquals(_activeSmartPart, smartPart))
            {
                return;
            }
            _workspace.OnActivate(part);
            _activeSmartPart = smartPart;
            _workspace.RaiseSmartPartActivated(new WorkspaceEventArgs(smartPart));
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _workspace.OnApplySmartPartInfo(Held(smartPart), Convert(smartPartInfo));
        }

        /// <summary>
        /// Asks the workspace's SmartPartClosing listeners, then removes the part.
        /// </summary>
        public void Close(object smartPart)
        {
            TSmartPart part = Held(smartPart);
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs();
            _workspace.RaiseSmartPartClosing(e);
            if (e.Cancel)
            {
                return;
            }
            _workspace.OnClose(part);
            _smartParts.Remove(part);
            if (ReferenceEquals(_activeSmartPart, smartPart))
            {
                _activeSmartPart = null;
            }
        }

        public void Hide(object smartPart)
        {
            _workspace.OnHide(Held(smartPart));
            if (ReferenceEquals(_activeSmartPart, smartPart))
            {
                _activeSmartPart = null;
            }
        }

        /// <summary>
        /// A new part is shown with a default SmartPartInfo; a part already held is activated.
        /// </summary>
        public void Show(object smartPart)
        {
            if (smartPart is TSmartPart && _smartParts.Contains((TSmartPart)smartPart))
            {
                Activate(smartPart);
            }
            else
            {
                Show(smartPart, new TSmartPartInfo());
            }
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            if (!(smartPart is TSmartPart))
            {
                throw new ArgumentException("The smart part is not a " + typeof(TSmartPart) + ".", "smartPart");
            }
            TSmartPart part = (TSmartPart)smartPart;
            TSmartPartInfo info = Convert(smartPartInfo);
            if (_smartParts.Contains(part))
            {
                _workspace.OnApplySmartPartInfo(part, info);
            }
            else
            {
                // Held before OnShow, because showing may already activate the part.
                _smartParts.Add(part);
                try
                {
                    _workspace.OnShow(part, info);
                }
                catch
                {
                    _smartParts.Remove(part);
                    throw;
                }
            }
            Activate(smartPart);
        }

        private TSmartPart Held(object smartPart)
        {
            if (!(smartPart is TSmartPart) || !_smartParts.Contains((TSmartPart)smartPart))
            {
                throw new ArgumentException("The smart part is not in this workspace.", "smartPart");
            }
            return (TSmartPart)smartPart;
        }

        private TSmartPartInfo Convert(ISmartPartInfo smartPartInfo)
        {
            if (smartPartInfo == null)
            {
                return new TSmartPartInfo();
            }
            return smartPartInfo is TSmartPartInfo ? (TSmartPartInfo)smartPartInfo : _workspace.ConvertFrom(smartPartInfo);
        }
    }
}
