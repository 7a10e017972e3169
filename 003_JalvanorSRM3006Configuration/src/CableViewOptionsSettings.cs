using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Display options of the cable graph: the zoom ranges. The frequency limits start in Hz and
    /// both ranges at 0 to 0, which the graph takes as its automatic scale.
    /// </summary>
    public class CableViewOptionsSettings : ViewOptionsSettings
    {
        public CableViewOptionsSettings()
        {
            FreqMinUnit = GetDefaultCombinedSIUnit;
            FreqMaxUnit = GetDefaultCombinedSIUnit;
        }

        /// <summary>
        /// The cable graph offers no units, so the list is left empty.
        /// </summary>
        protected override void FillUnitList()
        {
            UnitList.Clear();
        }
    }
}
