/*
 * Turns the object model service into the data a generic graph view draws: axis scales, traces,
 * markers, zoom ranges, integration limits and localized labels. Most members read the service
 * again on every access. Only the two x scales, the y scale and the index offset are cached;
 * UpdateXscale and UpdateYscale build them, either when called or lazily on the first read of
 * Xscale, XscaleBounds or Yscale. Index and world conversions, the limit properties, XscaleLegend
 * and CalculateLeftValue use these cached fields directly, so the matching Update call must run
 * first. Safety and SafetyCon measurements keep trailing trace slots for secondary values, which
 * AxisLabel, NumberOfSecondaryValues and MarkerCorrectedX all account for.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess
{
    /// <summary>
    /// Holds the object model service it was built with and exposes it through IGenericGraphData;
    /// the base class supplies GetProperties, which the label properties use for localized names.
    /// </summary>
    public class GenericGraphData : SRMUserControls.GlobalizedObject, IGenericGraphData
    {
        /*********************************************************************************
        *                                                                                *
        *   private attributes                                                           *
        *                                                                                *
        *********************************************************************************/
        private IObjectModelService _objectModelInstance;
        /// <summary>
        /// Scale over the current zoom range; null until UpdateXscale runs.
        /// </summary>
        private Xscale _xScale;
        /// <summary>
        /// Scale over the full, unzoomed range, built in the same call as _xScale so the two always
        /// share a scale type.
        /// </summary>
        private Xscale _xScaleBounds;
        /// <summary>
        /// Y scale over the current zoom range; null until UpdateYscale runs.
        /// </summary>
        private Yscale _yScale;
        /// <summary>
        /// Added to every world-to-index conversion; nonzero only for Scope frames.
        /// </summary>
        private int _indexOffset;

        /*********************************************************************************
        *                                                                                *
        *   functions for the construction                                               *
        *                                                                                *
        *********************************************************************************/
        public GenericGraphData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        /// <summary>
        /// Derives the scale type and index offset from the frame type, then rebuilds both x
        /// scales; call it again after the zoom or the frame changes, because nothing refreshes the
        /// cached scales by itself.
        /// </summary>
        public void UpdateXscale()
        {
            Interfaces.XscaleType lType;

            // SafetyCon has no case of its own, so it falls to default and gets a Service scale
            // like Safety.
            switch (_objectModelInstance.DisplayViewFrameInfo.Type)
            {
                case MeasurementType.Spectrum:
                    lType = XscaleType.Frequency;
                    _indexOffset = 0;
                    break;

                case MeasurementType.Scope:
                    lType = XscaleType.Time;
                    // Example: a first trace of 1200 values with MaxNumberOfValues 1000 gives an
                    // offset of 200, so StartX maps to index 200. Reading TraceCollection[0] needs
                    // at least one scope trace.
                    _indexOffset =
                        _objectModelInstance.TraceCollectionAccessScope.TraceCollection[0].Count -
                        _objectModelInstance.TraceCollectionAccessScope.TraceCollection.TraceCollectionParamsScope.MaxNumberOfValues;
                    break;

                case MeasurementType.Safety:
                default:
                    lType = XscaleType.Service;
                    _indexOffset = 0;
                    break;
            }

            // Built from the current zoom range, so this scale follows zooming.
            _xScale = new Xscale(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin,
                                    _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax,
                                    lType);

            // Built from the full range and used as the outer bounds of the x axis.
            _xScaleBounds = new Xscale(_objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmin,
                                    _objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax,
                                    lType);
        }

        /// <summary>
        /// Rebuilds the y scale from the current y range, the result and display unit levels and
        /// the postprocessing extrapolation factor.
        /// </summary>
        public void UpdateYscale()
        {
            _yScale = new Yscale(_objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Ymin,
                                    _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Ymax,
                                    _objectModelInstance.ViewOptions.ResultUnitLevel,
                                    _objectModelInstance.ViewOptions.DisplayUnitLevel,
                                    _objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing);
        }

        public bool IsZoomed
        {
            get { return _objectModelInstance.ViewOptions.GraphicalZoom.IsZoomed; }  
        }

        public bool IsOverdriven
        {
            // Overdrive is never reported for DatasetViewFrameData frames, whatever the sub-measurement
            // flag says.
            get { return _objectModelInstance.MeasurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetViewFrameData &&
                         _objectModelInstance.SubMeasurement.MeasurementOverdriven; }  
        }

        public string Axis
        {
            get { return _objectModelInstance.SubMeasurement.SetupCommon.AxisDirection.ToString(); }
        }

        /// <summary>
        /// Empty for any frame type other than Scope; for Scope the trigger state is formatted by
        /// JalvanorConverter.
        /// </summary>
        public string TriggerStateAsString
        {
            get
            {
                if (_objectModelInstance.DisplayViewFrameInfo.Type == MeasurementType.Scope)
                {
                    ISubMeasurementScope lSubMeasurementScope = _objectModelInstance.SubMeasurementScope;
                    return JalvanorConverter.TriggerStateAsString(lSubMeasurementScope.TraceCollectionScope.TraceCollectionParamsScope.Triggerstate);
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Safety kinds are drawn as bars, every other type as lines.
        /// </summary>
        public Interfaces.TraceMode TraceMode
        {
            get
            {
                switch (_objectModelInstance.DisplayViewFrameInfo.Type)
                {
                    case MeasurementType.Safety:
                    case MeasurementType.SafetyCon:
                        return TraceMode.Bar;

                    case MeasurementType.Scope:
                    case MeasurementType.Spectrum:
                    default:
                        return TraceMode.Line;
                }
            }
        }

        public ITraceCollection TraceCollection
        {
            get { return _objectModelInstance.TraceCollectionAccess.TraceCollection; }
        }

        /// <summary>
        /// Counts the values of the first trace only, and returns 0 when there are no traces so
        /// callers can test emptiness without indexing.
        /// </summary>
        public int NumberOfMeasValues
        {
            get
            {
                if (_objectModelInstance.TraceCollectionAccess.TraceCollection.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return _objectModelInstance.TraceCollectionAccess.TraceCollection[0].Count;
                }
            }
        }

        /// <summary>
        /// Example: StartX 100, DeltaX 10, offset 0 and world value 150 give index 5.0. Fractions
        /// are not rounded here.
        /// </summary>
        public double ToIndexValue(double aXworldValue)
        {
            return _indexOffset +
                (aXworldValue - _objectModelInstance.DisplayViewFrameInfo.StartX) /
                _objectModelInstance.DisplayViewFrameInfo.DeltaX;
        }

        /// <summary>
        /// Inverse of ToIndexValue, using the same offset: index 5 maps back to 100 + 5 * 10 = 150.
        /// </summary>
        public double ToWorldValue(double aIndexValue)
        {
            return _objectModelInstance.DisplayViewFrameInfo.StartX +
                (aIndexValue - _indexOffset) * _objectModelInstance.DisplayViewFrameInfo.DeltaX;
        }

        public Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes
        {
            get { return _objectModelInstance.ViewOptions.TraceAttributes; }
        }

        /// <summary>
        /// Builds the x scales on first access; later reads return the cached scale until
        /// UpdateXscale runs again.
        /// </summary>
        public IXscale Xscale
        {
            get 
            {
                if (_xScale == null)
                {
                    UpdateXscale();
                }
                return _xScale; 
            }
        }

        public IXscale XscaleBounds
        {
            get
            {
                // Testing _xScale is enough, because UpdateXscale assigns both scales together.
                if (_xScale == null)
                {
                    UpdateXscale();
                }
                return _xScaleBounds;
            }
        }

        /// <summary>
        /// Built on first access, like Xscale.
        /// </summary>
        public Yscale Yscale
        {
            get 
            {
                if (_yScale == null)
                {
                    UpdateYscale();
                }
                return _yScale; 
            }
        }

        public IMarkerSet MarkerSet
        {
            get { return _objectModelInstance.EvaluationSet.MarkerSet; }
        }

        public IDisplayRange DisplayRange
        {
            get { return _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange; }
        }

        public IDisplayRange DisplayFullRange
        {
            get { return _objectModelInstance.ViewOptions.GraphicalZoom.FullRange; }
        }

        public bool LimitsOn
        {
            get { return _objectModelInstance.EvaluationSet.Integration.IsOn; }
        }
        /// <summary>
        /// Converts the integration start through the current x scale; _xScale must already exist.
        /// </summary>
        public double LowerLimit
        {
            get
            {
                return _xScale.XscaledValue(_objectModelInstance.EvaluationSet.Integration.FintMin);
            }
        }
        /// <summary>
        /// Same conversion for the integration end.
        /// </summary>
        public double UpperLimit
        {
            get
            {
                return _xScale.XscaledValue(_objectModelInstance.EvaluationSet.Integration.FintMax);
            }
        }
        /// <summary>
        /// Four times Rbw, converted through the current x scale; needs _xScale like the limits.
        /// </summary>
        public double LimitWidthMinimum
        {
            get
            {
                return _xScale.XscaledValue(4.0 * _objectModelInstance.DisplayViewFrameInfo.Rbw);
            }
        }

        /// <summary>
        /// Labels x positions of Safety and SafetyCon traces, returning an empty string for all
        /// other types. Example with 10 values: 0 to 7 give their numbers, 9 gives "T", and 8 gives
        /// "O" when the others value is valid, otherwise "8".
        /// </summary>
        public String AxisLabel(double aXvalue)
        {
            string lAxisLabel = string.Empty;
            // Counts the first trace of the sub-measurement, which must hold at least one trace.
            int lNrOfvalues = _objectModelInstance.SubMeasurement.TraceCollection[0].Count;

            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Safety:
                    // Positions below count - 2 are ordinary slots; the last slot is the "T" slot
                    // and the one before it is the "O" slot.
                    if (aXvalue < (lNrOfvalues - 2))
                    {
                        lAxisLabel = Convert.ToString(aXvalue);
                    }
                    else if (aXvalue == (lNrOfvalues - 1))
                    {
                        lAxisLabel = "T";
                    }
                    else if (((ITraceCollectionSafety)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                    {
                        lAxisLabel = "O";
                    }
                    else
                    {
                        lAxisLabel = Convert.ToString(aXvalue);
                    }

                    break;

                // Same label rules as Safety, with the validity flag read through the SafetyCon
                // interface.
                case MeasurementType.SafetyCon:
                    if (aXvalue < (lNrOfvalues - 2))
                    {
                        lAxisLabel = Convert.ToString(aXvalue);
                    }
                    else if (aXvalue == (lNrOfvalues - 1))
                    {
                        lAxisLabel = "T";
                    }
                    else if (((ITraceCollectionSafetyCon)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                    {
                        lAxisLabel = "O";
                    }
                    else
                    {
                        lAxisLabel = Convert.ToString(aXvalue);
                    }

                    break;
            }
            return lAxisLabel;
        }

        /// <summary>
        /// Tells the number of max/min and extrapolated values (none/0, one/1, two/2)
        /// </summary>
        public int NumberOfSecondaryValues
        {
            // The slot for "T" always counts as 1; a valid others value adds its "O" slot for 2.
            // Types other than Safety and SafetyCon have no secondary slots.
            get
            {
                switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
                {
                    case MeasurementType.Safety:
                        if (((ITraceCollectionSafety)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                        {
                            return 2;
                        }
                        else
                        {
                            return 1;
                        }

                    case MeasurementType.SafetyCon:
                        if (((ITraceCollectionSafetyCon)_objectModelInstance.SubMeasurement.TraceCollection).IsOthersValueValid)
                        {
                            return 2;
                        }
                        else
                        {
                            return 1;
                        }

                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// The display name comes from the globalized descriptor found by the literal
        /// "AxisDisplayText", so renaming the property breaks the lookup.
        /// </summary>
        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_AxisText")]
        public string AxisDisplayText
        {
            get
            {
                // DatasetViewFrameData frames show no axis text.
                if (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetViewFrameData)
                {
                    return string.Empty;
                }
                else
                {
                    // The globalized descriptor turns the Axis direction string into localized
                    // text.
                    System.ComponentModel.PropertyDescriptorCollection properties = GetProperties();
                    return ((SRMUserControls.GlobalizedPropertyDescriptor)
                      properties["AxisDisplayText"]).DisplayDependentName(Axis);
                }
            }
        }

        /// <summary>
        /// Localizes the x scale title; needs _xScale to be built.
        /// </summary>
        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_XAxisLegend")]
        public string XscaleLegend
        {
            get 
            {
                System.ComponentModel.PropertyDescriptorCollection properties = GetProperties();
                // With a unit the legend reads "title / unit"; without one it is the title alone.
                if (_xScale.DisplayUnit.Length > 0)
                {
                    return ((SRMUserControls.GlobalizedPropertyDescriptor)
                     properties["XscaleLegend"]).DisplayDependentName(_xScale.Title) + " / " + _xScale.DisplayUnit;
                }
                else
                {
                    return ((SRMUserControls.GlobalizedPropertyDescriptor)
                     properties["XscaleLegend"]).DisplayDependentName(_xScale.Title); ;
                }
            }
        }

        public string ExtrapolationText
        {
            get
            {
                // With extrapolation on, the factor is shown after the localized label; otherwise
                // the label is followed by the localized "off" text.
                if (_objectModelInstance.EvaluationSet.PostprocessingDescriptor.IsOnExptrapolation)
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact") + ": " +
                           _objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactor.ToString("### ##0.### ###");
                }
                else
                {
                    return LanguagePicker.Instance.GetValueForID("ID_Extrfact") + ": " + 
                                LanguagePicker.Instance.GetValueForID("ID_Off");
                }            
            }
        }
        /// <summary>
        /// The text is also shown while extrapolation is off if the postprocessing factor is not
        /// 1.0.
        /// </summary>
        public bool ExtrapolationVisible 
        {
            get
            {
                return _objectModelInstance.EvaluationSet.PostprocessingDescriptor.IsOnExptrapolation ||
                        (_objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing != 1.0F);
            }
        }

        /// <summary>
        /// This function returns the corrected x value of marker A and B,
        /// if the marker is currently hidden because of a zoom or secondary values.
        /// Otherwise aXtoCheck is returned.
        /// </summary>
        /// <param name="aMarkerName">can be "A" or "B"</param>
        /// <param name="aXtoCheck">the raw marker x value</param>
        /// <returns>the corrected marker x value</returns>
        public double MarkerCorrectedX(string aMarkerName, double aXtoCheck)
        {
            // Marker A or Marker B
            double lResultX = aXtoCheck;
            IMarkerModel lMarker;
            switch (aMarkerName)
            {
                case "A":
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    break;

                case "B":
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                    break;

                // Names other than "A" and "B" fall back to marker A.
                default:
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    break;
            }

            double lMarkerXValue = lMarker.X;
            // Index where the secondary slots begin. Example: 12 values and 2 secondary values
            // give 10.
            double lXNormalNumberOfValues = Convert.ToDouble(this.NumberOfMeasValues - this.NumberOfSecondaryValues);

            // handle zoom
            if (aXtoCheck < _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin)
            {
                // A value left of the zoom window is moved to its left edge.
                lResultX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmin;
            }
            if (aXtoCheck > _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax)
            {
                // Without secondary slots a value right of the window is moved to its right edge.
                if (this.NumberOfSecondaryValues == 0)
                {
                    lResultX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;

                    // Scope values are truncated to a multiple of the time resolution. Example:
                    // Xmax 10.7 with resolution 0.5 gives 21.4, truncated to 21, so 10.5.
                    if (_objectModelInstance.Dataset.DatasetHeader.MeasurementType == MeasurementType.Scope)
                    {
                        double lTimeResolution = ((ISubMeasurementScope)_objectModelInstance.Dataset).SetupScope.TriggerData.TimeResolution;
                        // align to an integer value
                        lResultX = Math.Truncate(lResultX / lTimeResolution) * lTimeResolution;
                    }
                }
                else
                {
                    // if marker is visible in active area take max.
                    if ((lMarkerXValue >= lXNormalNumberOfValues) && (aXtoCheck < lXNormalNumberOfValues))
                    {
                        lResultX = _objectModelInstance.ViewOptions.GraphicalZoom.CurrentRange.Xmax;
                    }
                    // A marker inside the normal area moves to the first secondary slot, so with
                    // count 10 and aXtoCheck 9 the result is 10. A marker at 11 with aXtoCheck 11
                    // keeps 11.
                    if (lMarkerXValue < lXNormalNumberOfValues)
                    {
                        lResultX = lXNormalNumberOfValues;
                    }
                }
            }

            return lResultX;
        }

        /// <summary>
        /// returns the trace value for given marker and x
        /// </summary>
        public float MarkerValue(string aMarkerName, double aX)
        {
            // get trace
            IMarkerModel lMarker;
            switch (aMarkerName)
            {
                case "A":
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    break;

                case "B":
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                    break;

                default:
                    lMarker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    break;
            }

            // The marker is cast to ITraceMarkerModel to find which trace it sits on.
            ITraceAsValues lTraceAsValues = this.TraceCollection.GetTrace(((ITraceMarkerModel)lMarker).Trace);
            ITraceVirtAsFloats lTraceVirtAsFloats = new TraceVirtAsFloats(lTraceAsValues);

            // Convert.ToInt32 rounds half to even, so index 2.5 reads slot 2 and 3.5 reads slot 4.
            return lTraceVirtAsFloats[Convert.ToInt32(this.ToIndexValue(aX))];
        }

        public float YrightLowerLimit
        {
            get
            {
                // Read again on every access, so the limit follows changes to the result unit
                // level.
                SRMUnit lUL = _objectModelInstance.ViewOptions.ResultUnitLevel;

                return JalvanorConverter.ToFloat(JalvanorConverter.MinBaseValue(lUL), 1.0F, SRMUnit.mW_per_m2, lUL);
            }
        }

        /// <summary>
        /// Maps a right-axis value to the left axis through the cached y scale, narrowing it to
        /// float; _yScale must already be built.
        /// </summary>
        public double CalculateLeftValue(double aRightValue)
        {
            return _yScale.DisplayValue((float)aRightValue);
        }
    }
}
