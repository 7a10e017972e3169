// Stand-in for DotNetBar docking: DotNetBarManager (its dock sites, SaveLayout/LoadLayout to an XML
// layout file), DockSite (lays its bars out after its DocumentDockContainer tree), PanelDockContainer
// and the DocumentDockContainer/DocumentBarContainer layout tree. Bars stay docked where the designer
// put them; the user resizes them with the splitters between them and at a side site's inner edge;
// the layout file keeps the sizes of the dock sites and bars, whether each bar is shown and its
// selected tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
    /// <summary>A node of a dock site's layout tree.</summary>
    public abstract class DocumentBaseContainer
    {
        internal abstract bool HasVisibleBar { get; }
        internal abstract int LayoutWidth { get; }
        internal abstract int LayoutHeight { get; }

        internal abstract void CollectBars(List<DocumentBarContainer> bars);

        /// <summary>Widens (horizontal) or heightens the part by a number of pixels.</summary>
        internal abstract void Resize(bool horizontal, int pixels);
    }

    /// <summary>A bar in the layout tree with its size.</summary>
    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            Width = width;
            Height = height;
        }

        internal Bar Bar { get; }
        internal int Width { get; set; }
        internal int Height { get; set; }
        internal override bool HasVisibleBar => Bar != null && Bar.OwnVisible;
        internal override int LayoutWidth => Math.Max(1, Width);
        internal override int LayoutHeight => Math.Max(1, Height);

        internal override void CollectBars(List<DocumentBarContainer> bars)
        {
            bars.Add(this);
        }

        internal override void Resize(bool horizontal, int pixels)
        {
            if (horizontal)
            {
                Width += pixels;
            }
            else
            {
                Height += pixels;
            }
        }
    }

    /// <summary>Containers laid side by side (Horizontal) or one above the other (Vertical).</summary>
    public class DocumentDockContainer : DocumentBaseContainer
    {
        internal const int SplitterWidth = 3;

        public DocumentDockContainer()
            : this(new DocumentBaseContainer[0], eOrientation.Horizontal)
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents = new List<DocumentBaseContainer>(documents);
            Orientation = orientation;
        }

        internal List<DocumentBaseContainer> Documents { get; }
        internal eOrientation Orientation { get; }
        internal override bool HasVisibleBar => Documents.Exists(d => d.HasVisibleBar);
        internal override int LayoutWidth => Sum(true);
        internal override int LayoutHeight => Sum(false);

        private int Sum(bool width)
        {
            bool along = width == (Orientation == eOrientation.Horizontal);
            int result = 0;
            foreach (DocumentBaseContainer document in Documents)
            {
                if (!document.HasVisibleBar)
                {
                    continue;
                }
                int size = width ? document.LayoutWidth : document.LayoutHeight;
                result = along ? result + size : Math.Max(result, size);
            }
            return Math.Max(1, result);
        }

        internal override void CollectBars(List<DocumentBarContainer> bars)
        {
            foreach (DocumentBaseContainer document in Documents)
            {
                document.CollectBars(bars);
            }
        }

        /// <summary>Along its orientation the last part takes the pixels, across it every part.</summary>
        internal override void Resize(bool horizontal, int pixels)
        {
            List<DocumentBaseContainer> visible = Documents.FindAll(d => d.HasVisibleBar);
            if (visible.Count == 0)
            {
                return;
            }
            if (horizontal == (Orientation == eOrientation.Horizontal))
            {
                visible[visible.Count - 1].Resize(horizontal, pixels);
                return;
            }
            foreach (DocumentBaseContainer document in visible)
            {
                document.Resize(horizontal, pixels);
            }
        }

        /// <summary>
        /// Shares the rectangle among the children with visible bars, in proportion to their sizes,
        /// and notes the splitter between each two of them.
        /// </summary>
        internal static void Arrange(DocumentBaseContainer container, Rectangle bounds, List<DockSplitter> splitters)
        {
            DocumentBarContainer barContainer = container as DocumentBarContainer;
            if (barContainer != null)
            {
                if (barContainer.HasVisibleBar)
                {
                    barContainer.Bar.Bounds = bounds;
                }
                return;
            }
            DocumentDockContainer dock = (DocumentDockContainer)container;
            List<DocumentBaseContainer> visible = dock.Documents.FindAll(d => d.HasVisibleBar);
            bool horizontal = dock.Orientation == eOrientation.Horizontal;
            int space = (horizontal ? bounds.Width : bounds.Height) - SplitterWidth * Math.Max(0, visible.Count - 1);
            int total = 0;
            foreach (DocumentBaseContainer document in visible)
            {
                total += horizontal ? document.LayoutWidth : document.LayoutHeight;
            }
            int position = horizontal ? bounds.X : bounds.Y;
            int end = horizontal ? bounds.Right : bounds.Bottom;
            for (int i = 0; i < visible.Count; i++)
            {
                int nominal = horizontal ? visible[i].LayoutWidth : visible[i].LayoutHeight;
                int length = i == visible.Count - 1 ? end - position : (int)((long)Math.Max(0, space) * nominal / Math.Max(1, total));
                Rectangle part = horizontal ? new Rectangle(position, bounds.Y, Math.Max(0, length), bounds.Height)
                                            : new Rectangle(bounds.X, position, bounds.Width, Math.Max(0, length));
                Arrange(visible[i], part, splitters);
                if (i < visible.Count - 1)
                {
                    Rectangle gap = horizontal ? new Rectangle(position + length, bounds.Y, SplitterWidth, bounds.Height)
                                               : new Rectangle(bounds.X, position + length, bounds.Width, SplitterWidth);
                    splitters.Add(new DockSplitter(gap, horizontal, visible[i], visible[i + 1]));
                }
                position += length + SplitterWidth;
            }
        }
    }

    /// <summary>The splitter between two parts of a dock site, which moves the border between them.</summary>
    internal class DockSplitter
    {
        public DockSplitter(Rectangle bounds, bool horizontal, DocumentBaseContainer before, DocumentBaseContainer after)
        {
            Bounds = bounds;
            Horizontal = horizontal;
            Before = before;
            After = after;
        }

        public Rectangle Bounds { get; }
        public bool Horizontal { get; }
        public DocumentBaseContainer Before { get; }
        public DocumentBaseContainer After { get; }
    }

    /// <summary>
    /// An edge (or the fill area) of a form or user control holding docked bars. A side site with
    /// no visible bar shrinks to nothing and takes its size back when a bar shows again.
    /// </summary>
    public class DockSite : Control
    {
        private const int MinimumPartSize = 20;
        private readonly List<DockSplitter> _splitters = new List<DockSplitter>();
        private DocumentDockContainer _documentDockContainer;
        private int _extent;
        private DockSplitter _dragSplitter;
        private bool _dragEdge;
        private Point _dragPoint;

        public DockSite()
        {
            SetStyle(ControlStyles.ContainerControl, true);
        }

        public DocumentDockContainer DocumentDockContainer
        {
            get { return _documentDockContainer; }
            set { _documentDockContainer = value; PerformLayout(); }
        }

        internal eDockSide Side
        {
            get
            {
                switch (Dock)
                {
                    case DockStyle.Left: return eDockSide.Left;
                    case DockStyle.Right: return eDockSide.Right;
                    case DockStyle.Top: return eDockSide.Top;
                    case DockStyle.Bottom: return eDockSide.Bottom;
                    case DockStyle.Fill: return eDockSide.Document;
                    default: return eDockSide.None;
                }
            }
        }

        private bool IsVerticalEdge => Dock == DockStyle.Left || Dock == DockStyle.Right;
        private bool IsHorizontalEdge => Dock == DockStyle.Top || Dock == DockStyle.Bottom;

        /// <summary>The width (left, right) or height (top, bottom) that the site has while it shows bars.</summary>
        internal int Extent
        {
            get
            {
                int size = IsVerticalEdge ? Width : Height;
                return size > 0 ? size : _extent;
            }
            set
            {
                if (value <= 0 || !(IsVerticalEdge || IsHorizontalEdge))
                {
                    return;
                }
                _extent = value;
                if (_documentDockContainer != null && _documentDockContainer.HasVisibleBar)
                {
                    if (IsVerticalEdge)
                    {
                        Width = value;
                    }
                    else
                    {
                        Height = value;
                    }
                }
            }
        }

        internal List<DocumentBarContainer> BarContainers
        {
            get
            {
                List<DocumentBarContainer> bars = new List<DocumentBarContainer>();
                if (_documentDockContainer != null)
                {
                    _documentDockContainer.CollectBars(bars);
                }
                return bars;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_documentDockContainer == null)
            {
                return;
            }
            bool any = _documentDockContainer.HasVisibleBar;
            if (IsVerticalEdge || IsHorizontalEdge)
            {
                int size = IsVerticalEdge ? Width : Height;
                int wanted = size;
                if (any && size == 0 && _extent > 0)
                {
                    wanted = _extent;
                }
                else if (!any && size > 0)
                {
                    _extent = size;
                    wanted = 0;
                }
                if (wanted != size)
                {
                    if (IsVerticalEdge)
                    {
                        Width = wanted;
                    }
                    else
                    {
                        Height = wanted;
                    }
                }
            }
            Rectangle bars = ClientRectangle;
            Rectangle edge = EdgeSplitter;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                bars.Width -= edge.Width;
                bars.X = Dock == DockStyle.Right ? edge.Right : 0;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                bars.Height -= edge.Height;
                bars.Y = Dock == DockStyle.Bottom ? edge.Bottom : 0;
            }
            _splitters.Clear();
            DocumentDockContainer.Arrange(_documentDockContainer, bars, _splitters);
        }

        /// <summary>The splitter along a side site's inner edge, which sizes the site.</summary>
        private Rectangle EdgeSplitter
        {
            get
            {
                int width = DocumentDockContainer.SplitterWidth;
                switch (Dock)
                {
                    case DockStyle.Left: return new Rectangle(Width - width, 0, width, Height);
                    case DockStyle.Right: return new Rectangle(0, 0, width, Height);
                    case DockStyle.Top: return new Rectangle(0, Height - width, Width, width);
                    case DockStyle.Bottom: return new Rectangle(0, 0, Width, width);
                    default: return Rectangle.Empty;
                }
            }
        }

        /// <summary>The sizes that the bars have on screen become their sizes in the layout.</summary>
        internal void KeepBarSizes()
        {
            foreach (DocumentBarContainer container in BarContainers)
            {
                if (container.Bar.OwnVisible && container.Bar.Width > 0 && container.Bar.Height > 0)
                {
                    container.Width = container.Bar.Width;
                    container.Height = container.Bar.Height;
                }
            }
        }

        /// <summary>
        /// Only the splitters are handled by the mouse in this stub: the inner-edge splitter and
        /// the splitters between bars. A bar cannot be dragged to another dock site or floated in
        /// its own window, which DotNetBar's docking lets the user do.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            _dragEdge = EdgeSplitter.Contains(e.Location);
            _dragSplitter = _dragEdge ? null : _splitters.Find(splitter => splitter.Bounds.Contains(e.Location));
            _dragPoint = MousePosition;
            if (_dragSplitter != null)
            {
                KeepBarSizes();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragEdge && _dragSplitter == null)
            {
                DockSplitter hover = _splitters.Find(splitter => splitter.Bounds.Contains(e.Location));
                bool horizontal = EdgeSplitter.Contains(e.Location) ? IsVerticalEdge : hover != null && hover.Horizontal;
                Cursor = EdgeSplitter.Contains(e.Location) || hover != null ? (horizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
                return;
            }
            Point point = MousePosition;
            int dx = point.X - _dragPoint.X;
            int dy = point.Y - _dragPoint.Y;
            if (_dragEdge)
            {
                int grow = Dock == DockStyle.Left ? dx : Dock == DockStyle.Right ? -dx : Dock == DockStyle.Top ? dy : -dy;
                int size = Math.Max(MinimumPartSize, (IsVerticalEdge ? Width : Height) + grow);
                if (IsVerticalEdge)
                {
                    Width = size;
                }
                else
                {
                    Height = size;
                }
                _extent = size;
            }
            else
            {
                bool horizontal = _dragSplitter.Horizontal;
                int move = horizontal ? dx : dy;
                int before = horizontal ? _dragSplitter.Before.LayoutWidth : _dragSplitter.Before.LayoutHeight;
                int after = horizontal ? _dragSplitter.After.LayoutWidth : _dragSplitter.After.LayoutHeight;
                move = Math.Max(MinimumPartSize - before, Math.Min(after - MinimumPartSize, move));
                _dragSplitter.Before.Resize(horizontal, move);
                _dragSplitter.After.Resize(horizontal, -move);
                PerformLayout();
            }
            _dragPoint = point;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragEdge = false;
            _dragSplitter = null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }
    }

    /// <summary>The panel that a DockContainerItem shows.</summary>
    public class PanelDockContainer : PanelEx
    {
    }

    /// <summary>
    /// Holds the dock sites of a form or user control and saves and loads their layout.
    /// </summary>
    public class DotNetBarManager : Component
    {
        private const string LayoutElement = "DotNetBarLayout";

        public delegate void DockTabChangeEventHandler(object sender, DockTabChangeEventArgs e);

        public DotNetBarManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Shortcuts that go on to the focused control; this manager handles no shortcut itself.</summary>
        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();

        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        /// <summary>
        /// EnableFullSizeDock keeps its value but is never read, so it has no effect on how the
        /// dock sites are laid out in this stub.
        /// </summary>
        public bool EnableFullSizeDock { get; set; } = true;
        public string LicenseKey { get; set; }
        /// <summary>
        /// ParentForm and ParentUserControl keep their values but are never read in this stub. The
        /// manager only reaches its dock sites through the site properties.
        /// </summary>
        public Form ParentForm { get; set; }
        public UserControl ParentUserControl { get; set; }
        public eDotNetBarStyle Style { get; set; }

        private IEnumerable<DockSite> Sites
        {
            get
            {
                List<DockSite> sites = new List<DockSite>();
                // Only these five sites are saved and loaded. The toolbar dock sites are left out,
                // so toolbar bars keep the layout the designer gave them. If two properties hold
                // the same site, it is listed once, so a shared site is written to the file only
                // one time.
                foreach (DockSite site in new[] { LeftDockSite, RightDockSite, TopDockSite, BottomDockSite, FillDockSite })
                {
                    if (site != null && !sites.Contains(site))
                    {
                        sites.Add(site);
                    }
                }
                return sites;
            }
        }

        /// <summary>
        /// Writes the sizes of the dock sites and bars, whether each bar is shown and its selected tab
        /// to an XML file.
        /// </summary>
        public void SaveLayout(string fileName)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(LayoutElement);
            document.AppendChild(root);
            foreach (DockSite site in Sites)
            {
                XmlElement siteElement = document.CreateElement("DockSite");
                siteElement.SetAttribute("Name", site.Name);
                siteElement.SetAttribute("Extent", site.Extent.ToString(CultureInfo.InvariantCulture));
                site.KeepBarSizes();
                foreach (DocumentBarContainer container in site.BarContainers)
                {
                    XmlElement barElement = document.CreateElement("Bar");
                    barElement.SetAttribute("Name", container.Bar.Name);
                    barElement.SetAttribute("Width", container.Width.ToString(CultureInfo.InvariantCulture));
                    barElement.SetAttribute("Height", container.Height.ToString(CultureInfo.InvariantCulture));
                    barElement.SetAttribute("Visible", XmlConvert.ToString(container.Bar.OwnVisible));
                    if (container.Bar.SelectedTab != null)
                    {
                        barElement.SetAttribute("SelectedTab", container.Bar.SelectedTab.Name);
                    }
                    siteElement.AppendChild(barElement);
                }
                root.AppendChild(siteElement);
            }
            document.Save(fileName);
        }

        /// <summary>
        /// Applies a layout that SaveLayout wrote. A missing, empty or foreign file changes nothing.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(fileName);
            }
            catch (Exception ex) when (ex is XmlException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return;
            }
            // The root element must be DotNetBarLayout, as written by SaveLayout; any other file
            // is ignored. In the file, sites and bars are matched only by their Name, so a site or
            // bar with no counterpart here is skipped.
            if (document.DocumentElement == null || document.DocumentElement.Name != LayoutElement)
            {
                return;
            }
            foreach (XmlElement siteElement in document.DocumentElement.SelectNodes("DockSite"))
            {
                DockSite site = null;
                foreach (DockSite candidate in Sites)
                {
                    if (candidate.Name == siteElement.GetAttribute("Name"))
                    {
                        site = candidate;
                    }
                }
                if (site == null)
                {
                    continue;
                }
                foreach (XmlElement barElement in siteElement.SelectNodes("Bar"))
                {
                    foreach (DocumentBarContainer container in site.BarContainers)
                    {
                        if (container.Bar.Name != barElement.GetAttribute("Name"))
                        {
                            continue;
                        }
                        int size;
                        if (int.TryParse(barElement.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out size) && size > 0)
                        {
                            container.Width = size;
                        }
                        if (int.TryParse(barElement.GetAttribute("Height"), NumberStyles.Integer, CultureInfo.InvariantCulture, out size) && size > 0)
                        {
                            container.Height = size;
                        }
                        // A bar shows or hides with its tabs, as its close button hides it; a bar
                        // that already shows keeps its tabs as they are.
                        bool visible;
                        if (bool.TryParse(barElement.GetAttribute("Visible"), out visible) && visible != container.Bar.OwnVisible)
                        {
                            foreach (BaseItem item in container.Bar.Items)
                            {
                                if (item is DockContainerItem)
                                {
                                    BarUtilities.SetDockContainerVisible((DockContainerItem)item, visible);
                                }
                            }
                        }
                        container.Bar.SelectTabByName(barElement.GetAttribute("SelectedTab"));
                    }
                }
                int extent;
                if (int.TryParse(siteElement.GetAttribute("Extent"), NumberStyles.Integer, CultureInfo.InvariantCulture, out extent))
                {
                    site.Extent = extent;
                }
                site.PerformLayout();
            }
        }
    }
}
