using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the cable graph
    /// </summary>
    public interface ICableGraphView
    {
        /// <summary>
        /// draws the attenuation of the cable; null clears the graph, null settings give the
        /// automatic scale
        /// </summary>
        void ShowItem(ICable item, CableViewOptionsSettings settings);

        void ActivateMe();

        void LocalizeView();
    }
}
