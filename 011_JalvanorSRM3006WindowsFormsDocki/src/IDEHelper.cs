using System.ComponentModel;

namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    /// <summary>
    /// Tells controls whether they are being created by the forms designer, where no language file
    /// or service is there to read from.
    /// </summary>
    public static class IDEHelper
    {
        public static bool DesignTime
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
