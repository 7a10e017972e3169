using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Steema.TeeChart.Styles;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// Interface des GraphWrappers.
    /// </summary>
    public interface IGenericGraphControl
    {
        #region methods
        /// <summary>
        /// einzig zu machender Aufruf durch den Client.
        /// Stellt den Typ des Graph fest , holt die Daten, wertet ggf. die Tracewerte aus und 
        /// initiiert dann die Darstallung
        /// </summary>
        void Show(IGenericGraphData aGenericGraphData);

        /// <summary>
        /// Removes every trace from the chart.
        /// </summary>
        void ClearTraces();
        void UpdateDisplayRange();

        void UpdateMarkerSet();

        void UpdateTraceAttributes();
        #endregion // methods

        #region events
        /// <summary>
        /// wird aufgerufen, wenn ein Marker mittels Maus bewegt wurde um in der aufrufenden Umgebung (der View) den neuen
        /// Status zu setzen
        /// </summary>
        event GraphicalMarkerChangeHandler OnMarkerMoved;

        /// <summary>
        /// Raised after the user zooms with the mouse.
        /// </summary>
        event System.EventHandler OnMouseZoomed;

        /// <summary>
        /// Raised after the user undoes a mouse zoom.
        /// </summary>
        event System.EventHandler OnMouseZoomUndone;
        #endregion // events events

        /// <summary>
        /// Marker and axis positions as the chart currently holds them.
        /// </summary>
        double XmarkerA { get; }

        double XmarkerB { get; }

        double YmarkerA { get; }

        double YmarkerB { get; }

        double Xstart { get; }

        double Xstop { get; }

        double Ystart { get; }

        double Ystop { get; }

        /// <summary>
        /// aGrayScale saves the image without colour.
        /// </summary>
        void SaveAsPngFile(string aFilePathAndName, bool aGrayScale);

        void CopyAsImageToClipBoard();
    } // interface
} // namespace
