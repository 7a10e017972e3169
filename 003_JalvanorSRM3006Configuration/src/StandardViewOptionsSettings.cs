using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Display options of the standard graph: the zoom ranges. The frequency limits start in Hz and
    /// both ranges at 0 to 0, which the graph takes as its automatic scale.
    /// </summary>
    public class StandardViewOptionsSettings : ViewOptionsSettings
    {
        public StandardViewOptionsSettings()
        {
            FreqMinUnit = GetDefaultCombinedSIUnit;
            FreqMaxUnit = GetDefaultCombinedSIUnit;
        }

        /// <summary>
        /// The standard graph offers no units, so the list is left empty.
        /// </summary>
        protected override void FillUnitList()
        {
            UnitList.Clear();
        }
    }
}
