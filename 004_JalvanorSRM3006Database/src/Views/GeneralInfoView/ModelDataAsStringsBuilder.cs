/*
 * Turns one sub-measurement of a measurement frame into a flat set of display strings for a
 * general-info view. GetGeneralInfoInstance reads the measurement type from the dataset header and
 * sends the sub-measurement to one builder per type. Each builder creates its own info object and
 * fills the shared fields through four helpers: the header, the frame comment with GPS data, the
 * antenna and cable setup, and the trace summary. It then adds the type-specific setup values,
 * formatted with the unit, date, time and language helpers. No state is kept between calls, and
 * each call returns a new object.
 */
using System;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities;
using Units = Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using ModelAccess = Jalvanor.SRM3006.ObjectModel.ModelAccess;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Holds only static members and keeps no state, so every call builds its strings from the
    /// objects passed in and nothing else.
    /// </summary>
    public class ModelDataAsStringsBuilder
    {
       #region public static methods


       /// <summary>
       /// Gives the same result as GetGeneralInfoInstance, typed as CModelDataAsStrings. A null
       /// result for an unhandled measurement type passes through the cast as null. A built object
       /// that is not a CModelDataAsStrings throws InvalidCastException.
       /// </summary>
       public static CModelDataAsStrings GetModelDataAsStrings(IMeasurementFrame aMeasurementFrame, ISubMeasurement aSub)
       {
          // The detour through object makes the conversion a plain runtime cast, with no
          // user-defined conversion taken into account.
          return (CModelDataAsStrings)(object)GetGeneralInfoInstance(aMeasurementFrame, aSub);
       }

       /// <summary>
       /// Chooses the builder from DatasetHeader.MeasurementType and returns null for any type
       /// without a case. Each case casts the sub-measurement to the matching interface, so an
       /// object whose interface does not match its header type throws InvalidCastException here
       /// and never reaches a builder. aMeasurementFrame is only passed on, where AddCommonInfo
       /// reads its comment.
       /// </summary>
       public static CModelDataAsStringsBase GetGeneralInfoInstance(IMeasurementFrame aMeasurementFrame, ISubMeasurement aSubMeasurement)
       {
          switch (aSubMeasurement.DatasetHeader.MeasurementType)
          {
             // Placing default first does not change matching, because a C# switch tries every
             // case label before it falls back to default.
             default: { return null; }
             case MeasurementType.LevelRecorder:
                {
                   return BuildNewLevelRecorderGeneralInfo(aMeasurementFrame, (ISubMeasurementLevelRecorder)aSubMeasurement);
                }
             case MeasurementType.Lte:
                {
                   return BuildNewLteGeneralInfo(aMeasurementFrame, (ISubMeasurementLte)aSubMeasurement);
                }
             case MeasurementType.LteTDD:
                {
                   return BuildNewLteTDDGeneralInfo(aMeasurementFrame, (ISubMeasurementLteTDD)aSubMeasurement);
                }
             case MeasurementType.N5G:
                {
                   return BuildNewN5GGeneralInfo(aMeasurementFrame, (ISubMeasurementN5G)aSubMeasurement);
                }
             case MeasurementType.Safety:
                {
                   return BuildNewSafetyGeneralInfo(aMeasurementFrame, (ISubMeasurementSafety)aSubMeasurement);
                }
             case MeasurementType.SafetyCon:
                {
                   return BuildNewSafetyConGeneralInfo(aMeasurementFrame, (ISubMeasurementSafetyCon)aSubMeasurement);
                }
             case MeasurementType.Scope:
                {
                   return BuildNewScopeGeneralInfo(aMeasurementFrame, (ISubMeasurementScope)aSubMeasurement);
                }
             case MeasurementType.Spectrum:
                {
                   return BuildNewSpectrumGeneralInfo(aMeasurementFrame, (ISubMeasurementSpectrum)aSubMeasurement);
                }
             case MeasurementType.Umts:
                {
                   return BuildNewUmtsGeneralInfo(aMeasurementFrame, (ISubMeasurementUmts)aSubMeasurement);
                }
          }
       }
       #endregion

       #region private static methods


       /// <summary>
       /// Level recorder builder. It uses the shared trace summary for used traces and result
       /// types, and takes its setup values from SetupLevelRecorder.
       /// </summary>
       private static LevelGeneralInfo BuildNewLevelRecorderGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementLevelRecorder aSub)
       {
          var info = new LevelGeneralInfo();
          // The flag becomes the fixed text YES or NO, which is not passed through LanguagePicker
          // as the cell sync and CP length texts are.
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          // The three helper calls write separate groups of fields (header, GPS and comment,
          // antenna and cable), so their order does not affect the result.
          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          // The raw sweep time is divided by 1000.0 before formatting, so 2500 is passed as 2.5.
          // Trim strips any leading or trailing whitespace from the formatted text.
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          // AverageProgress is printed with its default ToString and a fixed " %" suffix, so 40
          // becomes "40 %".
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          // The out parameters hold the trace count and the comma-joined trace types of the whole
          // trace collection.
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;

          info.Fcent = Units.SrmUnitConverter.FormatFrequency(aSub.SetupLevelRecorder.Fcent);            
          // The noise suppression ratio is shown as a bare number with " dB" appended. No unit
          // conversion is applied.
          info.KNoiseCaptFact = aSub.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          // The range is formatted together with the measurement unit, so the same range can read
          // differently under another unit.
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupLevelRecorder.MeasurementRange, aSub.SetupLevelRecorder.MeasurementUnit);
          info.NoiseCap = aSub.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          // Throws InvalidCastException if the trace collection is not the level recorder kind,
          // because the spatial average count is only reachable through that interface.
          info.NoSAvg = ((ITraceCollectionLevelRecorder)aSub.TraceCollection).TraceCollectionParamsLevelRecorder.NumberSpatialAverages.ToString();
          info.Rbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupLevelRecorder.Rbw);          
          info.RMSavgTime = aSub.SetupLevelRecorder.RmsAvgTime.ToString() + " s";
          info.Unit = JalvanorConverter.ToString(aSub.SetupLevelRecorder.MeasurementUnit);
          info.Vbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupLevelRecorder.Vbw);
          info.VbwMode = aSub.SetupLevelRecorder.VbwMode.ToString();
          info.WorldUnit = aSub.SetupLevelRecorder.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupLevelRecorder.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupLevelRecorder.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupLevelRecorder.YData.YRef.ToString();
          return info;
       }

       /// <summary>
       /// LTE builder. Unlike the trace-based builders, it counts and lists result types from
       /// ResultTypesUsed rather than from the trace collection. It also lists the used and
       /// selected signals, and takes its setup values from SetupLte.
       /// </summary>
       private static LteGeneralInfo BuildNewLteGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementLte aSub)
       {
          var info = new LteGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          // The result types are joined with ", " in list order. With [A, B, C] the count is "3"
          // and the text is "A, B, C". An empty list gives "0" and an empty string.
          var retVal = aSub.ResultTypesUsed;
          var tmpStr = string.Empty;
          info.NoOfUsedTraces = retVal.Count.ToString();
          if (retVal.Count > 0)
          {
             tmpStr = retVal[0].ToString();
             for (int i = 1; i < retVal.Count; i++)
             {
                tmpStr = tmpStr + ", " + retVal[i].ToString();
             }
          }
          info.ResultType = tmpStr;

          info.AverageMethod = aSub.SetupLte.AveragingMethod.AvgMethod.ToString();
          // TimeAvg is treated as seconds and shown in minutes, so 90 gives "1.5 min".
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupLte.AveragingMethod.TimeAvg);
          
          info.Fcent = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupLte.Fcent);
          info.Rbw = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupLte.Rbw);
          // The lookup key is "ID_CellSync." followed by the enum member name, so renaming an enum
          // member changes the key that LanguagePicker looks up.
          info.CellSync = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_CellSync." + aSub.SetupLte.CellSync.ToString());
          info.CPLength = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_CPLength." + aSub.SetupLte.CpLength.ToString());

          // The displayed count comes from NoOfSignalsUsed and is not recomputed from SignalsUsed,
          // so the number and the list come from two separate properties.
          info.NoOfSignalsUsed = aSub.NoOfSignalsUsed.ToString();
          var sigUsed = string.Empty;
          // Each signal goes through JalvanorConverter.Signal and the results are joined with ",
          // ". An empty list leaves the text empty.
          if (aSub.SignalsUsed.Count > 0)
          {
             sigUsed = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[0]);
             for (int i = 1; i < aSub.SignalsUsed.Count; i++)
             {
                sigUsed = sigUsed + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[i]);
             }
          }
          info.Signals = sigUsed;
          info.NoOfSignalsSelected = aSub.NoOfSignalsSelected.ToString();
          // Built the same way as the used-signal text: each entry goes through
          // JalvanorConverter.Signal, joined with ", ", and an empty list gives an empty string.
          var signalsSelected = string.Empty;
          if (aSub.SignalsSelected.Count > 0)
          {
             signalsSelected = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[0]);
             for (int i = 1; i < aSub.SignalsSelected.Count; i++)
             {
                signalsSelected = signalsSelected + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[i]);
             }
          }
          info.SignalsSelected = signalsSelected;

          info.KNoiseCaptFact = aSub.SetupLte.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupLte.MeasurementRange, aSub.SetupLte.MeasurementUnit);
          info.NoiseCap = aSub.SetupLte.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          info.NumberOfAverages = aSub.SetupLte.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupLte.MeasurementUnit);
          info.WorldUnit = aSub.SetupLte.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupLte.WorldUnitOffset.ToString();

        return info;
       }

       /// <summary>
       /// LTE TDD builder. It is the same as the LTE builder except that it also writes
       /// UpDownLinkConfig. Both read their settings from a property named SetupLte.
       /// </summary>
       private static LteTDDGeneralInfo BuildNewLteTDDGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementLteTDD aSub)
       {
          var info = new LteTDDGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          // Same join as in the LTE builder: the count and the ", "-joined text both come from
          // ResultTypesUsed.
          var retVal = aSub.ResultTypesUsed;
          var tmpStr = string.Empty;
          info.NoOfUsedTraces = retVal.Count.ToString();
          if (retVal.Count > 0)
          {
             tmpStr = retVal[0].ToString();
             for (int i = 1; i < retVal.Count; i++)
             {
                tmpStr = tmpStr + ", " + retVal[i].ToString();
             }
          }
          info.ResultType = tmpStr;

          info.AverageMethod = aSub.SetupLte.AveragingMethod.AvgMethod.ToString();
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupLte.AveragingMethod.TimeAvg);
         
          info.Fcent = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupLte.Fcent);
          info.Rbw = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupLte.Rbw);
          // The uplink/downlink configuration is shown with its default ToString, with no language
          // lookup.
          info.UpDownLinkConfig = aSub.SetupLte.UpDownLinkConfig.ToString();
          info.CellSync = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_CellSync." + aSub.SetupLte.CellSync.ToString());
          info.CPLength = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_CPLength." + aSub.SetupLte.CpLength.ToString());
          
          // The count comes from NoOfSignalsUsed, and the list is built from SignalsUsed with
          // JalvanorConverter.Signal and ", " separators. An empty list leaves the text empty.
          info.NoOfSignalsUsed = aSub.NoOfSignalsUsed.ToString();            
          var sigUsed = string.Empty;
          if (aSub.SignalsUsed.Count > 0)
          {
             sigUsed = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[0]);
             for (int i = 1; i < aSub.SignalsUsed.Count; i++)
             {
                sigUsed = sigUsed + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[i]);
             }
          }
          info.Signals = sigUsed;
          info.NoOfSignalsSelected = aSub.NoOfSignalsSelected.ToString();
          var signalsSelected = string.Empty;
          if (aSub.SignalsSelected.Count > 0)
          {
             signalsSelected = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[0]);
             for (int i = 1; i < aSub.SignalsSelected.Count; i++)
             {
                signalsSelected = signalsSelected + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[i]);
             }
          }
          info.SignalsSelected = signalsSelected;

          info.KNoiseCaptFact = aSub.SetupLte.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupLte.MeasurementRange, aSub.SetupLte.MeasurementUnit);
          info.NoiseCap = aSub.SetupLte.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          info.NumberOfAverages = aSub.SetupLte.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupLte.MeasurementUnit);
          info.WorldUnit = aSub.SetupLte.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupLte.WorldUnitOffset.ToString();

          return info;
       }

       /// <summary>
       /// 5G NR builder. It follows the LTE layout but writes Scs and Sensitivity instead of Rbw,
       /// cell sync and CP length. The used-signal text goes to SignalsUsed, not to the Signals
       /// field that the LTE builders fill.
       /// </summary>
       private static N5GGeneralInfo BuildNewN5GGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementN5G aSub)
       {
          var info = new N5GGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          // The result types come from ResultTypesUsed, joined with ", ". An empty list gives the
          // count "0" and empty text.
          var retVal = aSub.ResultTypesUsed;
          var tmpStr = string.Empty;
          info.NoOfUsedTraces = retVal.Count.ToString();
          if (retVal.Count > 0)
          {
             tmpStr = retVal[0].ToString();
             for (int i = 1; i < retVal.Count; i++)
             {
                tmpStr = tmpStr + ", " + retVal[i].ToString();
             }
          }
          info.ResultType = tmpStr;

          info.AverageMethod = aSub.SetupN5G.AveragingMethod.AvgMethod.ToString();
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupN5G.AveragingMethod.TimeAvg);
         
          info.Fcent = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupN5G.Fcent);
          // Scs is a frequency value, so it goes through the same FormatFrequency call as Fcent.
          info.Scs = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupN5G.Scs);
          info.Sensitivity = aSub.SetupN5G.Sensitivity.ToString();

          info.NoOfSignalsUsed = aSub.NoOfSignalsUsed.ToString();
          // Each used signal is converted by JalvanorConverter.Signal and the results are joined
          // with ", ". No signals gives an empty string.
          var sigUsed = string.Empty;
          if (aSub.SignalsUsed.Count > 0)
          {
             sigUsed = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[0]);
             for (int i = 1; i < aSub.SignalsUsed.Count; i++)
             {
                sigUsed = sigUsed + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsUsed[i]);
             }
          }
          info.SignalsUsed = sigUsed;
          info.NoOfSignalsSelected = aSub.NoOfSignalsSelected.ToString();
          // Selected signals are built the same way, and the count shown beside them comes from
          // NoOfSignalsSelected rather than from the list.
          var signalsSelected = string.Empty;
          if (aSub.SignalsSelected.Count > 0)
          {
             signalsSelected = Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[0]);
             for (int i = 1; i < aSub.SignalsSelected.Count; i++)
             {
                signalsSelected = signalsSelected + ", " + Jalvanor.SRM3006.Database.Services.JalvanorConverter.Signal(aSub.SignalsSelected[i]);
             }
          }
          info.SignalsSelected = signalsSelected;

          info.KNoiseCaptFact = aSub.SetupN5G.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupN5G.MeasurementRange, aSub.SetupN5G.MeasurementUnit);
          info.NoiseCap = aSub.SetupN5G.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          info.NumberOfAverages = aSub.SetupN5G.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupN5G.MeasurementUnit);
          info.WorldUnit = aSub.SetupN5G.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupN5G.WorldUnitOffset.ToString();

          return info;
       }

       /// <summary>
       /// Safety evaluation builder. It uses the shared trace summary, reads most settings from
       /// SetupSafety, and reads the gap flag and spatial average count from the trace collection,
       /// cast to ITraceCollectionSafety.
       /// </summary>
       private static SafetyEvaluationGeneralInfo BuildNewSafetyGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementSafety aSub)
       {
          var info = new SafetyEvaluationGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;

          info.AverageMethod = aSub.SetupSafety.AveragingMethod.AvgMethod.ToString();
          // TimeAvg in seconds is shown in minutes, so 30 gives "0.5 min" (the decimal separator
          // follows the current culture).
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupSafety.AveragingMethod.TimeAvg);

          // DispCond takes the setup's MeasurementResolution with its default ToString.
          info.DispCond = aSub.SetupSafety.MeasurementResolution.ToString();
          info.Display = aSub.SetupSafety.DisplayType.ToString();
          // The gap setting is read from IsOthersValueValid on the safety trace collection, not
          // from the setup: that flag is the inverse of the setting.
          info.IgnoringGaps = ((ITraceCollectionSafety)aSub.TraceCollection).IsOthersValueValid ? "OFF" : "ON";
          info.KNoiseCaptFact = aSub.SetupSafety.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupSafety.MeasurementRange, aSub.SetupSafety.MeasurementUnit);
          info.NoiseCap = aSub.SetupSafety.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          // This second cast throws InvalidCastException if the trace collection is not the safety
          // kind, the same as the cast for IgnoringGaps above.
          info.NoSAvg = ((ITraceCollectionSafety)aSub.TraceCollection).TraceCollectionParamsSafety.NumberSpatialAverages.ToString();
          info.NumberOfAverages = aSub.SetupSafety.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Rbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSafety.Rbw);
          info.RbwMode = aSub.SetupSafety.RbwMode.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupSafety.MeasurementUnit);
          info.WorldUnit = aSub.SetupSafety.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupSafety.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupSafety.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupSafety.YData.YRef.ToString();
          return info;
       }
       
       /// <summary>
       /// Condensed safety builder. It mirrors the safety builder field for field, but reads from
       /// SetupSafetyCon and casts the trace collection to ITraceCollectionSafetyCon.
       /// </summary>
       private static SafetyEvaluationCondensedGeneralInfo BuildNewSafetyConGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementSafetyCon aSub)
       {
          var info = new SafetyEvaluationCondensedGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;

          info.AverageMethod = aSub.SetupSafetyCon.AveragingMethod.AvgMethod.ToString();
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupSafetyCon.AveragingMethod.TimeAvg);

          info.DispCond = aSub.SetupSafetyCon.MeasurementResolution.ToString();
          info.Display = aSub.SetupSafetyCon.DisplayType.ToString();
          // Uses the same inverted reading as the safety builder: ON is shown when the condensed
          // trace collection reports IsOthersValueValid as false.
          info.IgnoringGaps = ((ITraceCollectionSafetyCon)aSub.TraceCollection).IsOthersValueValid ? "OFF" : "ON";
          info.KNoiseCaptFact = aSub.SetupSafetyCon.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupSafetyCon.MeasurementRange, aSub.SetupSafetyCon.MeasurementUnit);
          info.NoiseCap = aSub.SetupSafetyCon.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          // Throws InvalidCastException if the trace collection is not the condensed safety kind.
          info.NoSAvg = ((ITraceCollectionSafetyCon)aSub.TraceCollection).TraceCollectionParamsSafetyCon.NumberSpatialAverages.ToString();
          info.NumberOfAverages = aSub.SetupSafetyCon.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Rbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSafetyCon.Rbw);
          info.RbwMode = aSub.SetupSafetyCon.RbwMode.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupSafetyCon.MeasurementUnit);
          info.WorldUnit = aSub.SetupSafetyCon.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupSafetyCon.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupSafetyCon.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupSafetyCon.YData.YRef.ToString();

          return info;
       }

       /// <summary>
       /// Scope builder. Along with the shared fields, it writes trigger and time-base values from
       /// SetupScope.TriggerData and the trigger state from TraceCollectionScope.
       /// </summary>
       private static ScopeGeneralInfo BuildNewScopeGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementScope aSub)
       {
          var info = new ScopeGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;

          info.Fcent = Units.SrmUnitConverter.FormatFrequency(aSub.SetupScope.Fcent);
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupScope.MeasurementRange, aSub.SetupScope.MeasurementUnit);
          info.Rbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupScope.Rbw);

          // Unlike the sweep time, the time resolution and time span go to FormatToTime without
          // dividing by 1000.
          info.TimeResolution = JalvanorConverter.FormatToTime(aSub.SetupScope.TriggerData.TimeResolution).Trim();
          info.TimeSpan = JalvanorConverter.FormatToTime(aSub.SetupScope.TriggerData.TimeSpan).Trim();
          info.TriggerMode = aSub.SetupScope.TriggerData.Triggermode.ToString();
          // The trigger level's unit text comes from SetupCommon.MeasurementUnit, reached through
          // the ISubMeasurement view, and is mapped by GetSRMUnitAlritra before formatting. The
          // number itself keeps its default ToString.
          info.TriggerLevel = aSub.SetupScope.TriggerData.TriggerLevel.ToString() + " " + Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatSrmUnit(SubMeasurementTypeConvert.GetSRMUnitAlritra(((ISubMeasurement)aSub).SetupCommon.MeasurementUnit));
          info.TriggerDelay = aSub.SetupScope.TriggerData.TriggerDelay.ToString() + " %";
          info.TriggerEdge = aSub.SetupScope.TriggerData.TriggerEdge.ToString();
          // One TriggerDate gives two fields: "D" (long date) here and "T" (long time) below, both
          // through the user's date-time format provider.
          info.TriggerStartDate = aSub.SetupScope.TriggerData.TriggerDate.ToString("D", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          info.TriggerStartTime = aSub.SetupScope.TriggerData.TriggerDate.ToString("T", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          // The trigger state comes from the scope trace collection parameters, not from the
          // setup.
          info.TriggerState = JalvanorConverter.TriggerStateAsString(aSub.TraceCollectionScope.TraceCollectionParamsScope.Triggerstate);
          info.Unit = JalvanorConverter.ToString(aSub.SetupScope.MeasurementUnit);
          info.Vbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupScope.Vbw);
          info.VbwMode = aSub.SetupScope.VbwMode.ToString();
          info.WorldUnit = aSub.SetupScope.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupScope.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupScope.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupScope.YData.YRef.ToString();

          return info;
       }
       
       /// <summary>
       /// Spectrum builder. It is the only builder that derives Fcent and Fspan, which it computes
       /// from the setup's Fmin and Fmax. The frequency step and spatial average count come from
       /// the trace collection, cast to ITraceCollectionSpectrum.
       /// </summary>
       private static SpectrumGeneralInfo BuildNewSpectrumGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementSpectrum aSub)
       {
          var info = new SpectrumGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;

          info.AverageMethod = aSub.SetupSpectrum.AveragingMethod.AvgMethod.ToString();
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupSpectrum.AveragingMethod.TimeAvg);
          // Throws InvalidCastException if the trace collection is not the spectrum kind.
          info.Df = Units.SrmUnitConverter.FormatFrequency(((ITraceCollectionSpectrum)aSub.TraceCollection).TraceCollectionParamsSpectrum.DeltaFrequency);
          info.FMin = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSpectrum.Fmin);
          info.FMax = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSpectrum.Fmax);
          // The center is the midpoint of the limits. With Fmin 100 MHz and Fmax 300 MHz it is 200
          // MHz.
          info.Fcent = Units.SrmUnitConverter.FormatFrequency((aSub.SetupSpectrum.Fmin + aSub.SetupSpectrum.Fmax) / 2.0);
          // The span is Fmax minus Fmin, so the same limits give 200 MHz. If Fmax is below Fmin,
          // the span is negative.
          info.Fspan = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSpectrum.Fmax - aSub.SetupSpectrum.Fmin);
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupSpectrum.MeasurementRange, aSub.SetupSpectrum.MeasurementUnit);
          info.NoSAvg = ((ITraceCollectionSpectrum)aSub.TraceCollection).TraceCollectionParamsSpectrum.NumberSpatialAverages.ToString();
          info.NumberOfAverages = aSub.SetupSpectrum.AveragingMethod.NoOfSamplesForAverage.ToString();

          info.Rbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSpectrum.Rbw);
          info.Unit = JalvanorConverter.ToString(aSub.SetupSpectrum.MeasurementUnit);
          info.Vbw = Units.SrmUnitConverter.FormatFrequency(aSub.SetupSpectrum.Vbw);
          info.VbwMode = aSub.SetupSpectrum.VbwMode.ToString();
          info.WorldUnit = aSub.SetupSpectrum.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupSpectrum.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupSpectrum.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupSpectrum.YData.YRef.ToString();

          return info;
       }
       
       /// <summary>
       /// UMTS builder. It uses the shared trace summary and takes all type-specific values from
       /// SetupUmts. It writes no Rbw, Vbw or signal lists.
       /// </summary>
       private static UmtsGeneralInfo BuildNewUmtsGeneralInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurementUmts aSub)
       {
          var info = new UmtsGeneralInfo();
          info.Overdriven = aSub.MeasurementOverdriven ? "YES" : "NO";

          BuildMeasurementHeaderGeneralInfo(info, aSub);

          AddCommonInfo(aMeasurementFrame, aSub, info);

          BuildSetupCommonExtensionsGeneralInfo(info, aSub);

          info.SweepCounter = aSub.TraceCollection.TraceCollectionParams.SweepCounter.ToString();
          info.SweepTime = JalvanorConverter.FormatToTime(aSub.TraceCollection.TraceCollectionParams.SweepTime / 1000.0).Trim();
          info.AvgProgress = aSub.TraceCollection.TraceCollectionParams.AverageProgress.ToString() + " %";

          string noOfUsedTraces, resultType;
          BuildCommontTraceParametersGeneralInfo(aSub.TraceCollection, out noOfUsedTraces, out resultType);
          info.NoOfUsedTraces = noOfUsedTraces;
          info.ResultType = resultType;            
                      
          info.AverageMethod = aSub.SetupUmts.AveragingMethod.AvgMethod.ToString();
          // TimeAvg in seconds is shown in minutes through GetMinutesFromSeconds, so 120 gives "2
          // min".
          info.AverageTime = GetMinutesFromSeconds(aSub.SetupUmts.AveragingMethod.TimeAvg);

          info.Display = aSub.SetupUmts.DisplayType.ToString();
          info.Fcent = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.FormatFrequency(aSub.SetupUmts.Fcent);
          info.KNoiseCaptFact = aSub.SetupUmts.NoiseSuppression.NoiseSuppressionRatio.ToString() + " dB";
          info.MeasurementRange = JalvanorConverter.ToLevelString(aSub.SetupUmts.MeasurementRange, aSub.SetupUmts.MeasurementUnit);
          info.NoiseCap = aSub.SetupUmts.NoiseSuppression.NoiseSuppressionOn ? "ON" : "OFF";
          info.NumberOfAverages = aSub.SetupUmts.AveragingMethod.NoOfSamplesForAverage.ToString();
          info.Unit = JalvanorConverter.ToString(aSub.SetupUmts.MeasurementUnit);
          info.WorldUnit = aSub.SetupUmts.WorldUnit.ToString();
          info.WorldUnitOffset = aSub.SetupUmts.WorldUnitOffset.ToString();
          info.YScaleRange = aSub.SetupUmts.YData.YRange.ToString();
          info.YScaleRef = aSub.SetupUmts.YData.YRef.ToString();

          return info;
       }

       /// <summary>
       /// Fills the dataset identity and device fields. Date and Time both come from StoringDate,
       /// formatted as a long date ("D") and a long time ("T") with the user's format provider.
       /// </summary>
       private static void BuildMeasurementHeaderGeneralInfo(CModelDataAsStrings info, ISubMeasurement aSub)
       {
          info.DataSetID = aSub.DatasetHeader.DatasetId.ToString();
          // The type name comes from MeasurementTypeName rather than from the enum's ToString.
          info.DataSetType = ModelAccess.MeasurementTypeName.Name(aSub.DatasetHeader.MeasurementType);
          info.Date = aSub.DatasetHeader.StoringDate.ToString("D", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          info.DeviceCalibrationDate = aSub.DatasetHeader.DeviceInfo.CalibrationDate.ToString("D", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          // Firmware version and serial number are copied unchanged, so a null value in the header
          // stays null here.
          info.DeviceFirmwareVersion = aSub.DatasetHeader.DeviceInfo.FirmwareVersion;
          info.DeviceSerialNumber = aSub.DatasetHeader.DeviceInfo.SerialNumber;
          info.StoreMode = aSub.DatasetHeader.StoringMode.ToString();
          info.Time = aSub.DatasetHeader.StoringDate.ToString("T", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
       }

       /// <summary>
       /// Fills the antenna, cable, axis, service table and standard fields from SetupCommon.
       /// Calibration dates use the user's long-date format, and names and serial numbers are
       /// copied unchanged.
       /// </summary>
       private static void BuildSetupCommonExtensionsGeneralInfo(CModelDataAsStrings info, ISubMeasurement aSub)
       {
          info.AntennaCalibrationDate = aSub.SetupCommon.AntennaInfo.CalibrationDate.ToString("D", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          info.AntennaName = aSub.SetupCommon.AntennaInfo.Name;
          info.AntennaSerialNumber = aSub.SetupCommon.AntennaInfo.SerialNumber;
          info.Axis = aSub.SetupCommon.AxisDirection.ToString();

          info.CableCalibrationDate = aSub.SetupCommon.CableInfo.CalibrationDate.ToString("D", Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SRMDateTimeFormatProvider);
          info.CableName = aSub.SetupCommon.CableInfo.Name;
          info.CableSerialNumber = aSub.SetupCommon.CableInfo.SerialNumber;

          info.ServiceTableName = aSub.SetupCommon.ServiceTableName;
          info.StandardName = aSub.SetupCommon.StandardName;
       }

       /// <summary>
       /// Produces the trace count and a list of trace types for the builders that summarise the
       /// trace collection. Both branches of the count test yield the count as text, and an empty
       /// collection gives "0".
       /// </summary>
       private static void BuildCommontTraceParametersGeneralInfo(ITraceCollection aTraceCollection, out string aNoOfUsedTraces, out string aResultType)
       {
          if (aTraceCollection.Count > 0)
          {
             var noOfUsed = aTraceCollection.Count;
             aNoOfUsedTraces = noOfUsed.ToString();
          }
          else
             aNoOfUsedTraces = "0";
          aResultType = string.Empty;
          foreach (var item in aTraceCollection)
          {
             // Underscores in each enum name become spaces, and every entry gets a trailing ", ".
             // For example, types X_Y and Z build "X Y, Z, " before trimming.
             aResultType += item.TraceParams.Tracetype.ToString().Replace('_', ' ') + ", ";
          }
          // Removes the last separator, so "X Y, Z, " becomes "X Y, Z". An empty collection stays
          // empty. Any commas or spaces at the end of the last type name are removed too.
          aResultType = aResultType.TrimEnd(',', ' ');
       }

       /// <summary>
       /// Builds a TimeSpan from the seconds and prints TotalMinutes, which can be fractional, so
       /// 90 gives "1.5 min" and 60 gives "1 min". Negative input gives negative minutes, and the
       /// decimal separator follows the current culture.
       /// </summary>
       private static string GetMinutesFromSeconds(int seconds)
       {
          var minutes = new TimeSpan(0, 0, 0, seconds);
          return minutes.TotalMinutes.ToString() + " min";
       }

       /// <summary>
       /// Fills the comment, GPS and voice-comment fields. The comment comes from the frame, so
       /// every sub-measurement of one frame shows the same comment.
       /// </summary>
       private static void AddCommonInfo(IMeasurementFrame aMeasurementFrame, ISubMeasurement aSub, CModelDataAsStrings info)
       {
          info.Comment = aMeasurementFrame.Comments.Comment;
          info.GpsFlag = aSub.DatasetInfo.Gps.GpsFlag.ToString();
          info.GpsQuality = aSub.DatasetInfo.Gps.GpsQuality.ToString();
          // Removing leading underscores shows the fix value without its prefix, so _2D appears as
          // "2D".
          info.GpsFix = (aSub.DatasetInfo.Gps.GpsFix).ToString().TrimStart('_');
          info.GpsSatellitesInUse = aSub.DatasetInfo.Gps.GpsSatellitesInUse.ToString();
          // A 2D fix carries no altitude, so "---" is shown instead of a formatted value. Every
          // other fix value goes through GpsAltitudeToString with the user's chosen altitude
          // setting.
          if (aSub.DatasetInfo.Gps.GpsFix == GPSFixData._2D)
          {
             info.GpsAltitude = "---";
          }
          else
          {
             info.GpsAltitude = Jalvanor.SRM3006.ObjectModel.Miscellaneous.GpsHelper.GpsAltitudeToString(aSub.DatasetInfo.Gps.GpsAltitude, Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SelectedGpsAltitude);
          }
          // Latitude and longitude use the same user-selected format. The boolean argument is the
          // only difference between the two calls.
          info.GpsLatitude = Jalvanor.SRM3006.ObjectModel.Miscellaneous.GpsHelper.GpsValueToString(aSub.DatasetInfo.Gps.GpsLatitude, Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SelectedGpsFormat, true);
          info.GpsLongitude = Jalvanor.SRM3006.ObjectModel.Miscellaneous.GpsHelper.GpsValueToString(aSub.DatasetInfo.Gps.GpsLongitude, Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.SelectedGpsFormat, false);
          // Like Overdriven, this flag is shown as the fixed text YES or NO.
          info.VoiceCommentAvailable = aSub.DatasetHeader.VoiceCommentAvailable ? "YES" : "NO";
       }
       #endregion
    }
}
