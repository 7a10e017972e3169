using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Infrastructure.Interface;

namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    /// <summary>
    /// Presenter base of the category list views: the selection of the list is published on the
    /// topic of the category, so the graph and detail views of that category follow it.
    /// </summary>
    public abstract class CategoryBaseListViewPresenter : Presenter<ICategoryBaseListView>
    {
        /// <summary>
        /// name of the topic the selection of the list is published on
        /// </summary>
        protected abstract string SelectionChangedTopic { get; }

        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Callback from the view if the user has selected other items
        /// </summary>
        /// <param name="e">the selected items and their library</param>
        internal void OnItemSelectionChanged(CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            EventTopic eventTopic = WorkItem.EventTopics[SelectionChangedTopic];
            eventTopic.Fire(this, e, WorkItem, PublicationScope.Global);
        }

        /// <summary>
        /// Localization touches controls, so it runs on the UI thread.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
        {
            View.LocalizeView();
        }
    }
}
