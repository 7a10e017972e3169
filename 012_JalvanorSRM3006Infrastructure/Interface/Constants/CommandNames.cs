namespace Jalvanor.SRM3006.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Names of the commands. The modules derive their own command names from it.
    /// </summary>
    public class CommandNames
    {
    }
}
