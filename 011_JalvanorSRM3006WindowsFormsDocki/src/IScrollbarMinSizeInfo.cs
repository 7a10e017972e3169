using System.Drawing;

namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    /// <summary>
    /// A docked view that needs scroll bars below a certain size tells the docking host that size;
    /// the host sets it as the AutoScrollMinSize of the panel holding the view.
    /// </summary>
    public interface IScrollbarMinSizeInfo
    {
        Size GetMinScrollSize();
    }
}
