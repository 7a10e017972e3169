using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// Values for the marker text field, covering two markers and their delta, with x values
    /// formatted for display.
    /// </summary>
    public interface IMarkerTextFieldData
    {
        /// <summary>
        ///     Liefert die Einheit die auf der Y-Achse für den Level benutzt wird.
        /// </summary>
        SRMUnit DisplayLevelUnit { get; }

        double FreqDeltaMarker { get; }

        double FreqMarker1 { get; }

        double FreqMarker2 { get; }

        /// <summary>
        /// aLineNumber picks out the line of the marker text field.
        /// </summary>
        string GetLevelHeaderMarkerType(int aLineNumber);

        string GetLevelHeaderTraceType(int aLineNumber);

        float LevelDeltaMarker { get; }


        float LevelMarker1 { get; }


        float LevelMarker2 { get; }


        string LineHeader(int aLineNumber);

        /// <summary>
        ///     number of marker lines to be created
        /// </summary>
        int NumberOfMarkers { get; }

        double Rbw { get; }

        string ServiceMarker1 { get; }

        string ServiceMarker2 { get; }

        string XdisplayValueMarker1 { get; }

        string XdisplayValueMarker2 { get; }

        bool Marker1Active { get; }

        bool Marker2Active { get; }        

        string XdisplayValueDeltaMarker { get; }

        //Frequency er Time or Service number
        string MarkerXvalueDescriptor { get; }

        //Frequency er Time or Service number
        string DeltaMarkerXvalueDescriptor { get; }

        /// <summary>
        /// Makes the given marker number the active one.
        /// </summary>
        void SetActiveMarker(int aMarkerNumber);

        /// <summary>
        /// liefert Level immer in Y Achsen Einheit
        /// </summary>
        string LevelMarker1AsString { get; }

        /// <summary>
        /// liefert Level immer in Y Achsen Einheit
        /// </summary>
        string LevelMarker2AsString { get; }

        bool ServiceOrGroupAvailable { get; }
    }
}
