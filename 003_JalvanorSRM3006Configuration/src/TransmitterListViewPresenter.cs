using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// presenter of the transmitter list: publishes the selected transmitter tables
    /// </summary>
    public class TransmitterListViewPresenter : CategoryBaseListViewPresenter
    {
        protected override string SelectionChangedTopic
        {
            get { return "OnTransmitterSelectionChanged"; }
        }
    }
}
