namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    /// <summary>
    /// view interface of the category list views
    /// </summary>
    public interface ICategoryBaseListView
    {
        /// <summary>
        /// localizes the texts of the list
        /// </summary>
        void LocalizeView();
    }
}
