using Steema.TeeChart;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.ViewHelper
{
    /// <summary>
    /// Scales the axes of the configuration graphs from the view options.
    /// </summary>
    internal static class GraphAxisHelper
    {
        /// <summary>
        /// The frequency range of the settings, in the unit of the bottom axis, and the vertical
        /// range become the scales; an empty range (or no settings) leaves the axis automatic.
        /// </summary>
        internal static void SetScales(TChart chart, ViewOptionsSettings settings, ICombinedSIUnit frequencyAxisUnit)
        {
            Axis bottom = chart.Axes.Bottom;
            Axis left = chart.Axes.Left;
            bottom.Automatic = true;
            left.Automatic = true;
            if (settings == null)
            {
                return;
            }
            if (settings.FreqMinUnit != null && settings.FreqMaxUnit != null)
            {
                double min = settings.FreqValMin.Convert(settings.FreqMinUnit, frequencyAxisUnit);
                double max = settings.FreqValMax.Convert(settings.FreqMaxUnit, frequencyAxisUnit);
                if (max > min)
                {
                    bottom.Automatic = false;
                    bottom.Minimum = min;
                    bottom.Maximum = max;
                }
            }
            if (settings.VerticalValMax > settings.VerticalValMin)
            {
                left.Automatic = false;
                left.Minimum = settings.VerticalValMin;
                left.Maximum = settings.VerticalValMax;
            }
        }
    }
}
