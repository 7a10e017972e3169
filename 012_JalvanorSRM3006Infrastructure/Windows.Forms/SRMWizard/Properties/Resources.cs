using System.Drawing;

namespace Jalvanor.SRM3006.Windows.Forms.SRMWizard.Properties
{
    /// <summary>
    /// Images of the wizards. No image file is shipped for them, so each is a blank placeholder of
    /// the size the wizard header lays out.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap s_jalvanorLogo;

        /// <summary>
        /// The logo in the wizard header: a transparent placeholder.
        /// </summary>
        internal static Bitmap JalvanorLogo
        {
            get
            {
                if (s_jalvanorLogo == null)
                {
                    s_jalvanorLogo = new Bitmap(140, 50);
                }
                return s_jalvanorLogo;
            }
        }
    }
}
