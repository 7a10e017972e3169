/*
 * Exposes the object model's integration evaluation as editable, localized properties. Every
 * getter reads the live Integration of the evaluation set. Every setter writes through a single
 * SetValues call that carries the on flag, trace type and both limits, copying the unchanged ones
 * from the current state. The FintMin and FintMax setters keep the range inside the frame's StartX
 * and StopX and at least four times Rbw wide. The FintCent and FintSpan setters clamp against the
 * model frequency limits and the graphical zoom's full range. FintCent's setter reads FintSpan and
 * FintSpan's setter reads FintCent, so each edit starts from the limits stored at that moment.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Model.Interfaces;
using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.Model.Primitive;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    public class EvaluationIntegrationData : GlobalizedObject, IEvaluationIntegrationData
    {
        IObjectModelService _objectModelInstance;

        public EvaluationIntegrationData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }


        #region IEvaluationIntegrationData Members

        /// <summary>
        /// Integration is offered only for a non-DatasetViewFrameData level measurement shown as a line
        /// spectrum, while the model state is neither none nor databaseBaseObsolete.
        /// </summary>
        public bool Available
        {
            get
            {
                // The conditions are checked in order and stop at the first false one, so the
                // frame, view frame info and view options are read only once the model state
                // passes; the display mode must also be Graphical.
                return _objectModelInstance.ObjectModelState != ModelState.undef &&
                        _objectModelInstance.ObjectModelState != ModelState.databaseBaseObsolete &&
                        _objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetViewFrameData &&
                        _objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Spectrum &&
                        _objectModelInstance.ViewOptions.DataDisplayMode == DisplayMode.Graphical;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationLabel")]
        public IIntegration Integration
        {
            get { return _objectModelInstance.EvaluationSet.Integration; }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationOnOff")]
        public bool IsOn
        {
            get
            {
                return _objectModelInstance.EvaluationSet.Integration.IsOn;
            }
            set
            {
                // The current trace type and limits are passed back unchanged, so only the on flag
                // changes.
                IIntegration aIntegration = _objectModelInstance.EvaluationSet.Integration;
                _objectModelInstance.EvaluationSet.Integration.SetValues(value, aIntegration.TraceType, aIntegration.FintMin, aIntegration.FintMax);
            }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationFintMin")]
        public double FintMin
        {
            get
            {
                return _objectModelInstance.EvaluationSet.Integration.FintMin;
            }
            set
            {
                double aFintMin = value;
                // The minimum allowed width is four times Rbw; with Rbw 10 it is 40.
                double aMinWidth = 4.0 * _objectModelInstance.DisplayViewFrameInfo.Rbw;
                // Only the lower edge is clamped here. For a non-negative minimum width, a value
                // above StopX is pulled back by the width check below.
                if (aFintMin < _objectModelInstance.DisplayViewFrameInfo.StartX)
                {
                    aFintMin = _objectModelInstance.DisplayViewFrameInfo.StartX;
                }
                double aFintMax = _objectModelInstance.EvaluationSet.Integration.FintMax;
                // A range that is too narrow first pushes FintMax up; if that passes StopX, the
                // range is pinned to StopX and extended downward, and StartX is applied last.
                // Example with StartX 0, StopX 1000, minimum width 40 and FintMax 1000: setting
                // 980 gives an upper edge of 1020, which is pinned to 1000, so the result is 960
                // to 1000. A frame narrower than the minimum width ends as StartX to StopX.
                if ((aFintMax - aFintMin) < aMinWidth)
                {
                    aFintMax = aFintMin + aMinWidth;
                    if (aFintMax > _objectModelInstance.DisplayViewFrameInfo.StopX)
                    {
                        aFintMax = _objectModelInstance.DisplayViewFrameInfo.StopX;
                        aFintMin = aFintMax - aMinWidth;
                        if (aFintMin < _objectModelInstance.DisplayViewFrameInfo.StartX)
                        {
                            aFintMin = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        }
                    }
                }
                _objectModelInstance.EvaluationSet.Integration.SetValues(
                    _objectModelInstance.EvaluationSet.Integration.IsOn,
                    _objectModelInstance.EvaluationSet.Integration.TraceType,
                    aFintMin,
                    aFintMax);

            }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationFintMax")]
        public double FintMax
        {
            get
            {
                return _objectModelInstance.EvaluationSet.Integration.FintMax;
            }
            set
            {
                double aFintMax = value;
                double aMinWidth = 4.0 * _objectModelInstance.DisplayViewFrameInfo.Rbw;
                // Mirrors the FintMin setter: the upper edge is clamped to StopX first, a range
                // that is too narrow moves FintMin down, then StartX is applied and StopX caps the
                // final upper edge.
                if (aFintMax > _objectModelInstance.DisplayViewFrameInfo.StopX)
                {
                    aFintMax = _objectModelInstance.DisplayViewFrameInfo.StopX;
                }
                double aFintMin = _objectModelInstance.EvaluationSet.Integration.FintMin;
                // Example with StartX 0, StopX 1000, minimum width 40 and FintMin 0: setting 10
                // moves FintMin to -30, which is raised to 0, so the result is 0 to 40.
                if ((aFintMax - aFintMin) < aMinWidth)
                {
                    aFintMin = aFintMax - aMinWidth;
                    if (aFintMin < _objectModelInstance.DisplayViewFrameInfo.StartX)
                    {
                        aFintMin = _objectModelInstance.DisplayViewFrameInfo.StartX;
                        aFintMax = aFintMin + aMinWidth;
                        if (aFintMax > _objectModelInstance.DisplayViewFrameInfo.StopX)
                        {
                            aFintMax = _objectModelInstance.DisplayViewFrameInfo.StopX;
                        }
                    }
                }
                _objectModelInstance.EvaluationSet.Integration.SetValues(
                    _objectModelInstance.EvaluationSet.Integration.IsOn,
                    _objectModelInstance.EvaluationSet.Integration.TraceType,
                    aFintMin,
                    aFintMax);
            }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationFintCent")]
        public double FintCent
        {
            get
            {
                // The midpoint is rounded with Math.Round's default round-half-to-even rule, so
                // limits 100 and 153 give 126.5 and return 126.
                return Math.Round((_objectModelInstance.EvaluationSet.Integration.FintMin + _objectModelInstance.EvaluationSet.Integration.FintMax) / 2.0);
            }
            set
            {
                double aFintCent = value;
                double aMinWidth = 4.0 * _objectModelInstance.DisplayViewFrameInfo.Rbw;
                double aFintMin = _objectModelInstance.EvaluationSet.Integration.FintMin;
                double aFintMax = _objectModelInstance.EvaluationSet.Integration.FintMax;
                // The current span is kept, widened to the minimum width if needed; only the
                // center moves.
                double aFintSpan = FintSpan;
                if (aFintSpan < aMinWidth)
                {
                    aFintSpan = aMinWidth;
                }
                // The center is held between a lower bound, the frequency minimum plus half the
                // minimum width, truncated, and an upper bound built from the frequency maximum,
                // the minimum width and half the frequency minimum.
                if (aFintCent < Math.Truncate(ModelConstants.FrequencyMinimum + (aMinWidth / 2.0)))
                {
                    aFintCent = Math.Truncate(ModelConstants.FrequencyMinimum + (aMinWidth / 2.0));
                }
                if (aFintCent > (ModelConstants.FrequencyMaximum - aMinWidth + Math.Truncate(ModelConstants.FrequencyMinimum / 2.0)))
                {
                    aFintCent = ModelConstants.FrequencyMaximum - aMinWidth + Math.Truncate(ModelConstants.FrequencyMinimum / 2.0);
                }
                // Example with minimum width 40, span 100 and no limit reached: a center of 1000
                // gives 950 to 1050.
                aFintMin = Math.Round(aFintCent - (aFintSpan / 2.0));
                aFintMax = aFintMin + aFintSpan;

                // When an edge crosses a model limit or the zoom's full range, it is pinned there
                // and the other edge is mirrored around the center. The center is kept and the
                // span shrinks, so with zoom Xmin 980 the example above becomes 980 to 1020.
                if (aFintMin < ModelConstants.FrequencyMinimum)
                {
                    aFintMin = ModelConstants.FrequencyMinimum;
                    aFintMax = 2.0 * aFintCent - aFintMin;
                }
                if (aFintMin < _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin)
                {
                    aFintMin = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin;
                    aFintMax = 2.0 * aFintCent - aFintMin;
                }

                if (aFintMax > ModelConstants.FrequencyMaximum)
                {
                    aFintMax = ModelConstants.FrequencyMaximum;
                    aFintMin = 2.0 * aFintCent - aFintMax;
                }
                if (aFintMax > _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax)
                {
                    aFintMax = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax;
                    aFintMin = 2.0 * aFintCent - aFintMax;
                }
                _objectModelInstance.EvaluationSet.Integration.SetValues(
                    _objectModelInstance.EvaluationSet.Integration.IsOn,
                    _objectModelInstance.EvaluationSet.Integration.TraceType,
                    aFintMin,
                    aFintMax);
            }
        }

        [GlobalizedProperty(DisplayName = "ID_IntegrationFintSpan")]
        public double FintSpan
        {
            get
            {
                return _objectModelInstance.EvaluationSet.Integration.FintMax - _objectModelInstance.EvaluationSet.Integration.FintMin;
            }
            set
            {
                double aFintSpan = value;
                double aMinWidth = 4.0 * _objectModelInstance.DisplayViewFrameInfo.Rbw;
                double aFintCent;
                double aFintMin;
                double aFintMax;
                // The center comes from the rounded FintCent getter, so it can differ by a half
                // unit from the exact midpoint.
                aFintCent = FintCent;
                double aMaxWidth = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax - _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin;
                // The span is raised to the minimum width first and then capped by the model
                // frequency range and the zoom width; where those caps are smaller, they win.
                if (aFintSpan < aMinWidth)
                {
                    aFintSpan = aMinWidth;
                }
                if (aFintSpan > ModelConstants.FrequencyMaximum - ModelConstants.FrequencyMinimum)
                {
                    aFintSpan = ModelConstants.FrequencyMaximum - ModelConstants.FrequencyMinimum;
                }
                if (aFintSpan > aMaxWidth)
                {
                    aFintSpan = aMaxWidth;
                }
                // The lower edge is raised to the model and zoom minimums, then the upper edge
                // follows at the full span.
                aFintMin = Math.Round(aFintCent - (aFintSpan / 2.0));

                if (aFintMin < ModelConstants.FrequencyMinimum)
                {
                    aFintMin = ModelConstants.FrequencyMinimum;
                }
                if (aFintMin < _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin)
                {
                    aFintMin = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin;
                }

                aFintMax = aFintMin + aFintSpan;
                // An upper overrun shifts the whole window down instead of shrinking it. Because
                // the span is already capped at the model range and the zoom width, FintMin stays
                // at or above the matching lower limit. Example: center 1000, span 200 and zoom
                // Xmax 1050 first give 900 to 1100, then 850 to 1050.
                if (aFintMax > ModelConstants.FrequencyMaximum)
                {
                    aFintMax = ModelConstants.FrequencyMaximum;
                    aFintMin = aFintMax - aFintSpan;
                }
                if (aFintMax > _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax)
                {
                    aFintMax = _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax;
                    aFintMin = aFintMax - aFintSpan;
                }
                _objectModelInstance.EvaluationSet.Integration.SetValues(
                    _objectModelInstance.EvaluationSet.Integration.IsOn,
                    _objectModelInstance.EvaluationSet.Integration.TraceType,
                    aFintMin,
                    aFintMax);
            }
        }

        public TraceTypes TraceType
        {
            get
            {
                return _objectModelInstance.EvaluationSet.Integration.TraceType;
            }
            set
            {
                // Only the trace type changes; the on flag and both limits are copied from the
                // current state.
                _objectModelInstance.EvaluationSet.Integration.SetValues(
                    _objectModelInstance.EvaluationSet.Integration.IsOn,
                    value,
                    _objectModelInstance.EvaluationSet.Integration.FintMin,
                    _objectModelInstance.EvaluationSet.Integration.FintMax);
            }
        }

        /// <summary>
        /// Lists the trace types that are marked visible. The Std trace is never offered.
        /// </summary>
        public IList<TraceTypes> TraceList
        {
            get
            {
                // A new list is built on every call, in the dictionary's key order, so changes
                // made to it do not reach the view options.
                IList<TraceTypes> aTraceList = new List<TraceTypes>();
                Dictionary<TraceTypes, ITraceAttributesModel> dict = _objectModelInstance.ViewOptions.TraceAttributes;
                foreach (TraceTypes item in dict.Keys)
                {
                    if (item != TraceTypes.Std)
                    {
                        if (dict[item].Visible == true)
                        {
                            aTraceList.Add(item);
                        }
                    }
                }
                return aTraceList;
            }
        }

        #endregion
    }
}
