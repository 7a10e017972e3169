namespace Jalvanor.SRM3006.Database.Views.DatabaseExplorerView.DataAccess
{
    /// <summary>
    /// An entry of the registers presenter's table of loaded smart parts, kept by register name;
    /// the presenter keeps its views in fields instead, so it holds nothing yet.
    /// </summary>
    public class SmartPartContainer
    {
    }
}
