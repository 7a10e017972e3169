using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the cable list
    /// </summary>
    public interface ICableListView : ICategoryBaseListView
    {
    }
}
