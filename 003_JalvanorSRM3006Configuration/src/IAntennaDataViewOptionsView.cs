using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// view interface of the antenna display options
    /// </summary>
    public interface IAntennaDataViewOptionsView
    {
        /// <summary>
        /// shows the options of the antenna; null disables them
        /// </summary>
        void ShowItem(IAntenna item, AntennaViewOptionsSettings settings);

        void ActivateMe();

        /// <summary>
        /// lets the view shrink below its minimum size while another category is shown
        /// </summary>
        void DisableMinimumSize();

        void LocalizeView();
    }
}
