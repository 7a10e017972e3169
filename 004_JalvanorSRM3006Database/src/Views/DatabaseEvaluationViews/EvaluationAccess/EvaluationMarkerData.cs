/*
 * Adapts the object model service into the data a marker evaluation view reads: markers A and B,
 * their coupling flag, the visible trace types, whether markers are available, and a button
 * caption. Every property reads the service at call time, so values follow the current model state
 * without caching. GetYvalueAtXvalue maps an x coordinate to a sample index through the display
 * frame's start and step, and returns NaN on any failure. IsInRange decides whether an x
 * coordinate can hold a marker, with an extra window at the trace end for safety measurements.
 * GlobalizedProperty attributes supply the localized captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.Database.Properties;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    /// <summary>
    /// Stores MarkerAText, Available by ObjectModelState,
    /// 
    /// </summary>
    class EvaluationMarkerData : GlobalizedObject, IEvaluationMarkerData
    {
        /// <summary>
        /// Single source for all values, set once in the constructor.
        /// </summary>
        private IObjectModelService _objectModelInstance;

        public EvaluationMarkerData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        /// <summary>
        /// Store Text of Markers
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_MarkerAText")]
        public ITraceMarker MarkerA
        {
            get { return _objectModelInstance.EvaluationSet.MarkerSet.A; }
        }

        /// <summary>
        /// Store Text of Markers
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_MarkerBText")]
        public ITraceMarker MarkerB
        {
            get { return _objectModelInstance.EvaluationSet.MarkerSet.B; }
        }

        [GlobalizedProperty(DisplayName = "ID_MarkerResultTypeText")]
        public IList<TraceTypes> TraceList
        {
            get
            {
                // A new list is built on each call from the trace attribute keys whose Visible
                // flag is set, in the dictionary's enumeration order.
                IList<TraceTypes> TraceTypeList = new List<TraceTypes>();
                foreach (TraceTypes eTraceType in _objectModelInstance.ViewOptions.TraceAttributes.Keys)
                {

                    if (_objectModelInstance.ViewOptions.TraceAttributes[eTraceType].Visible)
                    {

                        TraceTypeList.Add(eTraceType);
                    }
                }

                return TraceTypeList;
            }
        }

        public bool AandBcoupled
        {
            get
            {
                return _objectModelInstance.EvaluationSet.MarkerSet.AandBcoupled;
            }
        }

        /// <summary>
        /// Get Y Value at X Position. If no raw data existed, an "NaN" would be returned.
        /// </summary>
        /// <param name="aTrace"></param>
        /// <param name="aXvalue"></param>
        /// <returns></returns>
        public Single GetYvalueAtXvalue(TraceTypes aTrace, Double aXvalue)
        {
            int iZeroPositionOffset = 0;

            // For level recorder data the index is shifted by how many values the first trace
            // holds beyond MaxNumberOfValues; 1200 values with a maximum of 1000 shift every index
            // by 200.
            if (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.LevelRecorder)
            {
                iZeroPositionOffset = _objectModelInstance.TraceCollectionAccessScope.TraceCollection[0].Count - _objectModelInstance.TraceCollectionAccessScope.TraceCollection.TraceCollectionParamsScope.MaxNumberOfValues;
            }

            // The step count is rounded to nearest by Convert.ToInt32, with ties going to even:
            // StartX 0, DeltaX 0.5 and x 2.1 give 4.2, so index 4.
            int iDataIndex = iZeroPositionOffset + Convert.ToInt32((aXvalue - _objectModelInstance.DisplayViewFrameInfo.StartX) /
                                                                              _objectModelInstance.DisplayViewFrameInfo.DeltaX);
            
            // Any exception, such as an index outside the trace or a missing trace, yields NaN
            // instead of propagating.
            try
            {
                ITraceAsValues List = _objectModelInstance.TraceCollectionAccess.TraceCollection.GetTrace(aTrace);
                return _objectModelInstance.TraceCollectionAccess.getTraceAsFloats(List)[iDataIndex];
            }
            catch
            {
                return float.NaN;
            }
        }




        /// <summary>
        /// Evaluate if a xPosition is in range of SubMeasurement
        /// </summary>
        /// <param name="aXvalue"></param>
        /// <returns></returns>
        public bool IsInRange(double aXvalue)
        {
            if (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Safety
             || _objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.SafetyCon)
            {
                int iZeroPositionOffset = 0;
                
                // The offset is the length of the first trace, or 0 when the collection is empty.
                if (_objectModelInstance.TraceCollectionAccess.TraceCollection.Count != 0)
                    iZeroPositionOffset = _objectModelInstance.TraceCollectionAccess.TraceCollection[0].Count;

                // Width of the window just before the trace end that is accepted for safety data;
                // it widens to 2 when the collection reports a valid others value.
                int iInvalidPointcount = 1;

                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Safety:
                        if (((ITraceCollectionSafety)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                        {
                            iInvalidPointcount = 2;
                        }
                        break;

                    case MeasurementType.SafetyCon:
                        if (((ITraceCollectionSafetyCon)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                        {
                            iInvalidPointcount = 2;
                        }
                        break;
                }

                //Note: Marker A is defaultly placed at the Logest Trace Position
                if (aXvalue < iZeroPositionOffset
                    && aXvalue >= iZeroPositionOffset - iInvalidPointcount)
                {
                    // With 100 values and a window of 2, x in [98, 100) is accepted here even if
                    // it lies outside the display frame.
                    return true;
                }
            }
            // Otherwise x must lie within the display frame's StartX to StopX, both inclusive, and
            // be non-negative.
            return (aXvalue >= _objectModelInstance.DisplayViewFrameInfo.StartX &&
                    aXvalue <= _objectModelInstance.DisplayViewFrameInfo.StopX &&
                    aXvalue >= 0);
        }

        /// <summary>
        /// Store Text of Available
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_MarkersTitleText")]
        public bool Available
        {
            get
            {
                // Markers are offered only when the model state is defined and not obsolete, the
                // frame holds no dataset view data, the display is not of Umts type, and data is
                // shown graphically.
                return (_objectModelInstance.ObjectModelState != ModelState.undef &&
                        _objectModelInstance.ObjectModelState != ModelState.databaseBaseObsolete &&
                        (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetViewFrameData) &&
                         _objectModelInstance.DisplayViewFrameInfo.Type != MeasurementType.Umts &&
                        (_objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical));
            }
        }


        /// <summary>
        /// Gets the button text.
        /// </summary>
        /// <value>The text of the button.</value>
        [GlobalizedProperty(DisplayName = "ID_MarkerPeakButtonText")]
        public String ButtonText
        {
            get
            {
                // Safety and SafetyCon measurements get the value caption; every other type gets
                // the peak caption.
                if (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Safety
                  || _objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.SafetyCon)
                {
                    return "_Value";
                }

                return "_Peak";
            }

        }
    }

}
