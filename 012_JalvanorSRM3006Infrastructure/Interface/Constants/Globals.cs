using System.Drawing;

namespace Jalvanor.SRM3006.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Values shared by all views.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Background of the option, evaluation and info panels and of the wizards.
        /// </summary>
        public static Color ControlBackgroundColor
        {
            get { return Color.FromArgb(239, 244, 250); }
        }
    }
}
