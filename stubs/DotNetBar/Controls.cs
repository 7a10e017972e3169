// Stand-in for the plain DotNetBar controls (LabelX, ButtonX, PanelEx, PanelControl, ExpandablePanel,
// ColorPickerButton, Office2007Form, SuperTooltip, and Controls.TextBoxX/CheckBoxX/ComboBoxEx/DataGridViewX):
// each derives from the nearest Windows Forms control and behaves as it does; style properties keep
// their values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A label drawn with horizontal and vertical alignment, on one line unless WordWrap is set.
    /// </summary>
    public class LabelX : Label
    {
        private StringAlignment _textAlignment = StringAlignment.Near;
        private StringAlignment _textLineAlignment = StringAlignment.Center;
        private bool _wordWrap;
        /// <summary>
        /// BackgroundStyle keeps its settings but is never drawn in this stub, because OnPaint
        /// paints only the text. DotNetBar's LabelX paints its background and border from this
        /// style.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; Invalidate(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return _textLineAlignment; }
            set { _textLineAlignment = value; Invalidate(); }
        }

        public bool WordWrap
        {
            get { return _wordWrap; }
            set { _wordWrap = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis;
            flags |= HorizontalFlags(_textAlignment);
            flags |= _textLineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter
                   : _textLineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            flags |= _wordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (!UseMnemonic)
            {
                flags |= TextFormatFlags.NoPrefix;
            }
            Rectangle bounds = new Rectangle(Padding.Left, Padding.Top,
                ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        /// <summary>The flags that place a text (of a LabelX or LabelItem) as the alignment says.</summary>
        internal static TextFormatFlags HorizontalFlags(StringAlignment alignment)
        {
            return alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                 : alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
        }
    }

    /// <summary>
    /// A push button; with sub-items it opens them as a drop-down menu when clicked.
    /// </summary>
    public class ButtonX : Button
    {
        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
            SubItems = new SubItemsCollection((BaseItem)null);
        }

        /// <summary>
        /// ColorTable and Style keep their values but do not change how the button looks in this
        /// stub, which paints as a plain Windows Forms Button. In DotNetBar they pick the button's
        /// colour scheme and visual style.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public SubItemsCollection SubItems { get; }
        public int SubItemsExpandWidth { get; set; } = 12;

        /// <summary>Right puts the image after the text.</summary>
        public eImagePosition ImagePosition
        {
            set { TextImageRelation = value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText; }
        }

        protected override bool ShowFocusCues => FocusCuesEnabled && base.ShowFocusCues;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (SubItems.Count > 0 && IsHandleCreated)
            {
                // Opened after the click and mouse-click handlers ran, so they can still change the
                // sub-items (texts, Enabled) that the menu shows.
                BeginInvoke(new MethodInvoker(() => BaseItem.ShowPopup(SubItems, this, new Point(0, Height))));
            }
        }
    }

    /// <summary>
    /// A panel with an ItemStyle; draws its border when the style asks for one.
    /// </summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        /// <summary>
        /// StyleMouseDown and StyleMouseOver are never applied in this stub, and Style only decides
        /// whether a border is drawn and in what colour. DotNetBar's PanelEx paints its background
        /// from Style and switches to these styles on mouse down and mouse over.
        /// </summary>
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        /// <summary>
        /// ColorSchemeStyle and CanvasColor keep their values but play no part in painting in this
        /// stub.
        /// </summary>
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; } = SystemColors.Control;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border != eBorderType.None && Width > 1 && Height > 1)
            {
                using (Pen pen = new Pen(Style.BorderColor.Resolve(SystemColors.ControlDark)))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }

    /// <summary>
    /// A panel with ElementStyles (the base of wizard pages and the wizard's button strip).
    /// </summary>
    public class PanelControl : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A panel under a title strip. Clicking the title (ExpandOnTitleClick) or setting Expanded
    /// collapses it to the title height (its child controls hidden) or restores it, and raises
    /// ExpandedChanged once the new size is in place.
    /// </summary>
    public class ExpandablePanel : PanelEx
    {
        private bool _expanded = true;
        private int _titleHeight = 26;
        private int _expandedHeight;
        private string _titleText = "";

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            base.Padding = new Padding(0, _titleHeight, 0, 0);
        }

        public event ExpandChangeEventHandler ExpandedChanged;
        /// <summary>
        /// Of TitleStyle, only BackColor1, BackColor2, BorderColor and ForeColor reach the title
        /// strip in this stub. The collapse and expand happen at once, with no animation.
        /// </summary>
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public bool ExpandOnTitleClick { get; set; }
        public Rectangle ExpandedBounds
        {
            get { return new Rectangle(Left, Top, Width, _expandedHeight); }
            set { _expandedHeight = value.Height; }
        }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? ""; Invalidate(new Rectangle(0, 0, Width, _titleHeight)); }
        }

        public int TitleHeight
        {
            get { return _titleHeight; }
            set
            {
                _titleHeight = value;
                base.Padding = new Padding(0, value, 0, 0);
                if (!_expanded)
                {
                    Height = value;
                }
                Invalidate();
            }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                if (!value)
                {
                    _expandedHeight = Height;
                }
                _expanded = value;
                foreach (Control control in Controls)
                {
                    control.Visible = value;
                }
                if (value)
                {
                    Height = AutoSize ? base.GetPreferredSize(new Size(Width, 0)).Height : Math.Max(_expandedHeight, _titleHeight);
                }
                else
                {
                    Height = _titleHeight;
                }
                if (Parent != null)
                {
                    Parent.PerformLayout();
                }
                Invalidate();
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs());
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            return _expanded ? size : new Size(size.Width, _titleHeight);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!_expanded && Dock != DockStyle.Fill && Dock != DockStyle.Left && Dock != DockStyle.Right)
            {
                // A height set while collapsed is the height to expand to.
                if ((specified & BoundsSpecified.Height) != 0 && height != _titleHeight)
                {
                    _expandedHeight = height;
                }
                height = _titleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!_expanded)
            {
                e.Control.Visible = false;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ExpandOnTitleClick && e.Button == MouseButtons.Left && e.Y < _titleHeight)
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, _titleHeight);
            if (title.Width <= 1 || title.Height <= 1)
            {
                return;
            }
            Color back1 = TitleStyle.BackColor1.Resolve(SystemColors.ControlLight);
            Color back2 = TitleStyle.BackColor2.Resolve(back1);
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(title, back1, back2, 90f))
            {
                e.Graphics.FillRectangle(brush, title);
            }
            using (Pen pen = new Pen(TitleStyle.BorderColor.Resolve(SystemColors.ControlDark)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, _titleHeight - 1);
            }
            Color fore = TitleStyle.ForeColor.Resolve(ForeColor);
            Rectangle textBounds = new Rectangle(4, 0, Width - 24, _titleHeight);
            TextRenderer.DrawText(e.Graphics, _titleText, Font, textBounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (ExpandOnTitleClick)
            {
                // A chevron at the right: pointing up while expanded, down while collapsed.
                int cx = Width - 12;
                int cy = _titleHeight / 2;
                int d = _expanded ? -1 : 1;
                Point[] chevron = { new Point(cx - 4, cy - 2 * d), new Point(cx, cy + 2 * d), new Point(cx + 4, cy - 2 * d) };
                using (Pen pen = new Pen(fore, 2f))
                {
                    e.Graphics.DrawLines(pen, chevron);
                }
            }
        }
    }

    /// <summary>
    /// A button that picks a colour with the colour dialog and shows it in SelectedColorImageRectangle.
    /// </summary>
    public class ColorPickerButton : ButtonX
    {
        private Color _selectedColor = Color.Empty;
        public event EventHandler SelectedColorChanged;
        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                if (_selectedColor == value)
                {
                    return;
                }
                _selectedColor = value;
                Invalidate();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = _selectedColor.IsEmpty ? Color.Black : _selectedColor;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_selectedColor.IsEmpty || SelectedColorImageRectangle.IsEmpty)
            {
                return;
            }
            // The rectangle is relative to the image, which the button centres.
            Size image = Image != null ? Image.Size : new Size(16, 16);
            Rectangle swatch = SelectedColorImageRectangle;
            swatch.Offset((Width - image.Width) / 2, (Height - image.Height) / 2);
            using (SolidBrush brush = new SolidBrush(_selectedColor))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, swatch);
        }
    }

    /// <summary>
    /// A form whose caption shows TitleText.
    /// </summary>
    public class Office2007Form : Form
    {
        /// <summary>
        /// The window keeps the standard system caption in this stub, and TitleText only passes
        /// through to Text. DotNetBar's Office2007Form draws its own Office-styled caption bar.
        /// </summary>
        public string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class SuperTooltipInfo
    {
        public string BodyText { get; set; }
        /// <summary>
        /// HeaderVisible, FooterVisible and CustomSize keep their values but are never read.
        /// SetSuperTooltip shows only BodyText, as a plain Windows Forms ToolTip. DotNetBar's
        /// SuperTooltip shows a formatted popup with a header and a footer.
        /// </summary>
        public bool HeaderVisible { get; set; } = true;
        public bool FooterVisible { get; set; } = true;
        public Size CustomSize { get; set; } = Size.Empty;
    }

    /// <summary>
    /// Shows the body text of a SuperTooltipInfo as the tooltip of a control.
    /// </summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public string LicenseKey { get; set; }

        public void SetSuperTooltip(IComponent component, SuperTooltipInfo info)
        {
            Control control = component as Control;
            if (control != null)
            {
                _toolTip.SetToolTip(control, info == null ? null : info.BodyText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>
    /// A check box that also raises CheckValueChanged when its state changes.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        public event EventHandler CheckValueChanged;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Style keeps its value but the check box paints as a plain Windows Forms CheckBox in this
        /// stub.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A combo box that draws its items' texts itself when it is owner-drawn.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public Color DisabledForeColor { get; set; } = Color.Empty;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                Color back = !Enabled && !DisabledBackColor.IsEmpty ? DisabledBackColor : selected ? SystemColors.Highlight : BackColor;
                Color fore = !Enabled ? (DisabledForeColor.IsEmpty ? SystemColors.GrayText : DisabledForeColor)
                           : selected ? SystemColors.HighlightText : ForeColor;
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
                if (FocusCuesEnabled)
                {
                    e.DrawFocusRectangle();
                }
            }
            base.OnDrawItem(e);
        }
    }

    /// <summary>A data grid; the selection painting options keep their values.</summary>
    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// Neither option changes painting in this stub, where the grid paints exactly as a
        /// DataGridView. In DotNetBar's DataGridViewX these options control the Office-style
        /// selection highlight and the marking of selected column headers.
        /// </summary>
        public bool PaintEnhancedSelection { get; set; } = true;
        public bool HighlightSelectedColumnHeaders { get; set; } = true;
    }
}
