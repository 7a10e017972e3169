using System;
using System.ComponentModel;
using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess
{
    /// <summary>
    /// Provides display output of the marker frame
    /// </summary>
    /// <remarks>
    /// To get the current values of the markers strings are converted into a valid number and vice versa
    /// To display the headers all dimension values of all traces are used to construct a meaningful and comprehensible display text
    /// </remarks>
    public class MarkerTextFieldData : GlobalizedObject, IMarkerTextFieldData
    {
        /// <summary>
        /// Supplies the strings and numbers shown in the marker readout, depending on the
        /// measurement type of the loaded dataset.
        /// </summary>
        private IObjectModelService _objectModelInstance;
        private IMarkerSet _markerCurrentsettings;
        private string _xvalueFormat;

        #region Property implementation
        public MarkerTextFieldData(IObjectModelService aObjectModelInstance)
            : base()
        {
            _objectModelInstance = aObjectModelInstance;
            _markerCurrentsettings = aObjectModelInstance.EvaluationSet.MarkerSet;
            // Builds the X format once when constructed; a later change of dataset or measurement
            // type needs a new instance.
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
              {
                  case MeasurementType.Safety:
                    if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                    {
                        // Finds the narrowest service with a positive width; services with zero or
                        // negative width are ignored.
                        double minimalBandwidth = double.PositiveInfinity;
                        double tempBandwidth;
                        foreach (IServiceInfo service in _objectModelInstance.TraceCollectionAccessSafety.TraceCollection.ServiceInfoList)
                        {
                            tempBandwidth = service.Fmax - service.Fmin;
                            if ((tempBandwidth > 0) && (tempBandwidth < minimalBandwidth))
                            {
                                minimalBandwidth = tempBandwidth;
                            }
                        }
                        _xvalueFormat = "### ##0";
                        // One decimal place is added for each factor of ten the narrowest width
                        // lies below 100e6, at most six, with a group space after the third. For a
                        // 2e6 width: 2e7 and then 2e8 gives two decimals, "### ##0.00 MHz".
                        if (minimalBandwidth < 100e6)
                        {
                            int i = 0;
                            _xvalueFormat = _xvalueFormat + ".";
                            while ((i < 6) && (minimalBandwidth < 100e6))
                            {
                                    if (i == 3)
                                    {
                                        _xvalueFormat = _xvalueFormat + " ";
                                    }
                                    _xvalueFormat = _xvalueFormat + "0";
                                    i++;
                                    minimalBandwidth = minimalBandwidth * 10;
                            }
                        }
                        _xvalueFormat = _xvalueFormat + " MHz";
                    }
                    break;
                  case MeasurementType.Scope:
                    // Stays empty when no dataset is loaded, so GetXdisplayValue then formats with
                    // an empty format string.
                    _xvalueFormat = string.Empty;
                    if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded)
                    {
                            double displayResolution = ((ISubMeasurementScope)_objectModelInstance.SubMeasurement).SetupScope.TriggerData.TimeResolution;
                            double displayTimeSpan = ((ISubMeasurementScope)_objectModelInstance.SubMeasurement).SetupScope.TriggerData.TimeSpan;

                            // Spans under 60 s are shown as plain seconds with a numeric format;
                            // longer spans are shown as a time of day.
                            if (displayTimeSpan < 60)
                            {

                                // A resolution of 60 s or more gets no fractional digits.
                                if (displayResolution < 60)
                                {
                                    if (displayResolution >= 1)
                                    {
                                        _xvalueFormat = ".000";
                                    }
                                    else
                                    {
                                        _xvalueFormat = ".000 000";
                                    }
                                }

                                _xvalueFormat = "0" + _xvalueFormat + " s";
                            }

                            else
                            {
                                if (displayResolution < 60)
                                {
                                    if (displayResolution >= 1)
                                    {
                                        _xvalueFormat = ".fff";
                                    }
                                    else
                                    {
                                        _xvalueFormat = ".ffffff";
                                    }
                                }

                                // This branch does not end in " s", which is how GetXdisplayValue
                                // tells the clock format apart.
                                _xvalueFormat = "HH:mm:ss" + _xvalueFormat;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        ///   This unit for the level display
        /// </summary>
        public SRMUnit DisplayLevelUnit
        {
            get
            {
				return _objectModelInstance.ViewOptions.DisplayUnitLevel;
            }
        }

        /// <summary>
        ///   This value is set to the current resolution function
        /// </summary>
        public double Rbw
        {
			get
			{
				return _objectModelInstance.DisplayViewFrameInfo.Rbw;
			}
        }


        /// <summary>
        /// Gets the number of marker hat are to be displayed
        /// </summary>
        /// <returns>0, 1, 3</returns>
        [GlobalizedProperty(DisplayName = "ID_MarkerField")]
        public int NumberOfMarkers
        {
            get
            {
                // The marker set is read again here; the other members use the copy kept by the
                // last call, so this getter should be read first.
                _markerCurrentsettings = _objectModelInstance.EvaluationSet.MarkerSet;
                // 3 lines means A, B and the delta line; 1 line means whichever of A or B is on.
                if (_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn)
                {
                    return 3;
                }
                if (_markerCurrentsettings.A.IsOn || _markerCurrentsettings.B.IsOn)
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the header which is to be displayed for the marker frame line number aLineNumber
        /// (A, B, B-A)      
        /// </summary>
        public string LineHeader(int aLineNumber)
        {
            switch (aLineNumber)
            {
                case 1:
                    // When only B is on, line 1 shows B.
                    if (!_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn)
                    {
                        return _markerCurrentsettings.B.Name;
                    }
                    return _markerCurrentsettings.A.Name;
                case 2:
                    return _markerCurrentsettings.B.Name;
                case 3:
                    return _markerCurrentsettings.Delta.Name;
                default:
                    return string.Empty;
            }
        }

        public string GetLevelHeaderTraceType(int aLineNumber)
        {
            switch (aLineNumber)
            {
                case 1:
                    if (!_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn)
                    {
                        return _markerCurrentsettings.B.Trace.ToString();
                    }
                    return _markerCurrentsettings.A.Trace.ToString();
                case 2:
                    return _markerCurrentsettings.B.Trace.ToString();
                case 3:
                    return _markerCurrentsettings.Delta.Name;
                default:
                    return string.Empty;
            }
        }

        public string GetLevelHeaderMarkerType(int aLineNumber)
        {
            MarkerState result;
            // Any line other than 1, and line 1 when A is off, reports B's state.
            if (aLineNumber == 1 && _markerCurrentsettings.A.IsOn)  
            {
                result = _markerCurrentsettings.A.State;
            }
            else
            {
                result = _markerCurrentsettings.B.State;
            }
            switch (result)
            {
                case MarkerState.LockedToTrace:
                    return "Value";
                case MarkerState.OnPeak:
                    return "Peak";
                case MarkerState.Interpolated:
                    return "Interpolated";
                default:
                    return "Value";
            }
        }
        /// <summary>
        /// Get the position of marker A or B in the frequency domain
        /// </summary>
        /// <value>
        /// Returns the position of the marker A if switched on, otherwise returns the position of the marker B
        /// </value>
        [GlobalizedProperty(DisplayName="ID_MarkerFieldFreq")]
        public double FreqMarker1
        {
            get
            {
                if (_markerCurrentsettings.A.IsOn)
                {
                    return _markerCurrentsettings.A.X;
                }
                return _markerCurrentsettings.B.X;
            }
        }

        /// <summary>
        /// Get the marker postion string of marker A or B
        /// </summary>
        /// <value>
        /// Returns the position of the marker A if switched on, otherwise returns the position of the marker B
        /// </value>
        public string XdisplayValueMarker1
        {
            get
            {
                return GetXdisplayValue(this.FreqMarker1);
            }
        }
        /// <summary>
        /// Get the level of marker A or B in the displayed level unit
        /// </summary>
        /// <value>
        /// Returns the level of the marker A if switched on, otherwise returns the level of the marker B
        /// </value>
        [GlobalizedProperty(DisplayName = "ID_MarkerFieldLevel")]
        public float LevelMarker1
        {
            get
            {
                if (_markerCurrentsettings.A.IsOn)
                {
                    return (ConvertToDisplayUnit(_markerCurrentsettings.A.Y, _markerCurrentsettings.A.Trace));
                }
                return ConvertToDisplayUnit(_markerCurrentsettings.B.Y, _markerCurrentsettings.B.Trace);
            }
        }

        /// <summary>
        /// Get the service name at marker A or B
        /// </summary>
        /// <value>
        /// Returns the position of the marker A if switched on, otherwise returns the position of the marker B
        /// </value>
        [GlobalizedProperty(DisplayName = "ID_MarkerFieldService")]
        public string ServiceMarker1
        {
            get
            {
                if (_markerCurrentsettings.A.IsOn)
                {
                    return GetService(_markerCurrentsettings.A.X);
                }
                return GetService(_markerCurrentsettings.B.X);
            }
        }

        /// <summary>
        /// Get whether the marker 1 is the active marker or not
        /// </summary>
        public bool Marker1Active
        {
            get
            { 
                // With only B on, B occupies line 1, so line 1 is active when B is the active
                // marker.
                return ((_markerCurrentsettings.A.IsOn && _markerCurrentsettings.ActiveMarker.Name.Equals("A")) ||
                        (!_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn && _markerCurrentsettings.ActiveMarker.Name.Equals("B")));
            }
        }

        /// <summary>
        /// Get the position of marker B in the frequency domain
        /// </summary>
        public double FreqMarker2
        {
            get
            {
                return (_markerCurrentsettings.B.X);
            }
        }

        /// <summary>
        /// Get the level of marker B in the displayed level unit
        /// </summary>
        public float LevelMarker2
        {
            get
            {
                return ConvertToDisplayUnit(_markerCurrentsettings.B.Y, _markerCurrentsettings.B.Trace);
            }
        }

        /// <summary>
        /// Get the service name at mether B
        /// </summary>
        public string ServiceMarker2
        {
            get
            {
                return GetService(this.FreqMarker2);
            }
        }

        /// <summary>
        /// Get whether the marker 2 is the active marker or not
        /// </summary>
        public bool Marker2Active
        {
            get
            {
                return (_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn && _markerCurrentsettings.ActiveMarker.Name.Equals("B"));
            }
        }

        /// <summary>
        /// Get the marker postion string of marker 2
        /// </summary>
        public string XdisplayValueMarker2
        {
            get
            {
                return GetXdisplayValue(_markerCurrentsettings.B.X);
            }
        }

        /// <summary>
        /// Get the differnce in the frequency domain in Hz
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_MarkerFieldDeltaFreq")]
        public double FreqDeltaMarker
        {
            get
            {
                return (_markerCurrentsettings.Delta.X);
            }
        }

        /// <summary>
        /// Get the differnce in the selected unit on the frequency domain
        /// </summary>
        public string XdisplayValueDeltaMarker
        {
            get
            {
                if (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType != MeasurementType.Safety)
                {
                    return GetXdisplayValue(_markerCurrentsettings.Delta.X);
                }
                // For Channel the difference is B minus A as raw X values, not as the displayed
                // centre frequencies.
                return (this.FreqMarker2 - this.FreqMarker1).ToString(_xvalueFormat); 
            }
        }

        /// <summary>
        /// Get the differnce in the level domain in dB
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_MarkerFieldDeltaLevel")]
        public float LevelDeltaMarker
        {
            get
            {
                // Log units show the delta level directly; linear units show the percentage value.
                if (JalvanorConverter.IsLog(_objectModelInstance.ViewOptions.DisplayUnitLevel))
                {
                    return _markerCurrentsettings.Delta.Y;
                }
                return _markerCurrentsettings.Delta.Ypercent;
            }
        }

        /// <summary>
        /// Get whether a service name or a group name is available
        /// </summary>
        /// <value>
        /// True or False
        /// </value>
        public bool ServiceOrGroupAvailable
        {
            get
            {
                return ((_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.Safety) ||
                    (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType == MeasurementType.SafetyCon));
            }
        }
        #endregion Property implementation

        #region Methods 
        /// <summary>
        /// Returns the service name at a cetrain frequency position in the frequency domain
        /// </summary>
        /// <value>
        /// The result depends on the type of measurement.
        /// In the Frequency domain the function ist service name which is only available if such a file as been loaded.
        /// In the Time level it is the overdriven text if the scan at that position was overdriven.
        /// For group based measurements it is the group name.
        /// In all other cases the function returns an empty string.
        /// </value>
        private string GetService(double aMarkerXvalue)
        {
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Spectrum:
                    {
                        string serviceTableName = _objectModelInstance.ModelDataAsStrings.ServiceTableName;
                        return string.Empty;
                    }
                case MeasurementType.Scope:
                    {
                        // Turns the time into a sample index and moves it by the difference
                        // between the stored count and the maximum count, so the overdriven flags
                        // line up with the trace.
                        int Xposition = (Convert.ToInt32(aMarkerXvalue / _objectModelInstance.SubMeasurementScope.SetupScope.TriggerData.TimeResolution) +
							_objectModelInstance.TraceCollectionAccessScope.TraceCollection[0].Count - _objectModelInstance.TraceCollectionAccessScope.TraceCollection.TraceCollectionParamsScope.MaxNumberOfValues);
                        if (Xposition >= 0 && Xposition < ((ISubMeasurementScope)_objectModelInstance.SubMeasurement).TraceCollectionScope.OverdrivenTraceValues.Count)
                            if (((ISubMeasurementScope)_objectModelInstance.SubMeasurement).TraceCollectionScope.OverdrivenTraceValues[Xposition])
                            {
                                return LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Overdriven");
                            }
                    } break;
                case MeasurementType.Safety:
                    {
                        // For Channel the X value is used directly as an index into the service
                        // list.
                        int Xposition = Convert.ToInt32(aMarkerXvalue);
                        return _objectModelInstance.TraceCollectionAccessSafety.TraceCollection.ServiceInfoList[Xposition].ServiceName;
                    }
                case MeasurementType.SafetyCon:
                    {
                        // Group numbers are one higher than the marker X position.
                        int Xposition = Convert.ToInt32(aMarkerXvalue)+1;
                        return _objectModelInstance.TraceCollectionAccessSafetyCon.TraceCollection.getGroupName(Xposition);
                    }
            }
            return string.Empty;
        }

        private string GetXdisplayValue(double aMarkerXvalue)
        {
            switch (_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType)
            {
                case MeasurementType.Spectrum:
                    return JalvanorConverter.FormatToMarkerFrequency(aMarkerXvalue, this.Rbw);
                case MeasurementType.Scope:
                    if (_xvalueFormat.EndsWith(" s"))
                    {
                        return aMarkerXvalue.ToString(_xvalueFormat);
                    }
                    // The seconds are added to a fixed midnight so that the date-time format shows
                    // hours, minutes and seconds; the date itself is never shown.
                    string stringValue = new DateTime(2000, 1, 1, 0, 0, 0).Add(TimeSpan.FromSeconds(aMarkerXvalue)).ToString(_xvalueFormat);
                    // Longer results, those with six fractional digits, get a space before the
                    // last three digits to match the numeric format.
                    if (stringValue.Length > 12)
                    {
                        stringValue = stringValue.Insert(stringValue.Length - 3, " ");
                    }
                    return stringValue;
                case MeasurementType.Safety:
                    int index = Convert.ToInt32(aMarkerXvalue);
                    System.Collections.Generic.IList<IServiceInfo> serviceInfos = _objectModelInstance.TraceCollectionAccessSafety.TraceCollection.ServiceInfoList;
                    IServiceInfo serviceInfo = serviceInfos[index];
                    double fmin = serviceInfo.Fmin;
                    double fmax = serviceInfo.Fmax;
                    // A service with Fmax of zero is shown as the centre of the full range, from
                    // the first service's Fmin to the Fmax at the index given by the zoom range
                    // Xmax.
                    if (fmax == 0)
                    { // Service not found
                       fmin = serviceInfos[0].Fmin;
                       index = Convert.ToInt32(_objectModelInstance.ViewOptions.GraphicalZoom.FullRange.Xmax);
                       fmax = serviceInfos[index].Fmax;
                    }
                    // The centre frequency in Hz is divided by 2e6, which halves the sum and
                    // converts it to MHz; for 100e6 and 102e6 this gives 101.
                    return ((fmax + fmin) / 2e6).ToString(_xvalueFormat);
                case MeasurementType.SafetyCon:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convert marker values to the current display unit
        /// </summary>
        /// <param name="aY">The value which is to converted</param>
        /// <returns>The converted value</returns>
        private float ConvertToDisplayUnit(float aY, TraceTypes aTraceType)
        {
            float extrapolationFactor;
            // The Std trace keeps a factor of 1, so no postprocessing extrapolation is
            // applied.
            if (aTraceType == TraceTypes.Std) // preview trace at persistency: do not convert
            {
                extrapolationFactor = 1.0f;  // no valid dendity value
            }
            else
            {
                extrapolationFactor = _objectModelInstance.EvaluationSet.PostprocessingDescriptor.ExtrapolationFactorPostprocessing;
            }
            return JalvanorConverter.ToFloat(aY, extrapolationFactor, _objectModelInstance.ViewOptions.ResultUnitLevel, _objectModelInstance.ViewOptions.DisplayUnitLevel);
        }

        public string MarkerXvalueDescriptor
        {
            get
            {
                PropertyDescriptorCollection propColl = GetProperties();
                // The label of the X value depends on the measurement type name.
                return ((GlobalizedPropertyDescriptor)propColl["FreqMarker1"]).DisplayDependentName((_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType).ToString());
            }
        }

        public string DeltaMarkerXvalueDescriptor
        {
            get
            {
                PropertyDescriptorCollection propColl = GetProperties();
                return ((GlobalizedPropertyDescriptor)propColl["FreqDeltaMarker"]).DisplayDependentName(_objectModelInstance.SubMeasurement.DatasetHeader.MeasurementType.ToString());
            }
        }

        public void SetActiveMarker(int aMarkerNumber)
        {
            ITraceMarker marker = null;
            switch (aMarkerNumber)
            {
                case 1:
                    if ((_objectModelInstance.EvaluationSet.MarkerSet.A.IsOn))
                    {
                        marker = _objectModelInstance.EvaluationSet.MarkerSet.A;
                    }
                    else
                    {
                        marker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                    }
                    break;
                case 2:
                    marker = _objectModelInstance.EvaluationSet.MarkerSet.B;
                    break;
            }
            // Marker numbers other than 1 and 2 leave the active marker unchanged.
            if (marker != null)
            {
                _objectModelInstance.EvaluationSet.MarkerSet.ActiveMarker = marker;
            }
        }

        public string LevelMarker1AsString
        {
            get
            {
                string result = JalvanorConverter.ToLevelString(this.LevelMarker1, this.DisplayLevelUnit);
                ITraceMarker marker = null;
                if (_markerCurrentsettings.A.IsOn)
                {
                    marker = _markerCurrentsettings.A;
                }
                else if (_markerCurrentsettings.B.IsOn)
                {
                    marker = _markerCurrentsettings.B;
                }
                if ((marker != null) && (marker.NoiseFlag))
                {
                    // The noise flag adds "< " in front of the level.
                    result = "< " + result;
                }
                return result;
            }
        }

        public string LevelMarker2AsString
        {
            get
            {
                string result = JalvanorConverter.ToLevelString(this.LevelMarker2, this.DisplayLevelUnit);
                ITraceMarker marker = null;
                // Line 2 only exists when both markers are on; otherwise no prefix is added.
                if (_markerCurrentsettings.A.IsOn && _markerCurrentsettings.B.IsOn)
                {
                    marker = _markerCurrentsettings.B;
                }
                if ((marker != null) && (marker.NoiseFlag))
                {
                    result = "< " + result;
                }
                return result;
            }
        }
        #endregion Methods

    }   // class
}
