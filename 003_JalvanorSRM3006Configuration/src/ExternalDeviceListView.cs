/*
 * A list view whose behaviour comes wholly from CategoryBaseListView.
 */
using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    public class ExternalDeviceListView : CategoryBaseListView, IExternalDeviceListView
    {
        /// <summary>
        /// Adds no setup beyond the base constructor.
        /// </summary>
        public ExternalDeviceListView()
        {
        }
    }
}
