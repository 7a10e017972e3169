using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// Data behind the generic graph, covering traces, scales, markers, limits and conversion
    /// between index and world values.
    /// </summary>
    public interface IGenericGraphData
    {
        void UpdateXscale();
        void UpdateYscale();

        bool IsOverdriven { get; }

        bool IsZoomed { get; }

        string Axis { get; }
        string TriggerStateAsString { get; }

        TraceMode TraceMode { get; }

        /// <summary>
        /// liefert die Tracewerte wie sie gemessen wurden.
        /// </summary>
        ITraceCollection TraceCollection { get; }
      
        /// <summary>
        /// liefert die Anzahl der gültigen Messwerte
        /// </summary>
        int NumberOfMeasValues { get; }

        /// <summary>
        /// Anzahl der Werte des sekundären Messwerteset
        /// </summary>
        int NumberOfSecondaryValues { get; }

        /// <summary>
        /// Converts an x world value into a position in the value index. ToWorldValue does the
        /// reverse.
        /// </summary>
        double ToIndexValue(double aXworldValue);

        double ToWorldValue(double aIndexValue);

        Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes { get; }

        IXscale Xscale { get; }

        IXscale XscaleBounds { get; }

        /// <summary>
        /// Einstellungen
        /// </summary>
        Yscale Yscale { get; }

        /// <summary>
        /// The diagram markers setings
        /// </summary>
        /// <value></value>
        IMarkerSet MarkerSet { get;  }

        IDisplayRange DisplayRange { get; }

        IDisplayRange DisplayFullRange { get; }

        /// <summary>
        /// LowerLimit and UpperLimit only apply when LimitsOn is true.
        /// </summary>
        bool LimitsOn { get; }

        double LowerLimit { get; }

        double UpperLimit { get; }

        double LimitWidthMinimum { get; }

        string AxisLabel(double aXvalue);

        string AxisDisplayText { get; }

        string XscaleLegend { get; }

        string ExtrapolationText { get; }

        bool ExtrapolationVisible { get; }

        /// <summary>
        /// stellt den Markerwert Xmarker an der Frequenz xToCheck fest.
        /// </summary>

        double MarkerCorrectedX(string aMarkerName, double aXtoCheck);

        /// <summary>
        /// Level of the named marker at position aX.
        /// </summary>
        float MarkerValue(string aMarkerName, double aX);

        float YrightLowerLimit { get; }

        /// <summary>
        /// Returns the left axis value that matches a value on the right axis.
        /// </summary>
        double CalculateLeftValue(double aRightValue);
    }
}
