using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the standard graph
    /// </summary>
    public interface IStandardGraphView
    {
        /// <summary>
        /// draws the E and H field limits of the standard; null clears the graph, null settings
        /// give the automatic scale
        /// </summary>
        void ShowItem(IStandard item, StandardViewOptionsSettings settings);

        void ActivateMe();

        void LocalizeView();
    }
}
