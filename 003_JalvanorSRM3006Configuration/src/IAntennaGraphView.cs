using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the antenna graph
    /// </summary>
    public interface IAntennaGraphView
    {
        /// <summary>
        /// draws the calibration points of the antenna; null clears the graph, null settings
        /// give the automatic scale
        /// </summary>
        void ShowItem(IAntenna item, AntennaViewOptionsSettings settings);

        void ActivateMe();

        void LocalizeView();
    }
}
