using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// view interface of the antenna category view
    /// </summary>
    public interface IAntennaView
    {
        /// <summary>
        /// shows the antenna with its calibration values in the shown unit; null clears the view
        /// </summary>
        void ShowItem(IAntenna item, IUnitAntennaFactor shownAntUnit);

        /// <summary>
        /// adds calibration points to the shown antenna
        /// </summary>
        void AddNewEntryPoint();

        void LocalizeView();
    }
}
