/*
 * Supplies the text for an evaluation result panel from the object model service: whether a result
 * exists, its title, four parameter labels and values, and the formatted result. Two modes are
 * handled, band integration and duty cycle. Integration takes precedence whenever it is switched
 * on, and every member checks the modes in that same order. Nothing is cached; each getter reads
 * the current settings and traces through the stored service. A member that has nothing to show
 * returns string.Empty.
 */
using System;
using System.Collections.Generic;
using SRMUserControls;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.RegistersView
.GenericGraph.DataAccess
{
    public class EvaluationResultData : GlobalizedObject, IEvaluationResultData
    {
        /// <summary>
        /// Stores the service reference without checking it; every property dereferences it on each
        /// read, so a null service fails on the first access.
        /// </summary>
        public EvaluationResultData(IObjectModelService aObjectModelInstance)
        {
            _objectModelInstance = aObjectModelInstance;
        }

        #region Implementation of IEvaluationResultData

        public bool Available 
            {
                get
                {
                    // Because && binds tighter than ||, this reads as integration on, or duty
                    // cycle selected and the additional result set on.
                    return _objectModelInstance.EvaluationSet.Integration.IsOn ||
                    _objectModelInstance.EvaluationSet .AdditionalResultSet.AdditionalResult == AdditionalResult.DutyCycle &&
                    _objectModelInstance.EvaluationSet .AdditionalResultSet.IsOn;
                }
            }

        public string EvaluationResultTitle 
            {
                get
                {
                    // Checks the same conditions as Available, so the title is empty exactly when
                    // Available is false.
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_EvaluationIntegrationText");
                    else if (_objectModelInstance.EvaluationSet .AdditionalResultSet .
                        AdditionalResult == AdditionalResult.DutyCycle &&
                        _objectModelInstance.EvaluationSet .AdditionalResultSet.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_DutyCycleText");

                    return string.Empty;
                }
            }

        public string EvaluationParam1Name 
            {
                get
                {
                    // The four parameter labels exist only for integration; in duty-cycle mode
                    // they are empty.
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_IntegrationMin");

                    return string.Empty;
                }
            }

        public string EvaluationParam2Name 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_IntegrationMax");

                    return string.Empty;
                }
            }

        public string EvaluationParam3Name 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_IntegrationCent");

                    return string.Empty;
                }
            }

        public string EvaluationParam4Name 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                        return LanguagePicker.Instance.GetValueForID(
                            "ID_IntegrationSpan");

                    return string.Empty;
                }
            }

        public string EvaluationParam1 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                    {
                        // Formats the lower band edge. Every parameter value passes 1.0 as the
                        // second argument.
                        return JalvanorConverter.FormatToMarkerFrequency (
                        _objectModelInstance.EvaluationSet.Integration.FintMin, 1.0);
                    }

                    return string.Empty;
                }
            }

        public string EvaluationParam2 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                    {
                        return JalvanorConverter.FormatToMarkerFrequency(
                        _objectModelInstance.EvaluationSet.Integration.FintMax, 1.0);
                    }

                    return string.Empty;
                }
            }

        public string EvaluationParam3 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                    {
                        // Centre of the band: a minimum of 100 and a maximum of 300 give 200.
                        double tempFintCent =
                            (_objectModelInstance.EvaluationSet.Integration.FintMax +
                             _objectModelInstance.EvaluationSet.Integration.FintMin)/2.0;
                        return JalvanorConverter.FormatToMarkerFrequency (tempFintCent, 1.0);
                    }

                    return string.Empty;
                }
            }

        public string EvaluationParam4 
            {
                get
                {
                    if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                    {
                        // Width of the band: the same 100 to 300 gives 200.
                        double tempFintSpan =
                            _objectModelInstance.EvaluationSet.Integration.FintMax -
                            _objectModelInstance.EvaluationSet.Integration.FintMin;
                        return JalvanorConverter.FormatToMarkerFrequency(tempFintSpan, 1.0);
                    }

                    return string.Empty;
                }
            }

        public string EvaluationResult
            {
            get
            {
                string strEvaluation = string.Empty;
                var evaluationValue = 0.0f;

                // Integration is checked first, so a duty cycle that is also switched on is
                // ignored while integration is on.
                if (_objectModelInstance.EvaluationSet.Integration.IsOn)
                {
                    // The trace to integrate is chosen by the integration settings, not by the
                    // current display.
                    ITraceAsValues trace = _objectModelInstance.TraceCollectionAccess.TraceCollection
                        .GetTrace(_objectModelInstance.EvaluationSet.Integration.
                        TraceType);

                    var tempArray = _objectModelInstance.TraceCollectionAccess.
                        getTraceAsFloats(trace);

                    // This is an explicit cast, so it throws InvalidCastException when the current
                    // sub-measurement is not a spectrum measurement.
                    ISubMeasurementSpectrum subMeasurementSpectrum =
                        (ISubMeasurementSpectrum)_objectModelInstance.SubMeasurement;

                    // Integrates the float trace between the lower and upper band edges. It uses
                    // the display start, the frequency step of the trace collection and the
                    // resolution bandwidth, and writes the result into evaluationValue through
                    // ref.
                    EvaluationFunctions.EVAL_IntegrationOverFB(
                        _objectModelInstance.DisplayViewFrameInfo.StartX,
                        ((ITraceCollectionSpectrum)((ISubMeasurement)subMeasurementSpectrum).
                        TraceCollection).TraceCollectionParamsSpectrum.DeltaFrequency,
                        subMeasurementSpectrum.SetupSpectrum.Rbw,
                        tempArray.Count, tempArray,
                        _objectModelInstance.EvaluationSet.Integration.FintMin,
                        _objectModelInstance.EvaluationSet.Integration.FintMax,
                        ref evaluationValue,
                        _objectModelInstance.ViewOptions.ResultUnitLevel,
                        _objectModelInstance.ViewOptions.DisplayUnitLevel);

                    float factor;
                    // The MxA trace uses factor 1 and skips the postprocessing
                    // extrapolation. All other trace types are scaled by the extrapolation factor.
                    if (_objectModelInstance.EvaluationSet.Integration.TraceType ==
                        TraceTypes.MxA || 
                        !_objectModelInstance.EvaluationSet.Integration.IsOn)
                    {
                        factor = 1;
                    }
                    else
                    {
                        factor = _objectModelInstance.EvaluationSet.PostprocessingDescriptor
                            .ExtrapolationFactorPostprocessing;
                    }

                    // Converts the raw value with the chosen factor, passing the display unit as
                    // both the source and target unit.
                    evaluationValue = JalvanorConverter.ToFloat(
                        evaluationValue, factor,
                        _objectModelInstance.ViewOptions.DisplayUnitLevel,
                        _objectModelInstance.ViewOptions.DisplayUnitLevel);

                    // The level string uses the display unit, not the result unit that was passed
                    // to the integration.
                    strEvaluation = JalvanorConverter.ToLevelString(evaluationValue,
                        _objectModelInstance.ViewOptions.DisplayUnitLevel);
                }
                else if (_objectModelInstance.EvaluationSet.AdditionalResultSet.
                    IsOn)
                {
                    // When the additional result set is on but selects anything other than the
                    // duty cycle, the result stays empty.
                    if (_objectModelInstance.EvaluationSet.
                            AdditionalResultSet.AdditionalResult ==
                        AdditionalResult.DutyCycle)
                    {
                        // Both lists start as null so that the check further down can tell whether
                        // any trace was found.
                        IList<float> arrSamples = null, arrThresholdValues = null;

                        ITraceAsValues traceSamples = _objectModelInstance
                            .TraceCollectionAccess.TraceCollection.GetTrace(
                            TraceTypes.Act);
                        ITraceAsValues traceThreshold =
                            _objectModelInstance.TraceCollectionAccess
                            .TraceCollection.GetTrace(TraceTypes.Act);

                        ITraceAsValues traceClearWrite = _objectModelInstance
                            .TraceCollectionAccess.TraceCollection.GetTrace(
                            TraceTypes.Act);

                        // The separate samples and threshold traces are preferred. Without both of
                        // them, the clear-write trace is used for the samples and for the
                        // threshold. The object model has no samples or threshold trace type, so
                        // all three take the clear-write (Act) trace and both branches agree.
                        if (traceSamples != null && traceThreshold != null)
                        {
                            arrSamples = _objectModelInstance.TraceCollectionAccess.
                                getTraceAsFloats(traceSamples);
                            arrThresholdValues = _objectModelInstance.TraceCollectionAccess.
                                getTraceAsFloats(traceThreshold);
                        }
                        else if (traceClearWrite != null)
                        {
                            arrSamples = _objectModelInstance.TraceCollectionAccess.
                                getTraceAsFloats(traceClearWrite);
                            arrThresholdValues =
                                _objectModelInstance.TraceCollectionAccess.
                                    getTraceAsFloats(traceClearWrite);
                        }

                        // If no trace was found, both lists are still null, and the result stays
                        // empty.
                        if (arrSamples != null && arrThresholdValues != null)
                        {

                            // Compares the samples against the threshold values and computes the
                            // duty cycle with the result unit. The double result is narrowed to
                            // float.
                            var dutyCycle =
                                (float) EvaluationFunctions.EVAL_GetDutyCycle(
                                arrSamples.Count, arrSamples,
                                arrThresholdValues,
                                _objectModelInstance.ViewOptions.ResultUnitLevel);

                            // This grouping format without decimals covers values of 1000 and up;
                            // the branches below replace it for smaller values.
                            string strFormatString = "### ##0";

                            // The smaller the value, the more fractional digits the format shows.
                            // For example, 42.5 falls into the band below 100 and uses "0.00".
                            // Negative values fall into the first band.
                            if (dutyCycle < 0.01f)
                                strFormatString = "0.000 00";
                            else if (dutyCycle < 0.1f)
                                strFormatString = "0.000 00";
                            else if (dutyCycle < 1)
                                strFormatString = "0.000 0";
                            else if (dutyCycle < 10)
                                strFormatString = "0.000";
                            else if (dutyCycle < 100)
                                strFormatString = "0.00";
                            else if (dutyCycle < 1000)
                                strFormatString = "0.0";

                            // float.ToString with a format string uses the current culture for the
                            // decimal separator.
                            strEvaluation = dutyCycle.ToString(strFormatString);
                        }
                    }
                }
                // Empty when neither mode is on, when the additional result is not the duty cycle,
                // or when no trace was available.
                return strEvaluation;
                }
            }

        #endregion

        #region Members

        /// <summary>
        /// The only state of the class. It is set once in the constructor and read by every member.
        /// </summary>
        private IObjectModelService _objectModelInstance;

        #endregion
    }
}
