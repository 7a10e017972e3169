using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the standard list
    /// </summary>
    public interface IStandardListView : ICategoryBaseListView
    {
    }
}
