using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Builds the view options a dataset is first shown with.
    /// </summary>
    public static class ViewOptionsModelBuilder
    {
        /// <summary>
        /// The view options of a dataset shown for the first time: shown as a graph (the types
        /// with only their own table as a table) in its own
        /// unit over its full range (x axis of the dataset, y from the level axis set on the
        /// device, or from the values when none was set), every trace with its default attributes
        /// and, for LTE and 5G NR, only the signals selected on the device visible.
        /// </summary>
        /// <param name="aSubMeasurement">the dataset</param>
        public static IViewOptionsModel GetInitializedViewOptionsModel(ISubMeasurement aSubMeasurement)
        {
            DisplayViewFrameInfo displayViewFrameInfo = new DisplayViewFrameInfo(aSubMeasurement);
            float ymin;
            float ymax;
            GetLevelRange(aSubMeasurement, out ymin, out ymax);
            DisplayModeOptions displayModeOptions = GetDisplayModeOptions(aSubMeasurement.DatasetHeader.MeasurementType);
            IViewOptionsModel viewOptionsModel = new ViewOptionsModel(displayModeOptions, aSubMeasurement.SetupCommon.MeasurementUnit,
                new DisplayRange(displayViewFrameInfo.StartX, displayViewFrameInfo.StopX, ymin, ymax));
            viewOptionsModel.DataDisplayMode = displayModeOptions == DisplayModeOptions.undef ? DisplayMode.measurementData
                : displayModeOptions == DisplayModeOptions.measurement ? DisplayMode.Tabular : DisplayMode.Graphical;

            ISignalsSelected signalsSelected = null;
            if (aSubMeasurement is ISubMeasurementLte)
            {
                signalsSelected = ((ISubMeasurementLte)aSubMeasurement).SignalsSelected;
            }
            else if (aSubMeasurement is ISubMeasurementN5G)
            {
                signalsSelected = ((ISubMeasurementN5G)aSubMeasurement).SignalsSelected;
            }

            foreach (ITraceAsValues trace in aSubMeasurement.TraceCollection)
            {
                TraceTypes traceType = trace.TraceParams.Tracetype;
                TraceTypes seriesType = traceType.GetTraceSeriesType();
                SignalTypes signalType = SignalTypeAccess.GetSignalType(traceType);
                if (!viewOptionsModel.ResultTypeAttributes.ContainsKey(seriesType))
                {
                    viewOptionsModel.ResultTypeAttributes[seriesType] = new TraceAttributesModel(seriesType);
                }
                // A trace of no signal is shown with the attributes of its statistic, as the style
                // panel sets them.
                viewOptionsModel.TraceAttributes[traceType] = signalType == SignalTypes.Basic
                    ? viewOptionsModel.ResultTypeAttributes[seriesType] : new TraceAttributesModel(traceType);

                if (signalsSelected != null && signalType != SignalTypes.Basic && !viewOptionsModel.SignalAttributes.ContainsKey(signalType))
                {
                    ITraceAttributesModel signalAttributes = new TraceAttributesModel(traceType);
                    signalAttributes.Visible = signalsSelected.Contains(signalType);
                    viewOptionsModel.SignalAttributes[signalType] = signalAttributes;
                }
            }

            return viewOptionsModel;
        }

        /// <summary>
        /// Display modes a measurement type offers
        /// </summary>
        internal static DisplayModeOptions GetDisplayModeOptions(MeasurementType aMeasurementType)
        {
            switch (aMeasurementType)
            {
                case MeasurementType.Safety:
                case MeasurementType.SafetyCon:
                case MeasurementType.Spectrum:
                    return DisplayModeOptions.GraphAndTable;

                case MeasurementType.Scope:
                    return DisplayModeOptions.Graph;

                case MeasurementType.LevelRecorder:
                case MeasurementType.Umts:
                case MeasurementType.Lte:
                case MeasurementType.LteTDD:
                case MeasurementType.N5G:
                    return DisplayModeOptions.measurement;

                default:
                    return DisplayModeOptions.undef;
            }
        }

        /// <summary>
        /// Level range of a dataset: from the level axis set on the device (its range in dB below
        /// the reference, also for a linear unit), or else from the smallest to the largest value
        /// of its traces
        /// </summary>
        private static void GetLevelRange(ISubMeasurement aSubMeasurement, out float aYmin, out float aYmax)
        {
            IYData yData = aSubMeasurement.SetupCommon.YData;
            if (yData != null && !float.IsNaN(yData.YRef) && !float.IsNaN(yData.YRange) && yData.YRange > 0)
            {
                SRMUnit unit = aSubMeasurement.SetupCommon.MeasurementUnit;
                aYmin = JalvanorConverter.IsLog(unit)
                    ? JalvanorConverter.ToFloat(yData.YRef, (float)Math.Pow(10, -yData.YRange / 10), unit, unit)
                    : yData.YRef - yData.YRange;
                aYmax = yData.YRef;
                return;
            }

            aYmin = float.MaxValue;
            aYmax = float.MinValue;
            foreach (ITraceAsValues trace in aSubMeasurement.TraceCollection)
            {
                foreach (ITraceValue traceValue in trace)
                {
                    float value = traceValue.TraceValue;
                    if (!float.IsNaN(value) && !float.IsInfinity(value))
                    {
                        aYmin = value < aYmin ? value : aYmin;
                        aYmax = value > aYmax ? value : aYmax;
                    }
                }
            }

            if (aYmin > aYmax)
            {
                aYmin = 0;
                aYmax = 0;
            }
        }
    }
}
