using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the external device list
    /// </summary>
    public interface IExternalDeviceListView : ICategoryBaseListView
    {
    }
}
