using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// presenter of the cable list: publishes the selected cables
    /// </summary>
    public class CableListViewPresenter : CategoryBaseListViewPresenter
    {
        protected override string SelectionChangedTopic
        {
            get { return "OnCableSelectionChanged"; }
        }
    }
}
