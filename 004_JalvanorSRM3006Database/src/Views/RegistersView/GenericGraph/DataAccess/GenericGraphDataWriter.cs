/*
 * Writes graph interactions back into the object model reached through one IObjectModelService:
 * marker positions, the zoomed display range and the integration limits. UpdateMarker picks marker
 * A or B from the first character of a name. When that marker's position has changed and the
 * dataset is a Safety or SafetyCon measurement, it replaces the given Y with the trace table value
 * at the rounded X index. Both marker methods then pass through SetMarker, which reads the
 * matching noise flag from the same table and calls Set on the marker. UpdateDisplayRange clamps X
 * to the full range before zooming, and UpdateIntegrationsLimits changes only the two limits.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;


namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess
{
    internal class GenericGraphDataWriter
    {

        /// <summary>
        /// This is the only state. Every read and write goes through this service, so changes take
        /// effect on the shared model at once.
        /// </summary>
        private IObjectModelService _objectModelInstance;


        /// <summary>
        /// Stores the reference without a null check; a null service fails with
        /// NullReferenceException on the first method call.
        /// </summary>
        public GenericGraphDataWriter(IObjectModelService  aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        /// <summary>
        /// Unlike UpdateMarker, this keeps the caller's Y values as given, always calls SetMarker
        /// even when nothing moved, and leaves ActiveMarker unchanged.
        /// </summary>
        public void UpdateMarkerSet(double aXmarkerA, float aYMarkerA, double aXmarkerB, float aYMarkerB)
        {
            ITraceMarker markerToChange;

            // The new MarkerModel copies Name and IsOn from the current marker, and the marker's
            // own Trace is passed on, so only X and Y change.
            markerToChange = _objectModelInstance.EvaluationSet.MarkerSet.A;
            SetMarker(markerToChange, 
                new MarkerModel(markerToChange.Name, aXmarkerA, aYMarkerA, markerToChange.IsOn), 
                markerToChange.Trace); 

            markerToChange = _objectModelInstance.EvaluationSet.MarkerSet.B;
            SetMarker(markerToChange, 
                new MarkerModel(markerToChange.Name, aXmarkerB, aYMarkerB, markerToChange.IsOn ),
                markerToChange.Trace);
            
        }

        /// <summary>
        /// Only aName[0] is examined and the match is case-sensitive: "A1" selects marker A, while
        /// "a" or "C" selects nothing and the method returns without changes. An empty string
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void UpdateMarker(string aName, double aXmarker, float aYMarker)
        {
            ITraceMarker markerToChange=null;

            switch (aName[0])
            {
                case 'A':
                    markerToChange = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    break;
                case 'B':
                    markerToChange = _objectModelInstance.EvaluationSet.MarkerSet.B;
                    break;
                default:
                    break;
            }

            if (markerToChange != null)
            {
                // The caller's Y is the fallback. It is kept when the measurement type is neither
                // Safety nor SafetyCon, when the index is outside the table, or when the trace has
                // no case below.
                float yValueFromModel = aYMarker;
                TraceTypes trace = markerToChange.Trace;

                // This is an exact comparison. If X and Y both equal the marker's current values,
                // SetMarker is skipped, but the marker still becomes active below.
                if (markerToChange.X != aXmarker || markerToChange.Y != aYMarker)
                {
                    // The Y lookup checks the dataset header's measurement type, while SetMarker
                    // chooses the noise flag table by DisplayViewFrameInfo.Type.
                    if (_objectModelInstance.Dataset.DatasetHeader.MeasurementType == MeasurementType.Safety)
                    {
                        // Convert.ToInt32 rounds to the nearest integer and sends ties to the even
                        // one: 2.6 gives 3, 2.5 gives 2 and 3.5 gives 4. A value outside the int
                        // range, or NaN, throws OverflowException.
                        int index = Convert.ToInt32(aXmarker);

                        ITraceCollectionAccessSafety traceCollection = _objectModelInstance.TraceCollectionAccessSafety;

                        // Worked example: X = -0.4 rounds to 0 and reads row 0, while X = -0.6
                        // rounds to -1 and keeps the caller's Y.
                        if (index >= 0 && index < traceCollection.TraceCollectionTable.Count)
                        {
                            ITraceCollectionRowSafety traceCollectionRow = traceCollection.TraceCollectionTable[index];

                            switch (trace)
                            {
                                case TraceTypes.Act:
                                    yValueFromModel = traceCollectionRow.Act;
                                    break;

                                case TraceTypes.Avg:
                                    yValueFromModel = traceCollectionRow.Avg;
                                    break;

                                case TraceTypes.Max:
                                    yValueFromModel = traceCollectionRow.Max;
                                    break;

                                case TraceTypes.Min:
                                    yValueFromModel = traceCollectionRow.Min;
                                    break;

                                // TraceTypes.MxA reads the MnA column and TraceTypes.MnA reads MxA;
                                // getNoiseFlag pairs them the same way, so value and flag stay
                                // consistent.
                                case TraceTypes.MxA:
                                    yValueFromModel = traceCollectionRow.MnA;

                                    break;
                                case TraceTypes.MnA:
                                    yValueFromModel = traceCollectionRow.MxA;

                                    break;
                                // Std has a value here, but getNoiseFlag has no case
                                // for it, so such markers are never flagged as noise.
                                case TraceTypes.Std:
                                    yValueFromModel = traceCollectionRow.Std;
                                    break;
                            }
                        }
                    }

                    // This is a separate if, not an else; a header has one measurement type, so at
                    // most one of the two lookups runs.
                    if (_objectModelInstance.Dataset.DatasetHeader.MeasurementType == MeasurementType.SafetyCon)
                    {
                        int index = Convert.ToInt32(aXmarker);

                        ITraceCollectionAccessSafetyCon traceCollection = _objectModelInstance.TraceCollectionAccessSafetyCon;

                        if (index >= 0 && index < traceCollection.TraceCollectionTable.Count)
                        {
                            ITraceCollectionRowSafetyCon traceCollectionRow = traceCollection.TraceCollectionTable[index];

                            // This is the same mapping as the Safety branch, including the swap
                            // between MxA and MnA, so it stays consistent with the SafetyCon
                            // getNoiseFlag.
                            switch (trace)
                            {
                                case TraceTypes.Act:
                                    yValueFromModel = traceCollectionRow.Act;
                                    break;

                                case TraceTypes.Avg:
                                    yValueFromModel = traceCollectionRow.Avg;
                                    break;

                                case TraceTypes.Max:
                                    yValueFromModel = traceCollectionRow.Max;
                                    break;

                                case TraceTypes.Min:
                                    yValueFromModel = traceCollectionRow.Min;
                                    break;

                                case TraceTypes.MxA:
                                    yValueFromModel = traceCollectionRow.MnA;

                                    break;
                                case TraceTypes.MnA:
                                    yValueFromModel = traceCollectionRow.MxA;

                                    break;
                                case TraceTypes.Std:
                                    yValueFromModel = traceCollectionRow.Std;
                                    break;
                            }
                        }
                    }

                    // The marker is rebuilt with the looked-up Y, and the noise flag in SetMarker
                    // is read at the same rounded index.
                    SetMarker(markerToChange,
                        new MarkerModel(markerToChange.Name, aXmarker, yValueFromModel, markerToChange.IsOn),
                        markerToChange.Trace);
                }

                // Runs whether or not the position changed, so selecting a marker without moving
                // it still makes it the active marker.
                _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = markerToChange;
            }
        }

        /// <summary>
        /// Only X is clamped, each bound on its own; Y goes to ZoomIn unchanged. With a full range
        /// of 0..1000, a request of -50..400 becomes 0..400, and a request of 1200..1500 becomes
        /// 1200..1000.
        /// </summary>
        public void UpdateDisplayRange(
            double aXvalueMin, double aXvalueMax,
            float aYvalueMin, float aYvalueMax)
        {
            double xvalMin = aXvalueMin; 
            if (xvalMin < _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin )
            {
                xvalMin =  _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin;
            }

            double xvalMax = aXvalueMax;
            if (xvalMax > _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax) 
            {
                xvalMax =  _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax;
            }

            IDisplayRange displayRange =
                new DisplayRange(xvalMin, xvalMax, aYvalueMin, aYvalueMax);

            _objectModelInstance.ViewOptions.GraphicalZoom.ZoomIn(displayRange);
        }

        /// <summary>
        /// Passes the current IsOn and TraceType back unchanged so that SetValues replaces only the
        /// limits. The order of the lower and upper limits is not checked here.
        /// </summary>
        public void UpdateIntegrationsLimits(double aLowerLimit, double aUpperLimit)
        {
            _objectModelInstance.EvaluationSet.Integration.SetValues(
                _objectModelInstance.EvaluationSet.Integration.IsOn, _objectModelInstance.EvaluationSet.Integration.TraceType,
                aLowerLimit, aUpperLimit);
        }

        /// <summary>
        /// Computes the noise flag for the marker's new X and applies values, trace and flag in one
        /// Set call. Measurement types other than Safety and SafetyCon always get false.
        /// </summary>
        private void SetMarker(ITraceMarker aMarkerToSet,
            IMarkerModel aMarkerValues,
            TraceTypes aTrace)
        {
            Boolean noiseFlag;

            switch (_objectModelInstance.DisplayViewFrameInfo.Type)
            {

                case MeasurementType.Safety:
                    {
                        ITraceCollectionAccessSafety traceCollection = _objectModelInstance.TraceCollectionAccessSafety;
                        // The same rounding as in UpdateMarker is used, so the flag comes from the
                        // row whose value was used for Y.
                        int index = Convert.ToInt32(aMarkerValues.X);

                        noiseFlag = getNoiseFlag(aTrace, traceCollection, index);
                    }
                    break;
                case MeasurementType.SafetyCon:
                    {
                        ITraceCollectionAccessSafetyCon traceCollection = _objectModelInstance.TraceCollectionAccessSafetyCon;
                        int index = Convert.ToInt32(aMarkerValues.X);

                        // The compile-time type of traceCollection selects the SafetyCon overload
                        // of getNoiseFlag.
                        noiseFlag = getNoiseFlag(aTrace, traceCollection, index);
                    }
                    break;
                default:
                    noiseFlag = false;
                    break;
            }

            aMarkerToSet.Set(aMarkerValues,
                aTrace, noiseFlag);
        }

        /// <summary>
        /// Returns false for an index outside the table and for a trace with no case, including
        /// Std.
        /// </summary>
        private static bool getNoiseFlag(TraceTypes aTrace, ITraceCollectionAccessSafety traceCollection, int index)
        {
            if (index >= 0 && index < traceCollection.TraceCollectionTable.Count)
            {
                ITraceCollectionRowSafety traceCollectionRow = traceCollection.TraceCollectionTable[index];

                switch (aTrace)
                {
                    case TraceTypes.Act:
                        // A marker counts as flagged only when the column's flag equals
                        // NoiseFlag.Low; any other flag value gives false.
                        return traceCollectionRow.ActNF == NoiseFlag.Low;

                    case TraceTypes.Avg:
                        return traceCollectionRow.AvgNF == NoiseFlag.Low;

                    case TraceTypes.Max:
                        return traceCollectionRow.MaxNF == NoiseFlag.Low;

                    case TraceTypes.Min:
                        return traceCollectionRow.MinNF == NoiseFlag.Low;

                    case TraceTypes.MxA:
                        return traceCollectionRow.MnANF == NoiseFlag.Low;

                    case TraceTypes.MnA:
                        return traceCollectionRow.MxANF == NoiseFlag.Low;
                }
            }
            return false;
        }

        /// <summary>
        /// This is the same logic as the Safety overload, applied to SafetyCon rows. Changes to one
        /// overload's case mapping must be repeated in the other and in UpdateMarker's value
        /// switch.
        /// </summary>
        private static bool getNoiseFlag(TraceTypes aTrace, ITraceCollectionAccessSafetyCon traceCollection, int index)
        {
            if (index >= 0 && index < traceCollection.TraceCollectionTable.Count)
            {
                ITraceCollectionRowSafetyCon traceCollectionRow = traceCollection.TraceCollectionTable[index];

                switch (aTrace)
                {
                    case TraceTypes.Act:
                        return traceCollectionRow.ActNF == NoiseFlag.Low;

                    case TraceTypes.Avg:
                        return traceCollectionRow.AvgNF == NoiseFlag.Low;

                    case TraceTypes.Max:
                        return traceCollectionRow.MaxNF == NoiseFlag.Low;

                    case TraceTypes.Min:
                        return traceCollectionRow.MinNF == NoiseFlag.Low;

                    case TraceTypes.MxA:
                        return traceCollectionRow.MnANF == NoiseFlag.Low;

                    case TraceTypes.MnA:
                        return traceCollectionRow.MxANF == NoiseFlag.Low;
                }
            }
            // Reached for an index outside the table and for any trace without a case, such as
            // Std.
            return false;
        }

    }
}
