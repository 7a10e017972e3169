namespace Jalvanor.SRM3006.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Names of the workspaces. The modules derive their own workspace names from it.
    /// </summary>
    public class WorkspaceNames
    {
    }
}
