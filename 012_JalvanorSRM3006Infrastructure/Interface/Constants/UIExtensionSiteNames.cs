namespace Jalvanor.SRM3006.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Names of the UI extension sites that the shell offers. The modules derive their own site names from it.
    /// </summary>
    public class UIExtensionSiteNames
    {
    }
}
