using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Practices.CompositeUI.SmartParts;


namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    /// <summary>
    /// Extends the base SmartPartInfo with where the docking host should place the part, how large
    /// it starts, and whether its tab can be closed.
    /// </summary>
    public class DevComponentsDockPanelWorkspaceSmartPartInfo : SmartPartInfo
    {
        //The default dock where the SmartPart will be docked into.
        private DevComponentDockPanelWorkspaceDockStyle _dockStyle;

        //The default size of the SmartPart.
        private System.Drawing.Size _size;

        //If true, a window close button will appear next to the 
        //tab for the smart part, if displayed in a tab.
        private bool _showCloseButton;


        //Create a new SmartPart info object with all defaults.
        public DevComponentsDockPanelWorkspaceSmartPartInfo()
        {
        }


        /// <summary>
        /// Only this constructor turns the close button on; the parameterless one leaves it false,
        /// so the two constructors give different defaults.
        /// </summary>
        public DevComponentsDockPanelWorkspaceSmartPartInfo(string Title, string Description)
            : base(Title, Description)
        {
            _showCloseButton = true;
        }


        public DevComponentDockPanelWorkspaceDockStyle DockStyle
        {
            get
            {
                return _dockStyle;
            }
            set
            {
                _dockStyle = value;
            }
        }


        /// <summary>
        /// Defaults to an empty size until set.
        /// </summary>
        public System.Drawing.Size Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public bool ShowCloseButton
        {
            get
            {
                return _showCloseButton;
            }
            set
            {
                _showCloseButton = value;
            }
        }
    }

    /// <summary>
    /// None is the first member and so the default, and a new info object starts undocked unless
    /// DockStyle is set.
    /// </summary>
    public enum DevComponentDockPanelWorkspaceDockStyle
    {
        None,
        Top,
        TopNested,
        Bottom,
        BottomNested,
        Left,
        LeftNested,
        Right,
        RightNested,
        Document
    }
}

namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    /// <summary>
    /// A CAB workspace over DotNetBar docking: each SmartPart shown in it becomes a dock tab in a bar
    /// of its own, docked where its DevComponentsDockPanelWorkspaceSmartPartInfo says. Document (and
    /// None) parts fill the middle side by side; Left, Right, Top and Bottom parts open a new strip at
    /// that edge, the Nested styles join the outermost strip already there. A part starts with the
    /// Size of its info, else with its own size.
    /// </summary>
    public partial class DevComponentDockPanelWorkspace : UserControl, IComposableWorkspace<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>
    {
        #region Private attributes

        private readonly WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo> _composer;

        private readonly Dictionary<Control, DockedPart> _dockedParts = new Dictionary<Control, DockedPart>();

        /// <summary>
        /// The strips of each dock site, outermost first; each strip holds its parts in order.
        /// </summary>
        private readonly Dictionary<DockSite, List<List<DockedPart>>> _strips = new Dictionary<DockSite, List<List<DockedPart>>>();

        #endregion

        public DevComponentDockPanelWorkspace()
        {
            _composer = new WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>(this);

            InitializeComponent();

            foreach (DockSite dockSite in new[] { _leftDockSite, _rightDockSite, _topDockSite, _bottomDockSite, _fillDockSite })
            {
                _strips.Add(dockSite, new List<List<DockedPart>>());
            }
        }

        #region IComposableWorkspace<Control, DevComponentsDockPanelWorkspaceSmartPartInfo> Members

        /// <summary>
        /// A plain SmartPartInfo keeps its title and description and docks as None.
        /// </summary>
        public DevComponentsDockPanelWorkspaceSmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return new DevComponentsDockPanelWorkspaceSmartPartInfo(source.Title, source.Description);
        }

        public void OnActivate(Control smartPart)
        {
            BarUtilities.SetDockContainerVisible(_dockedParts[smartPart].DockContainerItem, true);
            smartPart.Focus();
        }

        /// <summary>
        /// A new title renames the tab; a part that is shown already keeps its place.
        /// </summary>
        public void OnApplySmartPartInfo(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo)
        {
            if (!string.IsNullOrEmpty(smartPartInfo.Title))
            {
                _dockedParts[smartPart].DockContainerItem.Text = smartPartInfo.Title;
                _dockedParts[smartPart].Bar.Text = smartPartInfo.Title;
            }
        }

        public void OnShow(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo)
        {
            string title = string.IsNullOrEmpty(smartPartInfo.Title) ? smartPart.Text : smartPartInfo.Title;
            // Taken before the part is docked into its panel, which resizes it.
            Size size = smartPartInfo.Size.IsEmpty ? smartPart.Size : smartPartInfo.Size;

            var panelDockContainer = new PanelDockContainer();
            panelDockContainer.Name = smartPart.Name + "PanelDockContainer";
            smartPart.Dock = DockStyle.Fill;
            panelDockContainer.Controls.Add(smartPart);

            var dockContainerItem = new DockContainerItem(smartPart.Name + "ContainerItem");
            dockContainerItem.Text = title;
            dockContainerItem.Control = panelDockContainer;

            var bar = new Bar();
            bar.Name = smartPart.Name + "Bar";
            bar.Text = title;
            bar.LayoutType = eLayoutType.DockContainer;
            bar.GrabHandleStyle = eGrabHandleStyle.Caption;
            bar.AutoSyncBarCaption = true;
            bar.CanCustomize = false;
            bar.Stretch = true;
            bar.Style = eDotNetBarStyle.Office2007;
            bar.Controls.Add(panelDockContainer);
            bar.Items.Add(dockContainerItem);

            var dockedPart = new DockedPart();
            dockedPart.Bar = bar;
            dockedPart.DockContainerItem = dockContainerItem;
            dockedPart.Size = size;
            dockedPart.DockSite = GetDockSite(smartPartInfo.DockStyle);

            List<List<DockedPart>> strips = _strips[dockedPart.DockSite];
            bool nested = smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.LeftNested
                || smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.RightNested
                || smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.TopNested
                || smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.BottomNested;
            // The middle has one strip only: documents stand side by side in it.
            if (strips.Count > 0 && (nested || dockedPart.DockSite == _fillDockSite))
            {
                strips[0].Add(dockedPart);
            }
            else
            {
                strips.Insert(0, new List<DockedPart> { dockedPart });
            }

            _dockedParts.Add(smartPart, dockedPart);
            dockedPart.DockSite.Controls.Add(bar);
            ArrangeDockSite(dockedPart.DockSite);
        }

        public void OnHide(Control smartPart)
        {
            BarUtilities.SetDockContainerVisible(_dockedParts[smartPart].DockContainerItem, false);
        }

        /// <summary>
        /// Takes the part out of its bar and removes the bar; the part itself is not disposed.
        /// </summary>
        public void OnClose(Control smartPart)
        {
            DockedPart dockedPart = _dockedParts[smartPart];
            _dockedParts.Remove(smartPart);
            dockedPart.DockContainerItem.Control.Controls.Remove(smartPart);

            List<List<DockedPart>> strips = _strips[dockedPart.DockSite];
            List<DockedPart> strip = strips.Find(s => s.Contains(dockedPart));
            strip.Remove(dockedPart);
            if (strip.Count == 0)
            {
                strips.Remove(strip);
            }
            dockedPart.DockSite.Controls.Remove(dockedPart.Bar);
            dockedPart.Bar.Dispose();
            ArrangeDockSite(dockedPart.DockSite);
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

        #endregion

        #region IWorkspace Members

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

        #endregion

        #region Private methods

        private DockSite GetDockSite(DevComponentDockPanelWorkspaceDockStyle dockStyle)
        {
            switch (dockStyle)
            {
                case DevComponentDockPanelWorkspaceDockStyle.Left:
                case DevComponentDockPanelWorkspaceDockStyle.LeftNested:
                    return _leftDockSite;
                case DevComponentDockPanelWorkspaceDockStyle.Right:
                case DevComponentDockPanelWorkspaceDockStyle.RightNested:
                    return _rightDockSite;
                case DevComponentDockPanelWorkspaceDockStyle.Top:
                case DevComponentDockPanelWorkspaceDockStyle.TopNested:
                    return _topDockSite;
                case DevComponentDockPanelWorkspaceDockStyle.Bottom:
                case DevComponentDockPanelWorkspaceDockStyle.BottomNested:
                    return _bottomDockSite;
                default:
                    return _fillDockSite;
            }
        }

        /// <summary>
        /// Gives the dock site a new layout tree from its strips. At the left and right (and in the
        /// middle) the strips are columns, at the top and bottom rows; the outermost strip lies at the
        /// edge. An edge site is made as wide (or high) as its strips together.
        /// </summary>
        private void ArrangeDockSite(DockSite dockSite)
        {
            List<List<DockedPart>> strips = _strips[dockSite];
            bool columns = dockSite.Dock != DockStyle.Top && dockSite.Dock != DockStyle.Bottom;

            var stripContainers = new List<DocumentBaseContainer>();
            int extent = 0;
            foreach (List<DockedPart> strip in strips)
            {
                var barContainers = new List<DocumentBaseContainer>();
                int thickness = 0;
                foreach (DockedPart dockedPart in strip)
                {
                    barContainers.Add(new DocumentBarContainer(dockedPart.Bar, dockedPart.Size.Width, dockedPart.Size.Height));
                    thickness = Math.Max(thickness, columns ? dockedPart.Size.Width : dockedPart.Size.Height);
                }
                extent += thickness;
                // In the middle the parts of the one strip stand side by side.
                eOrientation along = dockSite == _fillDockSite ? eOrientation.Horizontal
                    : (columns ? eOrientation.Vertical : eOrientation.Horizontal);
                stripContainers.Add(new DocumentDockContainer(barContainers.ToArray(), along));
            }
            if (dockSite.Dock == DockStyle.Right || dockSite.Dock == DockStyle.Bottom)
            {
                stripContainers.Reverse();
            }
            dockSite.DocumentDockContainer = new DocumentDockContainer(stripContainers.ToArray(),
                columns ? eOrientation.Horizontal : eOrientation.Vertical);

            if (dockSite != _fillDockSite && extent > 0)
            {
                if (columns)
                {
                    dockSite.Width = extent;
                }
                else
                {
                    dockSite.Height = extent;
                }
            }
        }

        #endregion

        /// <summary>
        /// A shown part: its bar and tab, the dock site holding them and the size it asked for.
        /// </summary>
        private class DockedPart
        {
            public Bar Bar;
            public DockContainerItem DockContainerItem;
            public DockSite DockSite;
            public Size Size;
        }
    }
}
