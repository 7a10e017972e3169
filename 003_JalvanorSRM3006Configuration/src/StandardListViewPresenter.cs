using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// presenter of the standard list: publishes the selected standards and whether the selection
    /// can become a user standard
    /// </summary>
    public class StandardListViewPresenter : CategoryBaseListViewPresenter
    {
        protected override string SelectionChangedTopic
        {
            get { return "OnStandardSelectionChanged"; }
        }

        /// <summary>
        /// The toolbar button that creates a user standard from the selected standard follows the
        /// selection.
        /// </summary>
        internal void EnableCreateUserStandardToolbarButton(bool enable)
        {
            WorkItem.EventTopics["EnableCreateUserStandardToolbarButton"].Fire(this, new EventArgs<bool>(enable), WorkItem, PublicationScope.Global);
        }
    }
}
