using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the transmitter list
    /// </summary>
    public interface ITransmitterListView : ICategoryBaseListView
    {
    }
}
