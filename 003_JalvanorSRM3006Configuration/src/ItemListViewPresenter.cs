using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// presenter of an item list: publishes the selected items on the topic of their category
    /// </summary>
    public class ItemListViewPresenter : CategoryBaseListViewPresenter
    {
        /// <summary>
        /// the selection topic of the list's category, set by the module controller
        /// </summary>
        internal string Topic { get; set; }

        protected override string SelectionChangedTopic
        {
            get { return Topic; }
        }
    }
}
