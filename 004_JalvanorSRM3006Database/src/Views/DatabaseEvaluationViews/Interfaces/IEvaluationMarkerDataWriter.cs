/*
 * Declares marker commands: switching a marker on or off, moving it to the middle of the graph,
 * moving it to the highest peak or to the next higher, lower, left or right peak of a trace, and
 * clearing a peak list.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IEvaluationMarkerDataWriter
    {
        void MarkerOnOff(ITraceMarker aMarker);

        void SetToMiddOfGraph(ITraceMarker aMarker);

        /// <summary>
        /// Each peak method receives a second marker alongside the one being moved.
        /// </summary>
        void SetToHighestPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker);

        void SetToNextHigherPeak(ITraceMarker aMarker, TraceTypes aTraceType,  ITraceMarker aSecondaryMarker);

        void SetToNextLowerPeak(ITraceMarker aMarker, TraceTypes aTraceType,  ITraceMarker aSecondaryMarker);

        void SetToNextLeftPeak(ITraceMarker aMarker, TraceTypes aTraceType,  ITraceMarker aSecondaryMarker);

        void SetToNextRightPeak(ITraceMarker aMarker, TraceTypes aTraceType,  ITraceMarker aSecondaryMarker);

        void ClearPeakList();
    }
}
