/*
 * Positions evaluation markers on measured traces and keeps a second marker aligned with the one
 * being moved. Every peak move reads the sample grid (StartX, DeltaX) from the display frame info
 * and the visible window from the graphical zoom, then turns X values into sample indices. Safety
 * and SafetyCon data is searched sample by sample, while Scope and Spectrum data is searched in a
 * peak list detected once per trace type and cached. After the primary marker moves,
 * SetConditional places the secondary marker at the same X on its own trace, and the primary
 * becomes the active marker. Cached peaks depend on the visible range and stay until ClearPeakList
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.Model;
using TraceTypes = Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    public class EvaluationMarkerDataWriter : IEvaluationMarkerDataWriter
    {
        /// <summary>
        /// Source of all trace data, frame geometry, zoom range and marker set; every method reads
        /// it fresh on each call.
        /// </summary>
        private IObjectModelService _objectModelInstance;
        /// <summary>
        /// Peak cache keyed by trace type, filled on first use by CheckPeakList with at most 50
        /// peaks from the visible range. It is emptied only by ClearPeakList, so a zoom or data
        /// change keeps the old peaks until then.
        /// </summary>
        private IDictionary<TraceTypes, IList<ItsEVAL_MEAS_POINT>> _markerPeaks;
     
        /// <summary>
        /// Backing store for PeakTable; null means not computed yet.
        /// </summary>
        private IList<ItsEVAL_MEAS_POINT> _peakTable;   

  
        
        /// <summary>
        /// The peak cache dictionary is created here, so ClearPeakList and CheckPeakList can use it
        /// right away; _peakTable stays null until PeakTable is first read.
        /// </summary>
        public EvaluationMarkerDataWriter(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
            _markerPeaks = new Dictionary<TraceTypes, IList<ItsEVAL_MEAS_POINT>>();
        }
        
        #region IEvaluationMarkerDataWriter Members

        /// <summary>
        /// Copies the on/off state and values of a marker model onto marker A or B of the shared
        /// marker set, then picks the active marker. Only the Safety, SafetyCon, Scope and Spectrum
        /// frame types do anything; any other type returns without a change.
        /// </summary>
        public void MarkerOnOff(ITraceMarker aMarker)
        {
            ITraceMarker _refMarker = null;
            ITraceMarker _othMarker = null;
            switch (_objectModelInstance.DisplayViewFrameInfo.Type)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                case MeasurementType.Scope:
                case MeasurementType.Spectrum:
                {
                    // Only the names "A" and "B" are handled; the matched marker is the reference
                    // and the other one is its partner. Any other name leaves everything
                    // untouched.
                    switch (aMarker.Name)
                    {
                        case "A":
                            _refMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                            _othMarker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                            break;
                        case "B":
                            _refMarker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                            _othMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                            break;
                        default:
                        {
                            return;
                        }
                    }

                    // Switching on: the reference marker always becomes the active marker,
                    // whatever branch below positions it.
                    if (aMarker.IsOn)
                    {
                        _refMarker.IsOn = true;
                        if(_othMarker.IsOn)
                        {
                            // When the partner is on and shows a different trace, the reference is
                            // first moved to the requested trace if needed. SetConditional then
                            // places it at the partner's X, read on the reference's own trace.
                            // When both use the same trace, the requested values are copied as
                            // they are.
                            if (_othMarker.Trace != aMarker.Trace)
                            {
                                if (_refMarker.Trace != aMarker.Trace)
                                {
                                    SetMarker(_refMarker, aMarker, aMarker.Trace);
                                }
                                // The reference marker is passed as the secondary here, so it is
                                // the one repositioned: e.g. partner on Max at X 40, reference on
                                // Act, so the reference ends at X 40 on Act.
                                SetConditional(_refMarker, _othMarker.X, _othMarker.Trace);
                            }
                            else
                            {
                                SetMarker(_refMarker, aMarker, aMarker.Trace);
                            }
                        }
                        else
                        {
                            SetMarker(_refMarker, aMarker, aMarker.Trace);
                        }                       
                        _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = _refMarker;
                    }
                    else
                    {
                        // Switching off still copies the incoming values, so the marker keeps its
                        // last position while hidden.
                        _refMarker.IsOn = false;                        
                        SetMarker(_refMarker, aMarker, aMarker.Trace);                    
                        // The partner becomes active only if it is on; otherwise the active marker
                        // is left as it was.
                        if(_othMarker.IsOn)
                        {
                            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = _othMarker;
                        }
                    }

                    break;
                }

                default:
                    break;
            }
        }

        #region Private subfunctions
        /// <summary>
        /// Writes values and trace onto a marker together with a noise flag. The flag comes from
        /// the measurement table row only for Safety and SafetyCon frames; every other type passes
        /// false.
        /// </summary>
        private void SetMarker(ITraceMarker aMarkerToSet, IMarkerModel aMarkerValues, TraceTypes aTrace)
        {
            Int32 _dataSetIndex;
            bool _noise;
            switch (_objectModelInstance.DisplayViewFrameInfo.Type)
            {
                case MeasurementType.Safety:
                    {
                        ITraceCollectionAccessSafety _traceCollectionSafety = _objectModelInstance.TraceCollectionAccessSafety;
                        // The marker X is rounded and used directly as the table row index, with
                        // no StartX or DeltaX scaling. Convert.ToInt32 rounds halves to even, so X
                        // 12.5 gives row 12 and 13.5 gives row 14.
                        _dataSetIndex = Convert.ToInt32(aMarkerValues.X);
                        _noise = GetNoiseFlag(aTrace, _traceCollectionSafety, _dataSetIndex);
                    }
                    break;
                case MeasurementType.SafetyCon:
                    {
                        ITraceCollectionAccessSafetyCon _traceCollectionSafety = _objectModelInstance.TraceCollectionAccessSafetyCon;
                        _dataSetIndex = Convert.ToInt32(aMarkerValues.X);
                        _noise = GetNoiseFlag(aTrace, _traceCollectionSafety, _dataSetIndex);
                    }
                    break;
                default:
                    _noise = false;
                    break;
            }
            aMarkerToSet.Set(aMarkerValues, aTrace, _noise);
        }

        /// <summary>
        /// Places a marker on the sample in the middle of the full frame, not of the zoomed window,
        /// and keeps its name and trace.
        /// </summary>
        public void SetToMiddOfGraph(ITraceMarker aMarker)
        {
            ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
            IList<float> _traceData = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
            double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
            double _xMin = _objectModelInstance.DisplayViewFrameInfo.StartX;
            double _xMax = _objectModelInstance.DisplayViewFrameInfo.StopX;
            // Offset of the middle from StartX in samples: StartX 10, StopX 20, DeltaX 0.5 gives
            // (10)/(1.0) = 10, so X = 10 + 10 * 0.5 = 15 and Y is sample 10.
            Int32 _index = Convert.ToInt32((_xMax - _xMin) / (2.0 * _deltaX));
            double _xvalue = _xMin + _index * _deltaX;
            float _yvalue = _traceData[_index];
            aMarker.Set(new MarkerModel(aMarker.Name, _xvalue, _yvalue, true), aMarker.Trace);
        }
        
        /// <summary>
        /// Moves a marker to the highest value in the visible range and makes it active. The
        /// secondary marker follows to the same X when it is on another trace.
        /// </summary>
        public void SetToHighestPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker)
        {
            // The branch is chosen by the dataset header of the sub-measurement, while SetMarker
            // and MarkerOnOff switch on the display frame type.
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                    {
                        double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
                        double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        double _minX = 
                            _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
                        double _maxX = 
                            _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;

                        // Samples are read from the marker's current trace, while the result is
                        // written with aTraceType as the marker's trace.
                        ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
                        IList<float> _traceValues = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);

                        // The zoom edges become sample indices relative to StartX: StartX 0,
                        // DeltaX 0.5, visible 3.2 to 9.0 gives indices 6 and 18.
                        int _xLowerLimit = Convert.ToInt32((_minX - _startX) / _deltaX);
                        int _xUpperLimit = Convert.ToInt32((_maxX - _startX) / _deltaX);
                        float _newYValue;
                        int _index;
                        EvaluationFunctions.EVAL_GetHighestValue(_xLowerLimit, _xUpperLimit, _traceValues, out _newYValue, out _index);
                        SetMarker(aMarker, new MarkerModel(aMarker.Name, _startX + _index * _deltaX, _newYValue, true), aTraceType);
                        // The secondary is aligned to the same X as the new peak; SetConditional
                        // ignores it when it is off or on the same trace.
                        SetConditional(aSecondaryMarker, _startX + _index * _deltaX, aTraceType);                       
                    }
                    break;
                case MeasurementType.Scope:
                    {
                        // Builds the cached peak list for this trace on first use; with no peaks
                        // the marker is left where it is.
                        if (!CheckPeakList(aTraceType)) break;
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_HighestPeak(_markerPeaks[aTraceType]);
                        // SetAsPeak keeps the marker's current IsOn state, unlike the Safety
                        // branches, which pass true.
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
                case MeasurementType.Spectrum:
                    {
                        if (!CheckPeakList(aTraceType)) break;
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_HighestPeak(_markerPeaks[aTraceType]);
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
            }
            // Runs for every measurement type, so the marker becomes active even when no peak was
            // found and it did not move.
            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = aMarker;
        }

        /// <summary>
        /// Moves a marker to the next higher value or peak than its current Y, within the visible
        /// range, and makes it active.
        /// </summary>
        public void SetToNextHigherPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker)
        {
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                    {
                        double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
                        double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        double _minX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
                        double _maxX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;
                        int _xLowerLimit;
                        int _xUpperLimit;
                        int _actualItemIndex;
                        int _nextItemIndex;
                        float _newValue;

                        ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
                        IList<float> _traceValues = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
                        _xLowerLimit = Convert.ToInt32((_minX - _startX) / _deltaX);
                        _xUpperLimit = Convert.ToInt32((_maxX - _startX) / _deltaX);
                        // The marker's current sample index, found the same way as the limits; it
                        // is the start point of the search.
                        _actualItemIndex = Convert.ToInt32((aMarker.X - _startX) / _deltaX);

                        // The search gets the current Y so that it can look for a value above it;
                        // the result replaces the marker's X and Y.
                        EvaluationFunctions.EVAL_GetNextHigherValue(_xLowerLimit, _xUpperLimit, _traceValues, aMarker.Y, _actualItemIndex, out _newValue, out _nextItemIndex);

                        SetMarker(aMarker, new MarkerModel(aMarker.Name, _startX + _nextItemIndex * _deltaX, _newValue, true), aTraceType);
                        SetConditional(aSecondaryMarker, _startX + _nextItemIndex * _deltaX, aTraceType);
                    }
                    break;
                case MeasurementType.Scope:
                case MeasurementType.Spectrum:
                    {
                        if (!CheckPeakList(aTraceType)) break;
                        // The last argument is 0 here and in the left and right moves;
                        // SetToNextLowerPeak passes DeltaX in its place.
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_NextHigherPeak(_markerPeaks[aTraceType], aMarker.X, aMarker.Y, 0);
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
            }
            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = aMarker;
        }

        /// <summary>
        /// Moves a marker to the next lower value or peak than its current Y and makes it active.
        /// </summary>
        public void SetToNextLowerPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker)
        {
            // DeltaX is read before the switch because both branches use it, the peak branch as
            // the last argument of EVAL_NextLowerPeak.
            double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                    {
                        double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        double _minX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
                        double _maxX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;
                        int _xLowerLimit;
                        int _xUpperLimit;
                        int _actualItemIndex;
                        int _nextItemIndex;
                        float _newValue;

                        ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
                        IList<float> _traceValues = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);

                        _xLowerLimit = Convert.ToInt32((_minX - _startX) / _deltaX);
                        _xUpperLimit = Convert.ToInt32((_maxX - _startX) / _deltaX);
                        _actualItemIndex = Convert.ToInt32((aMarker.X - _startX) / _deltaX);

                        EvaluationFunctions.EVAL_GetNextLowerValue(_xLowerLimit, _xUpperLimit, _traceValues, aMarker.Y, _actualItemIndex, out _newValue, out _nextItemIndex);

                        SetMarker(aMarker, new MarkerModel(aMarker.Name, _startX + _nextItemIndex * _deltaX, _newValue, true), aTraceType);
                        SetConditional(aSecondaryMarker, _startX + _nextItemIndex * _deltaX, aTraceType);
                    }
                    break;
                case MeasurementType.Scope:
                case MeasurementType.Spectrum:
                    {
                        if (!CheckPeakList(aTraceType)) break;
                        // The same cached peak list as the other moves is searched, starting from
                        // the marker's X and Y.
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_NextLowerPeak(_markerPeaks[aTraceType], aMarker.X, aMarker.Y, _deltaX);
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
            }
            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = aMarker;
        }

        /// <summary>
        /// Moves a marker one step to the left, to the next value or peak, and makes it active.
        /// </summary>
        public void SetToNextLeftPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker)
        {
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                    {
                        ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
                        IList<float> _traceData = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
                        double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
                        double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        double _minX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
                        double _maxX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;
                        Int32 _newXIndex;
                        float _newYValue;

                        // A marker at or left of the zoom minimum jumps to the minimum sample, and
                        // one right of the maximum jumps to the maximum sample. Only a marker
                        // inside the window is searched from its position: StartX 0, DeltaX 1,
                        // window 10 to 50 and marker at 60 gives sample 50.
                        if (_minX >= aMarker.X)
                        {
                            _newXIndex = Convert.ToInt32((_minX - _startX) / _deltaX);
                            _newYValue = _traceData[_newXIndex];
                        }
                        else if (_maxX < aMarker.X)
                        {
                            _newXIndex = Convert.ToInt32((_maxX - _startX) / _deltaX);
                            _newYValue = _traceData[_newXIndex];
                        }
                        else
                        {
                            int _maxIndex = _traceData.Count - 1;
                            // When the trace has an extra "others" value at the end, the last
                            // sample is kept out of the search.
                            if (othersIsAvailable) _maxIndex--;
                            int _minIndex = Convert.ToInt32((aMarker.X - _startX) / _deltaX);
                            // The search starts at the marker's own sample and returns both the
                            // found value and its index, which becomes the new X.
                            EvaluationFunctions.EVAL_GetNextValueLeft(_maxIndex, _traceData, aMarker.Y, _minIndex, out _newYValue, out _newXIndex);
                        }
                        SetMarker(aMarker, new MarkerModel(aMarker.Name, _startX + _newXIndex * _deltaX,
                                                           _newYValue, true), aTraceType);
                        SetConditional(aSecondaryMarker, _startX + _newXIndex * _deltaX, aTraceType);
                    }
                    break;
                case MeasurementType.Scope:
                case MeasurementType.Spectrum:
                    {
                        if (!CheckPeakList(aTraceType)) break;
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_NextPeakLeft(_markerPeaks[aTraceType], aMarker.X, 0);
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
            }
            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = aMarker;
        }

        /// <summary>
        /// Moves a marker one step to the right, to the next value or peak, and makes it active.
        /// </summary>
        public void SetToNextRightPeak(ITraceMarker aMarker, TraceTypes aTraceType, ITraceMarker aSecondaryMarker)
        {
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                    {
                        ITraceAsValues _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aMarker.Trace);
                        IList<float> _traceData = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
                        double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
                        double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        double _minX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
                        double _maxX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;
                        Int32 _newXIndex;
                        float _newYValue;

                        // Edge handling mirrors the left move, except that a marker exactly on the
                        // minimum is searched and one exactly on the maximum jumps to the maximum
                        // sample.
                        if (_minX > aMarker.X)
                        {
                            _newXIndex = Convert.ToInt32((_minX - _startX) / _deltaX);
                            _newYValue = _traceData[_newXIndex];
                        }
                        else if (_maxX <= aMarker.X)
                        {
                            _newXIndex = Convert.ToInt32((_maxX - _startX) / _deltaX);
                            _newYValue = _traceData[_newXIndex];
                        }
                        else
                        {
                            int _maxIndex =_traceData.Count - 1;
                            // As in the left move, the last sample is kept out of the search when
                            // an "others" value is valid.
                            if (othersIsAvailable) _maxIndex --;
                            int _minIndex = Convert.ToInt32((aMarker.X - _startX) / _deltaX);

                            // Same inputs as the left search; only the direction differs.
                            EvaluationFunctions.EVAL_GetNextValueRight(_maxIndex, _traceData, aMarker.Y, _minIndex, out _newYValue, out _newXIndex);
                        }
                        SetMarker(aMarker, new MarkerModel(aMarker.Name, _startX + _newXIndex * _deltaX,
                                                           _newYValue, true), aTraceType);
                        SetConditional(aSecondaryMarker, _startX + _newXIndex * _deltaX, aTraceType);
                    }
                    break;
                case MeasurementType.Scope:
                case MeasurementType.Spectrum:
                    {
                        if (!CheckPeakList(aTraceType)) break;
                        ItsEVAL_MEAS_POINT _point = EvaluationFunctions.EVAL_NextPeakRight(_markerPeaks[aTraceType], aMarker.X, 0);
                        aMarker.SetAsPeak(new MarkerModel(aMarker.Name, _point.rdX, _point.rfY, aMarker.IsOn), aTraceType);
                        SetConditional(aSecondaryMarker, _point.rdX, aTraceType);
                    }
                    break;
            }
            _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = aMarker;
        }
        
        /// <summary>
        /// True only for Safety and SafetyCon collections that report a valid others value; all
        /// other types give false, so the full trace is searched.
        /// </summary>
        private bool othersIsAvailable
        {
            get
            {
                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Safety:
                    {
                        // The collection is cast through object to the Safety specific interface,
                        // which relies on the header type matching the actual collection type.
                        ITraceCollectionSafety _tc = (ITraceCollectionSafety)(object)_objectModelInstance.SubMeasurement.TraceCollection;
                        return _tc.IsOthersValueValid;
                    }
                    case MeasurementType.SafetyCon:
                    {
                        ITraceCollectionSafetyCon _tc = (ITraceCollectionSafetyCon)(object)_objectModelInstance.SubMeasurement.TraceCollection;
                        return _tc.IsOthersValueValid;
                    }
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Fills the peak cache for a trace type on first request and reports whether that trace
        /// has any peaks. Later calls reuse the stored list until ClearPeakList empties the cache.
        /// </summary>
        private bool CheckPeakList(TraceTypes aTraceType)
        {
            if (!_markerPeaks.Keys.Contains(aTraceType))
            {
                // 50 is the fixed cap on peaks kept for marker moves; the peak table uses its own
                // limit from the descriptor.
                _markerPeaks.Add(aTraceType, GetPeaks(aTraceType, 50));
            }
            return _markerPeaks[aTraceType].Count > 0;
        }

        private IList<ItsEVAL_MEAS_POINT> PeakTable
        {
            get 
            {
                // Computed lazily for trace Act with the peak table descriptor limit; it is reset
                // only by ClearPeakList.
                if (_peakTable == null)
                {
                    _peakTable = GetPeaks(TraceTypes.Act,
                        this._objectModelInstance.EvaluationSet.PeakTableDescriptor.MaxNumberOfPeaks);
                }
                return _peakTable; 
            }
        }

        /// <summary>
        /// Places the secondary marker at the given X on its own trace. Nothing happens when it is
        /// off or already on aTraceType, since then it would duplicate the primary.
        /// </summary>
        private void SetConditional(ITraceMarker aSecondaryMarker, double aX, TraceTypes aTraceType)
        {
            ITraceAsValues _trace;
            IList<float> _values;
            double _deltaX = _objectModelInstance.DisplayViewFrameInfo.DeltaX;
            double _startX = _objectModelInstance.DisplayViewFrameInfo.StartX;
            if (aSecondaryMarker.IsOn && (aSecondaryMarker.Trace != aTraceType))
            {
                _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aSecondaryMarker.Trace);
                _values = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
                // Spectrum uses the exact X: the Y is interpolated between samples in the result
                // unit level and set through SetInterpolated rather than snapped to a sample.
                if (this._objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Spectrum)
                {
                    float _y = 0;
                    EvaluationFunctions.EVAL_CalcQuadraticInterpolation(_startX, _deltaX, _values.Count, _values, aX, out _y, this._objectModelInstance.ViewOptions.ResultUnitLevel);
                    aSecondaryMarker.SetInterpolated(aX, _y, false);
                    return;
                }
                // Other types snap to the nearest sample: StartX 0, DeltaX 0.5 and X 7.3 gives
                // 14.6, rounded to index 15.
                int _index = Convert.ToInt32((aX - _startX) / _deltaX);
                if (_objectModelInstance.Dataset.DatasetHeader.MeasurementType == MeasurementType.Scope)
                {
                    ISubMeasurementScope _set = (ISubMeasurementScope)_objectModelInstance.Dataset;
                    int _valuesTotal = _set.TraceCollectionScope.TraceCollectionParamsScope.MaxNumberOfValues;
                    int _valuesPresent = _set.TraceCollectionScope[0].Count;
                    double _timeResolution = _set.SetupScope.TriggerData.TimeResolution;
                    double _timeSpan = _set.SetupScope.TriggerData.TimeSpan;
                    // Scope frames count samples across the full capacity while the trace holds
                    // fewer, so the index is shifted back by the missing count: capacity 1000, 800
                    // present, frame index 450 reads sample 250.
                    _index -= _valuesTotal - _valuesPresent;
                }
                // The secondary keeps its own trace, and SetMarker adds the noise flag for Safety
                // types.
                SetMarker(aSecondaryMarker, new MarkerModel(aSecondaryMarker.Name, aX, _values[_index], true), aSecondaryMarker.Trace);
            }
        }
        #endregion Private subfunctions

        /// <summary>
        /// Drops both caches so the next peak move or PeakTable read detects peaks again from
        /// current data and zoom; call it after the trace or visible range changes.
        /// </summary>
        public void ClearPeakList()
        {
            _peakTable = null;
            if (_markerPeaks != null)
            {
                _markerPeaks.Clear();
            }
        }

        private TraceTypes CorrectTraceType(ITraceMarker aMarker)
        {
            Dictionary<TraceTypes, ITraceAttributesModel> _traceAttributes = this._objectModelInstance.ViewOptions.TraceAttributes;

            // A marker that is on keeps its trace even when no trace attributes exist for it.
            // Otherwise the code falls back to Act, then to the first attribute key. With no keys,
            // Current is the default value.
            if(aMarker.IsOn || _traceAttributes.ContainsKey(aMarker.Trace))return aMarker.Trace;
            if(aMarker.IsOn || _traceAttributes.ContainsKey(TraceTypes.Act))return TraceTypes.Act;
            IEnumerator<TraceTypes> _enum = _traceAttributes.Keys.GetEnumerator();
            _enum.MoveNext();
            return _enum.Current;
        }

        /// <summary>
        /// Detects up to aNumberOfPeaks peaks on one trace within the visible zoom range. The
        /// result is null when the trace or its samples are missing, and an empty list for Std or
        /// for measurement types other than Spectrum and Scope.
        /// </summary>
        private IList<ItsEVAL_MEAS_POINT> GetPeaks(TraceTypes aTraceType, int aNumberOfPeaks)
        {            
            IList<ItsEVAL_MEAS_POINT> _peaks = null;
            ITraceAsValues _trace = null;            
            IDisplayViewFrameInfo _displayViewFrameInfo = null;
            _displayViewFrameInfo = this._objectModelInstance.DisplayViewFrameInfo;
            _trace = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aTraceType);
            double _minimumX = _displayViewFrameInfo.StartX;
            double _visibleMinimumX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
            double _maximumX = _displayViewFrameInfo.StopX;
            double _visibleMaximumX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax; ;
            double _deltaX = _displayViewFrameInfo.DeltaX;
            IList<float> _traceData = _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(_trace);
            int _firstIndex = 0;
            // Default upper index for the whole trace; the Spectrum and Scope branches replace it
            // with the visible range.
            int _lastIndex = (_traceData != null) ? _traceData.Count - 1 : 0;
            if ((_trace != null) && (_traceData != null))
            {
                _peaks = new List<ItsEVAL_MEAS_POINT>();
                // The Std trace never yields peaks; an empty list is returned, so CheckPeakList
                // reports false and the TDS/MAX peak moves do nothing.
                if (aTraceType == TraceTypes.Std)
                {
                    _peaks.Clear();
                }
                else
                {
                    switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                    {
                        case MeasurementType.Spectrum:
                            // The visible edges become indices truncated toward zero plus one, and
                            // the first index is never below 1: StartX 100, DeltaX 10 and visible
                            // 100 to 200 gives 1 and 11, then 11 is clamped to Count - 1.
                            _firstIndex = Convert.ToInt32(Math.Truncate((_visibleMinimumX - _minimumX) / _deltaX)) + 1;
                            if (_firstIndex < 1) _firstIndex = 1;
                            _lastIndex = Convert.ToInt32(Math.Truncate((_visibleMaximumX - _minimumX) / _deltaX)) + 1;
                            if (_lastIndex >= _traceData.Count) _lastIndex = _traceData.Count - 1;
                            _peaks = EvaluationFunctions.EVAL_GetPeaksWithQuadraticInterpolation(_minimumX, _deltaX, 
                                _firstIndex, _lastIndex, _traceData, _displayViewFrameInfo.Threshold, aNumberOfPeaks, _peaks, _displayViewFrameInfo.SelectedUnit);
                            break;
                        case MeasurementType.Scope:
                            // Present samples minus capacity, so zero for a full buffer and
                            // negative for a partial one: 800 present of 1000 gives -200.
                            int _valuesAt = _objectModelInstance.TraceCollectionAccessScope.TraceCollection[0].Count - _objectModelInstance.TraceCollectionAccessScope.TraceCollection.TraceCollectionParamsScope.MaxNumberOfValues;
                            // The offset moves the visible edges from frame indices into indices
                            // of the present samples; the results are then clamped to 1 and to
                            // Count.
                            _firstIndex = Convert.ToInt32(Math.Truncate((_visibleMinimumX - _minimumX) / _deltaX)) + _valuesAt;
                            if (_firstIndex < 1) _firstIndex = 1;
                            _lastIndex = Convert.ToInt32(Math.Truncate((_visibleMaximumX - _minimumX) / _deltaX)) + _valuesAt + 1;
                            if (_lastIndex > _traceData.Count) _lastIndex = _traceData.Count;
                            // The start X is shifted by the same offset, so present sample 0 lies
                            // at StartX + 200 * DeltaX in the example, matching the shift in
                            // SetConditional.
                            _peaks = EvaluationFunctions.EVAL_GetPeaks(_minimumX - _valuesAt * _deltaX, _deltaX,
                                _firstIndex, _lastIndex, _traceData, _displayViewFrameInfo.Threshold, aNumberOfPeaks, _peaks);
                            break;
                    }
                }
            }            
            return _peaks;
        }
        #region Private Methods

        /// <summary>
        /// Reports whether the table row for a Safety sample has a Low noise flag on the given
        /// trace.
        /// </summary>
        private static bool GetNoiseFlag(TraceTypes aTrace, ITraceCollectionAccessSafety traceCollection,
                                                                    int index)
        {
            // An index outside the table gives false instead of reading a row.
            if ((index >= 0) && (index < traceCollection.TraceCollectionTable.Count))
            {
                ITraceCollectionRowSafety _measFrameTableRow = traceCollection.TraceCollectionTable[index];
                switch (aTrace)
                {

                    case TraceTypes.Act:
                        return (_measFrameTableRow.ActNF == NoiseFlag.Low);
                    case TraceTypes.Avg:
                        return (_measFrameTableRow.AvgNF == NoiseFlag.Low);
                    case TraceTypes.Max:
                        return (_measFrameTableRow.MaxNF == NoiseFlag.Low);
                    case TraceTypes.Min:
                        return (_measFrameTableRow.MinNF == NoiseFlag.Low);
                    case TraceTypes.MxA:
                        return (_measFrameTableRow.MxANF == NoiseFlag.Low);
                    case TraceTypes.MnA:
                        return (_measFrameTableRow.MnANF == NoiseFlag.Low);
                }
            }
            // Also reached for trace types without a noise column, such as Std, which therefore
            // count as not noisy.
            return false;
        }

        /// <summary>
        /// Same check as the Safety overload, with the SafetyCon table and row types.
        /// </summary>
        private static bool GetNoiseFlag(TraceTypes aTrace, ITraceCollectionAccessSafetyCon traceCollection, int index)
        {
            if ((index >= 0) && (index < traceCollection.TraceCollectionTable.Count))
            {
                ITraceCollectionRowSafetyCon _measFrameTableRow = traceCollection.TraceCollectionTable[index];
                switch (aTrace)
                {
                    case TraceTypes.Act:
                        return (_measFrameTableRow.ActNF == NoiseFlag.Low);
                    case TraceTypes.Avg:
                        return (_measFrameTableRow.AvgNF == NoiseFlag.Low);
                    case TraceTypes.Max:
                        return (_measFrameTableRow.MaxNF == NoiseFlag.Low);
                    case TraceTypes.Min:
                        return (_measFrameTableRow.MinNF == NoiseFlag.Low);
                    case TraceTypes.MxA:
                        return (_measFrameTableRow.MxANF == NoiseFlag.Low);
                    case TraceTypes.MnA:
                        return (_measFrameTableRow.MnANF == NoiseFlag.Low);
                }
            }
            return false;
        }

        #endregion
        #endregion
    }
}
