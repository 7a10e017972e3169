using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.BaseViews;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// List of a category whose items show by their long names alone (antennas, service tables,
    /// measurement routines); its presenter publishes the selection on the topic of the category.
    /// </summary>
    [SmartPart]
    public class ItemListView : CategoryBaseListView
    {
        [CreateNew]
        public ItemListViewPresenter Presenter
        {
            get { return (ItemListViewPresenter)_presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
