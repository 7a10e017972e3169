// Stand-in for the DotNetBar items (BaseItem, ButtonItem, LabelItem, ItemContainer, ComboBoxItem,
// DockContainerItem) and their SubItemsCollection. A Bar lays the items out, draws them and raises
// their events; sub-items of a ButtonItem or ButtonX open as a drop-down menu.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The base of all items: name, text, state, sub-items and the events that a Bar raises.
    /// </summary>
    public abstract class BaseItem : Component
    {
        internal const int GroupGap = 7;
        private string _text = "";
        private bool _enabled = true;
        private bool _visible = true;
        private bool _beginGroup;
        private string _tooltip;

        protected BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler ExpandChange;
        public string Name { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Refresh(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Refresh(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                Refresh();
                OnVisibleChanged();
            }
        }

        public bool BeginGroup
        {
            get { return _beginGroup; }
            set { _beginGroup = value; Refresh(); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            set { _tooltip = value; Refresh(); }
        }

        /// <summary>
        /// GlobalItem and CanCustomize are only stored in this stub. In DotNetBar, GlobalItem makes
        /// changes to some properties spread to items with the same Name on other bars, and
        /// CanCustomize lets the user customize the item.
        /// </summary>
        public bool GlobalItem { get; set; } = true;
        public bool CanCustomize { get; set; } = true;
        public AccessibleRole AccessibleRole { get; set; }
        public SubItemsCollection SubItems { get; }

        /// <summary>The item whose SubItems hold this item.</summary>
        internal BaseItem Parent { get; set; }

        /// <summary>The Bar whose Items hold this item (top-level items only).</summary>
        internal Bar OwnerBar { get; set; }
        internal Rectangle Bounds { get; set; }
        internal bool SeparatorBefore { get; set; }

        /// <summary>The Bar that shows this item, through its parents.</summary>
        internal Bar ContainerBar
        {
            get
            {
                BaseItem item = this;
                while (item.Parent != null)
                {
                    item = item.Parent;
                }
                return item.OwnerBar;
            }
        }

        /// <summary>A control that this item places on its Bar (a combo box, a dock container).</summary>
        internal virtual Control HostedControl => null;

        internal void RaiseClick()
        {
            if (_enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void RaiseMouseEnter()
        {
            MouseEnter?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseLeave()
        {
            MouseLeave?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseExpandChange()
        {
            ExpandChange?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void OnVisibleChanged()
        {
        }

        protected void Refresh()
        {
            Bar bar = ContainerBar;
            if (bar != null)
            {
                bar.RefreshItems();
            }
        }

        internal virtual Size Measure(Graphics g, Bar bar)
        {
            return Size.Empty;
        }

        internal virtual void Arrange(Rectangle bounds, Graphics g, Bar bar)
        {
            Bounds = bounds;
        }

        internal virtual void Draw(Graphics g, Bar bar)
        {
        }

        /// <summary>The innermost visible item at the point.</summary>
        internal virtual BaseItem HitTest(Point point)
        {
            return Bounds.Contains(point) ? this : null;
        }

        /// <summary>
        /// Measures a row (horizontal) or column (vertical) of items; BeginGroup opens a gap with a
        /// separator in a row.
        /// </summary>
        internal static Size MeasureItems(IEnumerable items, bool horizontal, Graphics g, Bar bar)
        {
            int main = 0;
            int cross = 0;
            bool first = true;
            foreach (BaseItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                Size size = item.Measure(g, bar);
                if (horizontal && item.BeginGroup && !first)
                {
                    main += GroupGap;
                }
                main += horizontal ? size.Width : size.Height;
                cross = Math.Max(cross, horizontal ? size.Height : size.Width);
                first = false;
            }
            return horizontal ? new Size(main, cross) : new Size(cross, main);
        }

        internal static void ArrangeItems(IEnumerable items, bool horizontal, bool center, Rectangle bounds, Graphics g, Bar bar)
        {
            int position = horizontal ? bounds.X : bounds.Y;
            bool first = true;
            foreach (BaseItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                Size size = item.Measure(g, bar);
                item.SeparatorBefore = horizontal && item.BeginGroup && !first;
                if (item.SeparatorBefore)
                {
                    position += GroupGap;
                }
                Rectangle itemBounds;
                if (horizontal)
                {
                    itemBounds = new Rectangle(position, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                    position += size.Width;
                }
                else
                {
                    int x = center ? bounds.X + (bounds.Width - size.Width) / 2 : bounds.X;
                    itemBounds = new Rectangle(x, position, size.Width, size.Height);
                    position += size.Height;
                }
                item.Arrange(itemBounds, g, bar);
                first = false;
            }
        }

        internal static void DrawItems(IEnumerable items, Graphics g, Bar bar, Rectangle row)
        {
            foreach (BaseItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item.SeparatorBefore)
                {
                    int x = item.Bounds.Left - GroupGap / 2 - 1;
                    g.DrawLine(SystemPens.ControlDark, x, row.Top + 3, x, row.Bottom - 4);
                    g.DrawLine(SystemPens.ControlLightLight, x + 1, row.Top + 3, x + 1, row.Bottom - 4);
                }
                item.Draw(g, bar);
            }
        }

        /// <summary>
        /// Opens the visible items as a drop-down menu below a control; a menu entry raises the
        /// item's Click.
        /// </summary>
        internal static void ShowPopup(SubItemsCollection items, Control owner, Point location)
        {
            // This stub opens sub-items as a WinForms ContextMenuStrip, built anew for each
            // opening and disposed after it closes. DotNetBar shows them in its own drawn popup
            // instead.
            ContextMenuStrip menu = new ContextMenuStrip();
            FillMenu(menu.Items, items);
            menu.Closed += (s, e) => owner.BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(owner, location);
        }

        private static void FillMenu(ToolStripItemCollection target, SubItemsCollection items)
        {
            foreach (BaseItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text);
                entry.Enabled = item.Enabled;
                entry.ToolTipText = item.Tooltip;
                ButtonItem button = item as ButtonItem;
                if (button != null)
                {
                    entry.Image = button.DisplayImage;
                    entry.Checked = button.Checked;
                }
                if (item.SubItems.Count > 0)
                {
                    FillMenu(entry.DropDownItems, item.SubItems);
                }
                else
                {
                    BaseItem clicked = item;
                    entry.Click += (s, e) => clicked.RaiseClick();
                }
                target.Add(entry);
            }
        }
    }

    /// <summary>
    /// A button: its image, else its text; with sub-items it opens them as a menu. A blank image
    /// (every pixel transparent, as the program's placeholder images are) counts as no image: the
    /// button then shows its tooltip, else its text, so that it can be seen and found.
    /// </summary>
    public class ButtonItem : BaseItem
    {
        private Image _image;
        private Icon _icon;
        private Image _displayImage;
        private Color _foreColor = Color.Empty;
        private bool _checked;

        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateDisplayImage(); }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; UpdateDisplayImage(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Refresh(); }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Refresh(); }
        }

        /// <summary>True when the Bar showing the item belongs to another thread.</summary>
        public bool InvokeRequired
        {
            get
            {
                Bar bar = ContainerBar;
                return bar != null && bar.InvokeRequired;
            }
        }

        /// <summary>The image drawn for the item: none when it has none or only a blank one.</summary>
        internal Image DisplayImage => _displayImage;

        /// <summary>True when the item has an image, but a blank one.</summary>
        private bool BlankImage => _displayImage == null && (_image != null || _icon != null);

        /// <summary>What the item shows when it draws no image.</summary>
        private string Caption => BlankImage && !String.IsNullOrEmpty(Tooltip) ? Tooltip : Text;

        /// <summary>In place of a blank image the caption takes two lines, as narrow as they allow.</summary>
        private Size CaptionSize(Graphics g, Bar bar)
        {
            if (!BlankImage)
            {
                return TextRenderer.MeasureText(g, Caption, bar.Font);
            }
            Size size = TextRenderer.MeasureText(g, Caption, bar.Font);
            int twoLines = 2 * size.Height;
            int width = bar.ImagePixels;
            foreach (string word in Caption.Split(' '))
            {
                width = Math.Max(width, TextRenderer.MeasureText(g, word, bar.Font).Width);
            }
            do
            {
                size = TextRenderer.MeasureText(g, Caption, bar.Font, new Size(width, int.MaxValue), CaptionFormat);
                width += 8;
            }
            while (size.Height > twoLines && width < 400);
            return size;
        }

        private TextFormatFlags CaptionFormat => TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                                                 | (BlankImage ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);

        private void UpdateDisplayImage()
        {
            Image image = _image ?? (_icon != null ? _icon.ToBitmap() : null);
            _displayImage = image != null && !IsBlank(image) ? image : null;
            Refresh();
        }

        /// <summary>
        /// DotNetBar draws whatever image is set, whatever its pixels. Treating a fully transparent
        /// bitmap as no image is a rule of this stub only.
        /// </summary>
        private static bool IsBlank(Image image)
        {
            using (Bitmap bitmap = new Bitmap(image))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        if (bitmap.GetPixel(x, y).A != 0)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        internal override Size Measure(Graphics g, Bar bar)
        {
            int arrow = SubItems.Count > 0 ? 12 : 0;
            if (_displayImage != null)
            {
                return new Size(bar.ImagePixels + 8 + arrow, bar.ImagePixels + 8);
            }
            Size text = CaptionSize(g, bar);
            return new Size(text.Width + 12 + arrow, Math.Max(text.Height + 8, 22));
        }

        internal override void Draw(Graphics g, Bar bar)
        {
            Rectangle r = Bounds;
            bool hot = bar.HotItem == this && Enabled;
            if (_checked || (hot && bar.PressedItem == this))
            {
                using (SolidBrush brush = new SolidBrush(ColorScheme.Get(eColorSchemePart.ItemPressedBackground, Color.Orange)))
                {
                    g.FillRectangle(brush, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
            else if (hot)
            {
                using (SolidBrush brush = new SolidBrush(ColorScheme.Get(eColorSchemePart.ItemHotBackground, Color.LightYellow)))
                {
                    g.FillRectangle(brush, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
            if (_checked || hot)
            {
                using (Pen pen = new Pen(ColorScheme.Get(eColorSchemePart.ItemHotBorder, Color.Gray)))
                {
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
            int arrow = SubItems.Count > 0 ? 12 : 0;
            Rectangle content = new Rectangle(r.X, r.Y, r.Width - arrow, r.Height);
            Image image = DisplayImage;
            if (image != null)
            {
                int size = bar.ImagePixels;
                Rectangle target = new Rectangle(content.X + (content.Width - size) / 2, content.Y + (content.Height - size) / 2, size, size);
                if (Enabled)
                {
                    g.DrawImage(image, target);
                }
                else
                {
                    using (Bitmap scaled = new Bitmap(image, size, size))
                    {
                        ControlPaint.DrawImageDisabled(g, scaled, target.X, target.Y, Color.Transparent);
                    }
                }
            }
            else
            {
                Color fore = !Enabled ? SystemColors.GrayText : _foreColor.IsEmpty ? bar.ForeColor : _foreColor;
                TextRenderer.DrawText(g, Caption, bar.Font, Rectangle.Inflate(content, -6, 0), fore, CaptionFormat);
            }
            if (arrow > 0)
            {
                int x = r.Right - arrow + 2;
                int y = r.Y + r.Height / 2 - 1;
                g.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                    new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            }
        }
    }

    /// <summary>
    /// A text on the bar; without text (and with BeginGroup) it is a separator.
    /// </summary>
    public class LabelItem : BaseItem
    {
        private Color _foreColor = Color.Empty;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Refresh(); }
        }

        public Color BackColor { get; set; } = Color.Empty;
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal override Size Measure(Graphics g, Bar bar)
        {
            if (Text.Length == 0)
            {
                return new Size(PaddingLeft + PaddingRight, 0);
            }
            Size text = TextRenderer.MeasureText(g, Text, bar.Font);
            return new Size(text.Width + PaddingLeft + PaddingRight, text.Height + 2);
        }

        internal override void Draw(Graphics g, Bar bar)
        {
            if (Text.Length == 0)
            {
                return;
            }
            if (!BackColor.IsEmpty && BackColor != Color.Transparent)
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, Bounds);
                }
            }
            Rectangle text = new Rectangle(Bounds.X + PaddingLeft, Bounds.Y, Bounds.Width - PaddingLeft - PaddingRight, Bounds.Height);
            TextRenderer.DrawText(g, Text, bar.Font, text, _foreColor.IsEmpty ? bar.ForeColor : _foreColor,
                LabelX.HorizontalFlags(TextAlignment) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// Lays its sub-items out in a row or a column.
    /// </summary>
    public class ItemContainer : BaseItem
    {
        private eOrientation _orientation;
        /// <summary>
        /// This stub keeps BackgroundStyle but never draws it, unlike DotNetBar, where the
        /// container paints its background from this style.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eOrientation LayoutOrientation
        {
            get { return _orientation; }
            set { _orientation = value; Refresh(); }
        }

        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        internal override Size Measure(Graphics g, Bar bar)
        {
            return MeasureItems(SubItems, _orientation == eOrientation.Horizontal, g, bar);
        }

        internal override void Arrange(Rectangle bounds, Graphics g, Bar bar)
        {
            base.Arrange(bounds, g, bar);
            bool horizontal = _orientation == eOrientation.Horizontal;
            Rectangle inner = bounds;
            if (horizontal && HorizontalItemAlignment == eHorizontalItemsAlignment.Center)
            {
                Size size = Measure(g, bar);
                inner.X += (bounds.Width - size.Width) / 2;
            }
            ArrangeItems(SubItems, horizontal, HorizontalItemAlignment == eHorizontalItemsAlignment.Center, inner, g, bar);
        }

        internal override void Draw(Graphics g, Bar bar)
        {
            DrawItems(SubItems, g, bar, Bounds);
        }

        internal override BaseItem HitTest(Point point)
        {
            if (!Bounds.Contains(point))
            {
                return null;
            }
            foreach (BaseItem item in SubItems)
            {
                BaseItem hit = item.Visible ? item.HitTest(point) : null;
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A drop-down list on a bar; its combo box is a child control of the Bar.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox _comboBox = new ComboBox();
        private int _comboWidth = 64;

        public ComboBoxItem()
        {
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.Visible = false;
            _comboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            _comboBox.DropDown += (s, e) => RaiseExpandChange();
            _comboBox.DropDownClosed += (s, e) => RaiseExpandChange();
        }

        public event EventHandler SelectedIndexChanged;
        public ComboBox.ObjectCollection Items => _comboBox.Items;

        public int SelectedIndex
        {
            get { return _comboBox.SelectedIndex; }
            set { _comboBox.SelectedIndex = value; }
        }

        public object SelectedItem => _comboBox.SelectedItem;
        public string Caption { get; set; }

        public int ComboWidth
        {
            get { return _comboWidth; }
            set { _comboWidth = value; Refresh(); }
        }

        public int DropDownHeight
        {
            get { return _comboBox.DropDownHeight; }
            set { _comboBox.DropDownHeight = value; }
        }

        public int ItemHeight
        {
            get { return _comboBox.ItemHeight; }
            set { _comboBox.ItemHeight = value; }
        }

        internal override Control HostedControl => _comboBox;

        /// <summary>Set while the item is laid out on its bar; the combo box is shown only then.</summary>
        internal bool Placed { get; set; }

        internal override Size Measure(Graphics g, Bar bar)
        {
            return new Size(_comboWidth + 4, _comboBox.PreferredHeight + 2);
        }

        internal override void Arrange(Rectangle bounds, Graphics g, Bar bar)
        {
            base.Arrange(bounds, g, bar);
            _comboBox.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 1, _comboWidth, _comboBox.PreferredHeight);
            _comboBox.Enabled = Enabled;
            Placed = true;
        }

        internal override BaseItem HitTest(Point point)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _comboBox.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A tab of a dock-container Bar; its Control is shown while the tab is selected.
    /// </summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;

        public DockContainerItem()
        {
        }

        public DockContainerItem(string name)
        {
            Name = name;
        }

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                Bar bar = ContainerBar;
                if (bar != null)
                {
                    bar.SyncHostedControls();
                }
            }
        }

        public Size DefaultFloatingSize { get; set; }
        internal override Control HostedControl => _control;

        internal override void OnVisibleChanged()
        {
            Bar bar = ContainerBar;
            if (bar != null)
            {
                bar.UpdateSelectedTab();
            }
        }
    }

    /// <summary>
    /// The items of a Bar or the sub-items of an item; found and removed also by item Name.
    /// </summary>
    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem _ownerItem;
        private readonly Bar _ownerBar;

        internal SubItemsCollection(BaseItem ownerItem)
        {
            _ownerItem = ownerItem;
        }

        internal SubItemsCollection(Bar ownerBar)
        {
            _ownerBar = ownerBar;
        }

        public BaseItem this[int index] => (BaseItem)List[index];

        public BaseItem this[string name]
        {
            get
            {
                int index = IndexOf(name);
                return index < 0 ? null : this[index];
            }
        }

        public void Add(BaseItem item)
        {
            List.Add(item);
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                List.Add(item);
            }
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public void Remove(string name)
        {
            int index = IndexOf(name);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        private int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnValidate(object value)
        {
            if (!(value is BaseItem))
            {
                throw new ArgumentException("Only items can be added.", nameof(value));
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            item.Parent = _ownerItem;
            item.OwnerBar = _ownerBar;
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Detach((BaseItem)value);
            Changed();
        }

        protected override void OnClear()
        {
            foreach (BaseItem item in InnerList)
            {
                Detach(item);
            }
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Detach(BaseItem item)
        {
            if (item.Parent == _ownerItem && item.OwnerBar == _ownerBar)
            {
                item.Parent = null;
                item.OwnerBar = null;
            }
        }

        private void Changed()
        {
            Bar bar = _ownerBar ?? (_ownerItem != null ? _ownerItem.ContainerBar : null);
            if (bar != null)
            {
                bar.SyncHostedControls();
                bar.RefreshItems();
            }
        }
    }
}
