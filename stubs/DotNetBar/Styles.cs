// Stand-in for the DotNetBar style and colour-scheme types (ElementStyle, ItemStyle, ColorEx, the
// e* enums, RibbonPredefinedColorSchemes, Rendering.eOffice2007ColorScheme), DevComponents.Editors.ComboItem
// and the DevComponents.DotNetBar.SuperGrid namespace. Styles keep the values set on them; the controls
// of this stand-in read only a few of them (colours of titles, borders and node texts).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart
    {
        None, PanelBackground, PanelBackground2, PanelText, PanelBorder, BarBackground, BarBackground2,
        BarDockedBorder, BarDockedBackground, BarDockedBackground2, BarDockedText, ItemText,
        ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText,
        ItemHotBackground, ItemHotBackground2, ItemHotBorder, ItemHotText
    }

    public enum eDotNetBarStyle { StyleManagerControlled, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground, BlueOrb, BlueWithBackground, Flat }

    public enum eBorderType { None, SingleLine, RaisedInner }

    [System.Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

    public enum eStyleBorderType { None, Solid, Etched }

    public enum eStyleTextAlignment { Near, Center }

    public enum eShortcut { None, F1, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, Ins }

    public enum eOrientation { Horizontal, Vertical }

    public enum eHorizontalItemsAlignment { Left, Center }

    public enum eImagePosition { Left, Right }

    public enum eBarImageSize { Default, Medium }

    /// <summary>
    /// A colour given either directly or as a part of the colour scheme.
    /// </summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }

        /// <summary>
        /// The colour to draw with: the direct colour, else a fixed colour for the scheme part.
        /// </summary>
        internal Color Resolve(Color fallback)
        {
            if (!Color.IsEmpty)
            {
                return Color;
            }
            return ColorScheme.Get(ColorSchemePart, fallback);
        }
    }

    /// <summary>
    /// The one colour scheme that this stand-in draws with.
    /// </summary>
    internal static class ColorScheme
    {
        internal static Color Get(eColorSchemePart part, Color fallback)
        {
            switch (part)
            {
                case eColorSchemePart.PanelBackground:
                case eColorSchemePart.BarBackground:
                case eColorSchemePart.BarDockedBackground:
                    return Color.FromArgb(227, 239, 255);
                case eColorSchemePart.PanelBackground2:
                case eColorSchemePart.BarBackground2:
                case eColorSchemePart.BarDockedBackground2:
                    return Color.FromArgb(175, 210, 255);
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.ItemHotBorder:
                case eColorSchemePart.ItemPressedBorder:
                    return Color.FromArgb(101, 147, 207);
                case eColorSchemePart.PanelText:
                case eColorSchemePart.BarDockedText:
                    return Color.FromArgb(21, 66, 139);
                case eColorSchemePart.ItemText:
                case eColorSchemePart.ItemHotText:
                case eColorSchemePart.ItemPressedText:
                    return Color.Black;
                case eColorSchemePart.ItemHotBackground:
                case eColorSchemePart.ItemHotBackground2:
                    return Color.FromArgb(255, 231, 162);
                case eColorSchemePart.ItemPressedBackground:
                case eColorSchemePart.ItemPressedBackground2:
                    return Color.FromArgb(251, 140, 60);
                default:
                    return fallback;
            }
        }
    }

    /// <summary>
    /// Style of panels (PanelEx, its title strips and dock containers).
    /// </summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.Left | eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
        public StringAlignment Alignment { get; set; }
    }

    /// <summary>
    /// Style of elements (labels, tree nodes, wizard header and footer, item containers).
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public string Name { get; set; }
        public string Description { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public int BackColorGradientAngle { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
    }

    /// <summary>
    /// Switches the Office 2007 colour table of a form; this stand-in draws with one scheme only.
    /// </summary>
    public static class RibbonPredefinedColorSchemes
    {
        public static void ChangeOffice2007ColorTable(Control control, Rendering.eOffice2007ColorScheme scheme)
        {
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Black, Silver }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// The program imports this namespace without using a type of it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// An entry of a ComboBoxEx, shown by its Text.
    /// </summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
