/*
 * Parses the device's reply to a get-data-set request into one sub-measurement object, field by
 * field. The constructor builds the request text from the sub-measurement's index and subindex and
 * marks its data invalid. validate then runs five stages in a fixed order: general header, common
 * setup, mode-specific setup, common trace header and per-trace data. Each stage picks its layout
 * by testing which sub-measurement interface the object implements, and reads the reply's Fields
 * array at fixed positions up to field 30 and at mode-dependent positions after it. The common
 * trace stage leaves the used-trace count, and for LTE, LTE TDD, 5G and condensed safety data a
 * position shift, in instance fields that the per-trace stage reads, so the two must run in that
 * order on the same reply. The sub-measurement is flagged valid only when every stage succeeds; a
 * parse failure, a rejected setter or any exception returns false.
 */
using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LteTDD.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety_Condensd;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    /// <summary>
    /// Gets DataSet
    /// </summary>
    internal class GetCompleteDataSetCmd : Command
    {
        private const int NoOfTransmissionEndBytes = 1;
        /// <summary>
        /// Fields 0 to 21 form the general header that every data set carries. SetGeneral reads
        /// field 0 and fields 5 to 21 at these fixed positions, so a reply with fewer fields makes
        /// an array lookup throw, which validate turns into false.
        /// </summary>
        private const int DataSetId = 0;
        private const int DataSetTypeIndex = 1;
        private const int StoringModeIndex = 2;
        private const int StoringDateIndex = 3;
        private const int StoringTimeIndex = 4;
        private const int DataSetOverdrivenIndex = 5;
        private const int GPSFlagIndex = 6;
        private const int GPSQualityIndex = 7;
        private const int GPSFixIndex = 8;
        private const int GPSSatellitesInUseIndex = 9;
        private const int GPSAltitudeIndex = 10;
        private const int GPSLatitudeIndex = 11;
        private const int GPSLongitudeIndex = 12;
        private const int VoiceCommentAvailableIndex = 13;
        private const int CommentIndex = 14;
        private const int DeviceSerNoIndex = 15;
        private const int DeviceCalDateIndex = 16;
        private const int DeviceFWVersionIndex = 17;
        private const int CableSerNoIndex = 18;
        private const int CableCalDateIndex = 19;
        private const int AntennaSerNoIndex = 20;
        private const int AntennaCalDateIndex = 21;
        private const int DEVICE_SPECIFIC_OFFSET_GENERAL = 0;
        /// <summary>
        /// Fields 22 to 30 are the common setup block that SetSetupCommon reads for every mode. The
        /// reading order differs from the numbering: the world unit at 24 is read before the unit
        /// at 23, because the stored unit is rewritten according to the world unit.
        /// </summary>
        private const int MRIndex = 22;
        private const int UnitIndex = 23;
        private const int WorldUnitIndex = 24;
        private const int WorldUnitOffsetIndex = 25;
        private const int AxisIndex = 26;
        private const int StandardNameIndex = 27;
        private const int SeviceTableNameIndex = 28;
        private const int CableNameIndex = 29;
        private const int AntennaNameIndex = 30;
        private const int DEVICE_SPECIFIC_OFFSET_SETUP_COMMON = 0;
        /// <summary>
        /// Mode-specific setup positions. Every mode's block starts at field 31, so equal numbers
        /// in different groups name different fields. Level recorder uses 31 to 39, LTE 31 to 41,
        /// LTE TDD 31 to 42 (it inserts the up/down link configuration at 40), 5G 31 to 38, both
        /// safety layouts 31 to 42, scope 31 to 44, spectrum 31 to 40 and UMTS 31 to 41.
        /// </summary>
        private const int FcentIndexLevel = 31;
        private const int RBWIndexLevel = 32;
        private const int VBWModeIndexLevel = 33;
        private const int VBWIndexLevel = 34;
        private const int RMSavgTimeLevel = 35;
        private const int kNoiseCapFactIndexLevel = 36;
        private const int NoiseCapIndexLevel = 37;
        private const int YrefIndexLevel = 38;
        private const int YrangeIndexLevel = 39;
        private const int FcentIndexLte = 31;
        private const int RBWIndexLte = 32;
        private const int AvgMethodIndexLte = 33;
        private const int TimeAvgIndexLte = 34;
        private const int NavgIndexLte = 35;
        private const int kNoiseCapFactIndexLte = 36;
        private const int NoiseCapIndexLte = 37;
        private const int PwrCorrFactIndexLte = 38;
        private const int PwrCorrModeIndexLte = 39;
        private const int CpLengthIndexLte = 40;
        private const int CellSyncIndexLte = 41;
        private const int FcentIndexLteTDD = 31;
        private const int RBWIndexLteTDD = 32;
        private const int AvgMethodIndexLteTDD = 33;
        private const int TimeAvgIndexLteTDD = 34;
        private const int NavgIndexLteTDD = 35;
        private const int kNoiseCapFactIndexLteTDD = 36;
        private const int NoiseCapIndexLteTDD = 37;
        private const int PwrCorrFactIndexLteTDD = 38;
        private const int PwrCorrModeIndexLteTDD = 39;
        private const int UpDownLinkConfigIndexLteTDD = 40;
        private const int CpLengthIndexLteTDD = 41;
        private const int CellSyncIndexLteTDD = 42;
        private const int FcentIndexN5G = 31;
        private const int SCSIndexN5G = 32;
        private const int SensitivityIndexN5G = 33;
        private const int AvgMethodIndexN5G = 34;
        private const int TimeAvgIndexN5G = 35;
        private const int NavgIndexN5G = 36;
        private const int kNoiseCapFactIndexN5G = 37;
        private const int NoiseCapIndexN5G = 38;
        private const int IgnoringGapsIndexSafety = 31;
        private const int RBWModeIndexSafety = 32;
        private const int RBWIndexSafety = 33;
        private const int AvgMethodIndexSafety = 34;
        private const int TimeAvgIndexSafety = 35;
        private const int NavgIndexSafety = 36;
        private const int KNoiseCapFactIndexSafety = 37;
        private const int NoiseCapIndexSafety = 38;
        private const int YrefIndexSafety = 39;
        private const int YrangeIndexSafety = 40;
        private const int DispCondIndexSafety = 41;
        private const int DisplayIndexSafety = 42;
        /// <summary>
        /// The condensed safety setup uses the same positions, 31 to 42, as the plain safety setup;
        /// the two layouts differ only in their trace sections.
        /// </summary>
        private const int IgnoringGapsIndexSafety_Con = 31;
        private const int RBWModeIndexSafety_Con = 32;
        private const int RBWIndexSafety_Con = 33;
        private const int AvgMethodIndexSafety_Con = 34;
        private const int TimeAvgIndexSafety_Con = 35;
        private const int NavgIndexSafety_Con = 36;
        private const int KNoiseCapFactIndexSafety_Con = 37;
        private const int NoiseCapIndexSafety_Con = 38;
        private const int YrefIndexSafety_Con = 39;
        private const int YrangeIndexSafety_Con = 40;
        private const int DispCondIndexSafety_Con = 41;
        private const int DisplayIndexSafety_Con = 42;
        private const int FcentIndexScope = 31;
        private const int RBWIndexScope = 32;
        private const int VBWModeIndexScope = 33;
        private const int VBWIndexScope = 34;
        private const int YrefIndexScope = 35;
        private const int YrangeIndexScope = 36;
        private const int TriggerModeIndexScope = 37;
        private const int TriggerLevelIndexScope = 38;
        private const int TriggerDelayIndexScope = 39;
        private const int TriggerEdgeIndexScope = 40;
        private const int TriggerStartDateIndexScope = 41;
        private const int TriggerStartTimeIndexScope = 42;
        private const int TimeSpanIndexScope = 43;
        private const int TimeResolutionIndexScope = 44;
        private const int FminIndexSpectrum = 31;
        private const int FmaxIndexSpectrum = 32;
        private const int RBWIndexSpectrum = 33;
        private const int VBWModeIndexSpectrum = 34;
        private const int VBWIndexSpectrum = 35;
        private const int AvgMethodIndexSpectrum = 36;
        private const int TimeAvgIndexSpectrum = 37;
        private const int NavgIndexSpectrum = 38;
        private const int YrefIndexSpectrum = 39;
        private const int YrangeIndexSpectrum = 40;
        private const int FcentIndexUmts = 31;
        private const int AvgMethodIndexUmts = 32;
        private const int TimeAvgIndexUmts = 33;
        private const int NavgIndexUmts = 34;
        private const int kNoiseCapFactIndexUmts = 35;
        private const int NoiseCapIndexUmts = 36;
        private const int YrefIndexUmts = 37;
        private const int YrangeIndexUmts = 38;
        private const int DisplayIndexUmts = 39;
        private const int PwrCorrFactIndexUmts = 40;
        private const int PwrCorrModeIndexUmts = 41;
        private const int SweepCounterIndexDirection = 47;
        private const int AVGProgressIndexDirection = 48;
        private const int NoOfUsedTracesIndexDirection = 49;
        private const int MaxNoOfValuesIndexIQAnalyzer = 58;
        private const int TriggerStateIndexIQAnalyzer = 59;
        private const int NoOfUsedTracesIndexIQAnalyzer = 60;
        /// <summary>
        /// Common trace header positions. They start right after each mode's setup block, for
        /// example at 40 for the level recorder, whose setup ends at 39. They end with the
        /// used-trace count that bounds the per-trace loop. For LTE, LTE TDD, 5G and condensed
        /// safety, the numbers after the entry list assume exactly one cell or table entry; the
        /// real positions are shifted by the offsets computed in the trace-common methods.
        /// </summary>
        private const int SweepCounterIndexLevel = 40;
        private const int AVGProgressIndexLevel = 41;
        private const int NoSAVGIndexLevel = 42;
        private const int NoOfUsedTracesIndexLevel = 43;
        private const int SweepCounterIndexLte = 42;
        private const int SweepTimeIndexLte = 43;
        private const int AVGProgressIndexLte = 44;
        private const int NoOfValuesCommonIndexLte = 45;
        private const int CellIdIndexLte = 46;
        private const int NoOfAntennasIndexLte = 47;
        private const int IsSelectedIndexLte = 48;
        private const int NoOfUsedTracesIndexLte = 49;
        private const int SweepCounterIndexLteTDD = 43;
        private const int SweepTimeIndexLteTDD = 44;
        private const int AVGProgressIndexLteTDD = 45;
        private const int NoOfValuesCommonIndexLteTDD = 46;
        private const int CellIdIndexLteTDD = 47;
        private const int NoOfAntennasIndexLteTDD = 48;
        private const int IsSelectedIndexLteTDD = 49;
        private const int NoOfUsedTracesIndexLteTDD = 50;
        private const int SweepCounterIndexN5G = 39;
        private const int SweepTimeIndexN5G = 40;
        private const int AVGProgressIndexN5G = 41;
        private const int NoOfValuesCommonIndexN5G = 42;
        private const int CellIdIndexN5G = 43;
        private const int NoOfSSSsIndexN5G = 44;
        private const int IsSelectedIndexN5G = 45;
        private const int NoOfUsedTracesIndexN5G = 46;
        private const int SweepCounterIndexSafety = 43;
        private const int SweepTimeIndexSafety = 44;
        private const int AVGProgressIndexSafety = 45;
        private const int NoSAVGIndexSafety = 46;
        private const int NoOfUsedTracesIndexSafety = 47;
        /// <summary>
        /// Condensed safety common trace header: four counters at 43 to 46 and the entry count at
        /// 47. Each table entry then takes five fields (service name, RBW, minimum and maximum
        /// frequency, group index), starting at 48.
        /// </summary>
        private const int SweepCounterIndexSafety_Con = 43;
        private const int SweepTimeIndexSafety_Con = 44;
        private const int AVGProgressIndexSafety_Con = 45;
        private const int NoSAVGIndexSafety_Con = 46;
        private const int NoOfValuesCommonIndexSafety_Con = 47;
        private const int TabServiceNameIndexSafety_Con = 48;
        private const int TabRBWIndexSafety_Con = 49;
        private const int TabFMinIndexSafety_Con = 50;
        private const int TabFMaxIndexSafety_Con = 51;
        private const int TabGroupIndexIndexSafety_Con = 52;
        private const int NoOfUsedTracesIndexSafety_Con = 53;
        private const int MaxNoOfValuesIndexScope = 45;
        private const int TriggerStateIndexScope = 46;
        private const int NoOfUsedTracesIndexScope = 47;
        private const int MaxNoOfValuesIndexScopeSgram = 52;
        private const int TriggerStateIndexScopeSgram = 53;
        private const int NoOfUsedTracesIndexScopeSgram = 54;
        private const int SweepCounterIndexSpectrum = 41;
        private const int SweepTimeIndexSpectrum = 42;
        private const int AVGProgressIndexSpectrum = 43;
        private const int NoSAVGIndexSpectrum = 44;
        private const int DfIndexSpectrum = 45;
        private const int NoOfUsedTracesIndexSpectrum = 46;
        private const int SweepCounterIndexUmts = 42;
        private const int SweepTimeIndexUmts = 43;
        private const int AVGProgressIndexUmts = 44;
        private const int NoOfUsedTracesIndexUmts = 45;
        private const int SketchXPosIndexDirectionExternal = 38;
        private const int SketchYPosIndexDirectionExternal = 39;
        private const int DfValueIndexDirectionExternal = 40;
        private const int DfCompassAzimuthIndexDirectionExternal = 41;
        private const int TraceIndexDirection = 50;
        private const int SketchXPosIndexDirection = 51;
        private const int SketchYPosIndexDirection = 52;
        private const int DfResultFlagIndexDirection = 53;
        private const int OverdrivenIndexDirection = 54;
        private const int UncertainIndexDirection = 55;
        private const int DfNoiseFlagIndexDirection = 56;
        private const int DfValueIndexDirection = 57;
        private const int DfCompassAzimuthIndexDirection = 58;
        private const int DfCompassElevationIndexDirection = 59;
        private const int DfCompassRollIndexDirection = 60;
        private const int NoOfValuesIndexDirection = 61;
        private const int DfScanOverdrivenIndexDirection = 62;
        private const int DfScanUncertainIndexDirection = 63;
        private const int DfScanNoiseFlagIndexDirection = 64;
        private const int DfScanValueIndexDirection = 65;
        private const int DfScanCompassAzimuthIndexDirection = 66;
        private const int DfScanCompassElevationIndexDirection = 67;
        private const int DfScanCompassRollIndexDirection = 68;
        private const int TraceIndexIQAnalyzer = 61;
        private const int OverdrivenIndexIQAnalyzer = 62;
        private const int NoOfValuesIndexIQAnalyzer = 63;
        private const int ScopeValueIndexIQAnalyzer = 64;
        /// <summary>
        /// Per-trace data positions for the first trace of each mode. Later traces are found by
        /// adding each trace's length, which depends on value counts read from the reply, so only
        /// the first trace sits at a constant position. The LTE, LTE TDD, 5G and condensed safety
        /// starts again assume one common entry and are moved by the stored offsets.
        /// </summary>
        private const int TraceIndexLevel = 44;
        private const int OverdrivenIndexLevel = 45;
        private const int LRValueNoiseFlagIndexLevel = 46;
        private const int LRValueIndexLevel = 47;
        /// <summary>
        /// LTE trace header: five fields from 50. Each signal then takes four fields (type,
        /// selected, total, value count) plus one field per value.
        /// </summary>
        private const int TraceIndexLte = 50;
        private const int OverdrivenIndexLte = 51;
        private const int AnalogIndexLte = 52;
        private const int AnalogNoiseFlagIndexLte = 53;
        private const int NoOfSignalsUsedIndexLte = 54;
        private const int SignalTypeIndexLte = 55;
        private const int SignalSelectedIndexLte = 56;
        private const int TotalIndexLte = 57;
        private const int NoOfValuesIndexLte = 58;
        private const int ValuesIndexLte = 59;
        /// <summary>
        /// Same shape as the LTE trace section, one field later throughout, because the TDD setup
        /// block is one field longer.
        /// </summary>
        private const int TraceIndexLteTDD = 51;
        private const int OverdrivenIndexLteTDD = 52;
        private const int AnalogIndexLteTDD = 53;
        private const int AnalogNoiseFlagIndexLteTDD = 54;
        private const int NoOfSignalsUsedIndexLteTDD = 55;
        private const int SignalTypeIndexLteTDD = 56;
        private const int SignalSelectedIndexLteTDD = 57;
        private const int TotalIndexLteTDD = 58;
        private const int NoOfValuesIndexLteTDD = 59;
        private const int ValuesIndexLteTDD = 60;
        /// <summary>
        /// 5G trace section, with the same shape as LTE, starting at 47.
        /// </summary>
        private const int TraceIndexN5G = 47;
        private const int OverdrivenIndexN5G = 48;
        private const int AnalogIndexN5G = 49;
        private const int AnalogNoiseFlagIndexN5G = 50;
        private const int NoOfSignalsUsedIndexN5G = 51;
        private const int SignalTypeIndexN5G = 52;
        private const int SignalSelectedIndexN5G = 53;
        private const int TotalIndexN5G = 54;
        private const int NoOfValuesIndexN5G = 55;
        private const int ValuesIndexN5G = 56;
        /// <summary>
        /// Safety traces: seven header fields from 48 to 54, then six fields per value from 55
        /// (value, noise flag, service name, RBW, minimum and maximum frequency).
        /// </summary>
        private const int TraceIndexSafety = 48;
        private const int OverdrivenIndexSafety = 49;
        private const int TotalValueIndexSafety = 50;
        private const int TotalNoiseFlagIndexSafety = 51;
        private const int OthersValueIndexSafety = 52;
        private const int OtherNoiseFlagIndexSafety = 53;
        private const int NoOfValuesIndexSafety = 54;
        private const int SafetyValueIndexSafety = 55;
        private const int TabNoiseFlagIndexSafety = 56;
        private const int TabServiceNameIndexSafety = 57;
        private const int TabRBWIndexSafety = 58;
        private const int TabFMinIndexSafety = 59;
        private const int TabFMaxIndexSafety = 60;
        /// <summary>
        /// Condensed safety trace header, as seen with one table entry: seven header fields from 54
        /// to 60, then three fields per value from 61 (value, noise flag, group name).
        /// </summary>
        private const int TraceIndexSafety_Con = 54;
        private const int OverdrivenIndexSafety_Con = 55;
        private const int TotalValueIndexSafety_Con = 56;
        private const int TotalNoiseFlagIndexSafety_Con = 57;
        private const int OthersValueIndexSafety_Con = 58;
        private const int OtherNoiseFlagIndexSafety_Con = 59;
        private const int NoOfValuesIndexSafety_Con = 60;
        private const int SafetyValueIndexSafety_Con = 61;
        private const int TabNoiseFlagIndexSafety_Con = 62;
        private const int TabGroupNameIndexSafety_Con = 63;
        /// <summary>
        /// Scope traces, and spectrum traces from 47, share one shape: trace type, overdriven flag
        /// and value count, followed by one field per value.
        /// </summary>
        private const int TraceIndexScope = 48;
        private const int OverdrivenIndexScope = 49;
        private const int NoOfValuesIndexScope = 50;
        private const int ScopeValueIndexScope = 51;
        private const int TraceIndexSpectrum = 47;
        private const int OverdrivenIndexSpectrum = 48;
        private const int NoOfValuesIndexSpectrum = 49;
        private const int SpectrumValueIndexSpectrum = 50;
        /// <summary>
        /// UMTS traces: six header fields from 46 to 51, then three fields per code entry from 52
        /// (code, value, selected flag).
        /// </summary>
        private const int TraceIndexUmts = 46;
        private const int OverdrivenIndexUmts = 47;
        private const int TotalIndexUmts = 48;
        private const int AnalogIndexUmts = 49;
        private const int AnalogNoiseFlagIndexUmts = 50;
        private const int NoOfValuesIndexUmts = 51;
        private const int UMTSCodeIndexUmts = 52;
        private const int UMTSValueIndexUmts = 53;
        private const int UMTSSelectedIndexUmts = 54;

        /// <summary>
        /// Copied from the sub-measurement's Info when the command is built; they only feed the
        /// request text in Tx.
        /// </summary>
        private readonly int _index;
        private readonly int _subindex;
        /// <summary>
        /// Sub-measurement that receives every parsed value. Its runtime interfaces choose the
        /// layout in each dispatch method. The stages write into it as they go, so values from a
        /// partly parsed reply stay on it while IsSubDataValid stays false.
        /// </summary>
        private ISubMeasurementAlritra _sub;
        /// <summary>
        /// Number of traces announced in the common trace header. Each TraceCommon method sets it
        /// and the matching TraceSpecific method uses it as its loop bound, which is why
        /// SetTraceCommon has to run before SetTraceSpecific on the same reply.
        /// </summary>
        private int _noOfUsedTraces;
        /// <summary>
        /// Shift between the one-entry layout assumed by the LTE, LTE TDD and 5G constants and the
        /// actual number of cell entries: (n-1)*3 for n entries and -3 for none. It is set in the
        /// TraceCommon method and added to every start position in the TraceSpecific method of the
        /// same mode.
        /// </summary>
        private int _offsetLte;
        private int _offsetLteTDD;
        private int _offsetN5G;
        /// <summary>
        /// Last table-entry shift of the condensed safety layout, (n-1)*5 for n entries and -5 for
        /// none. TraceSpecificSafety_Con reuses it.
        /// </summary>
        private int offsetSafetyCondensed;

        /// <summary>
        /// Builds the request for one data set. A null sub-measurement is rejected with
        /// ArgumentException before any of its members are read.
        /// </summary>
        internal GetCompleteDataSetCmd(ISubMeasurementAlritra sub)
        {
            Timeout = 30000;

            if (sub == null)
            {
                throw new ArgumentException("No SubMeasurement");
            }

            _index = sub.Info.Index;
            _subindex = sub.Info.Subindex;
            _sub = sub;
            // Stays false until validate has read a complete reply. validate sets it to true only
            // at the end of a fully successful parse.
            _sub.IsSubDataValid = false;
            // Replaces the 30000 set at the top, so 12000 is the timeout the command keeps after
            // construction.
            Timeout = 12000;
            // Request text: the command keyword, a space, the index, a comma and a space, the
            // subindex and the end-of-command marker. For index 3 and subindex 1, the keyword is
            // followed by " 3, 1" and then the marker.
            Tx = CommandStrings.GetDatasetCmd + " " + _index + ", " + _subindex + EndOfCommand;
        }

        /// <summary>
        /// Parses the reply, already split into Fields, and fills the sub-measurement. The five
        /// stages run in a fixed order and stop at the first false. The trace-specific stage
        /// depends on the used-trace count and offsets that the trace-common stage stores in
        /// instance fields.
        /// </summary>
        public override bool validate()
        {
            try
            {
                if (!base.validate())
                {
                    // When the base check fails, a reply made of a single field is passed to
                    // Failed with position 0 and that result is returned. Any other failed reply
                    // simply returns false.
                    return Fields.Length == 1 ? Failed(0) : false;
                }
                if (!SetGeneral())
                {
                    return false;
                }
                if (!SetSetupCommon())
                {
                    return false;
                }
                if (!SetSetupModeSpecific())
                {
                    return false;
                }
                if (!SetTraceCommon())
                {
                    return false;
                }
                if (!SetTraceSpecific())
                {
                    return false;
                }
                // Reached only when all five stages succeeded. This is the only place that sets
                // the flag to true.
                _sub.IsSubDataValid = true;
                return true;
            }
            catch
            {
                // Any exception counts as a failed parse. Examples are an IndexOutOfRangeException
                // when a count in the reply points past the last field, or a
                // NullReferenceException when an as-cast yields null because the sub-measurement
                // lacks the interface.
                return false;
            }
            finally
            {
                // Runs on every exit, success included, so the raw reply and its split fields are
                // dropped once parsing ends. The parsed data lives only in the sub-measurement.
                Rx = string.Empty;
                ResetFields();
            }
        }

        /// <summary>
        /// Reads the general header (fields 0 and 5 to 21) into the sub-measurement's
        /// IMeasurementGeneral view. Related values are parsed one by one and then handed to a
        /// single Try setter, so the setter can reject a combination. Such a rejection is reported
        /// at one field of the group, not necessarily at the field that caused it.
        /// </summary>
        private bool SetGeneral()
        {
            bool overdriven;
            var gpsFlag = default(GPSFlag);
            var gpsQuality = default(GPSQuality);
            var gpsFix = default(GPSFixData);
            short gpsSatelites = 1;
            double alti, lati, longi;
            DateTime dateTime;
            bool comment;

            // An as-cast: if the sub-measurement does not implement IMeasurementGeneral, this is
            // null and the first property write throws, which validate catches and turns into
            // false.
            var measurementGeneral = _sub as IMeasurementGeneral;

            #region measurementGeneral
            uint tmpUint;
            // Field 0 holds the data set number as an unsigned integer. A negative or non-numeric
            // value fails the whole parse before anything is written.
            if (!uint.TryParse(Fields[0], out tmpUint))
            {
                return false;
            }
            measurementGeneral.DataSetId = tmpUint;
            if (!ValueConverterDeviceCommunication3006.GetDataSetOverdriven(Fields[DataSetOverdrivenIndex], out overdriven))
            {
                return Failed(DataSetOverdrivenIndex);
            }
            measurementGeneral.DataSetOverdriven = overdriven;
            // Flag, quality, fix and satellite count are all parsed first and written together by
            // TrySetGpsData below, so none of them reaches the sub-measurement unless all four
            // parse.
            if (!ValueConverterDeviceCommunication3006.GetGPSFlag(Fields[GPSFlagIndex], out gpsFlag))
            {
                return Failed(GPSFlagIndex);
            }
            if (!ValueConverterDeviceCommunication3006.GetGPSQuality(Fields[GPSQualityIndex], out gpsQuality))
            {
                return Failed(GPSQualityIndex);
            }
            if (!ValueConverterDeviceCommunication3006.GetGPSFix(Fields[GPSFixIndex], out gpsFix))
            {
                return Failed(GPSFixIndex);
            }
            if (!short.TryParse(Fields[GPSSatellitesInUseIndex], out gpsSatelites))
            {
                return Failed(GPSSatellitesInUseIndex);
            }
            if (!measurementGeneral.TrySetGpsData(gpsFlag, gpsQuality, gpsFix, gpsSatelites))
            {
                return Failed(GPSSatellitesInUseIndex);
            }
            // Altitude, latitude and longitude are parsed with the format provider used for device
            // communication instead of the current culture. The three are set as one group, and a
            // rejection by the setter is reported at the longitude position.
            if (
                !double.TryParse(Fields[GPSAltitudeIndex], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out alti))
            {
                return Failed(GPSAltitudeIndex);
            }
            if (
                !double.TryParse(Fields[GPSLatitudeIndex], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out lati))
            {
                return Failed(GPSLatitudeIndex);
            }
            if (
                !double.TryParse(Fields[GPSLongitudeIndex], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out longi))
            {
                return Failed(GPSLongitudeIndex);
            }
            if (!measurementGeneral.TrySetGpsCoordinates(alti, lati, longi))
            {
                return Failed(GPSLongitudeIndex);
            }
            if (!ValueConverterDeviceCommunication3006.GetVoice(Fields[VoiceCommentAvailableIndex], out comment))
            {
                return Failed(VoiceCommentAvailableIndex);
            }
            measurementGeneral.VoiceCommentAvailable = comment;
            // The comment text is passed on as received, without parsing; only the setter decides
            // whether it is acceptable.
            if (!measurementGeneral.TrySetComment(Fields[CommentIndex]))
            {
                return Failed(CommentIndex);
            }
            // The device, cable and antenna each carry a calibration date and a serial number. The
            // date is parsed first and then set together with the serial number, plus the firmware
            // version for the device. A rejected device or cable set is reported at its serial
            // number position.
            if (!ValueConverterDeviceCommunication3006.GetDate(Fields[DeviceCalDateIndex], out dateTime))
            {
                return Failed(DeviceCalDateIndex);
            }
            if (!measurementGeneral.TrySetDeviceData(dateTime, Fields[DeviceSerNoIndex], Fields[DeviceFWVersionIndex]))
            {
                return Failed(DeviceSerNoIndex);
            }
            if (!ValueConverterDeviceCommunication3006.GetDate(Fields[CableCalDateIndex], out dateTime))
            {
                return Failed(CableCalDateIndex);
            }
            if (!measurementGeneral.TrySetCablePartInfo(dateTime, Fields[CableSerNoIndex]))
            {
                return Failed(CableSerNoIndex);
            }
            if (!ValueConverterDeviceCommunication3006.GetDate(Fields[AntennaCalDateIndex], out dateTime))
            {
                return Failed(AntennaCalDateIndex);
            }
            if (!measurementGeneral.TrySetAntennaPartInfo(dateTime, Fields[AntennaSerNoIndex]))
            {
                return false;
            }
            #endregion measurementGeneral

            return true;
        }

        /// <summary>
        /// Reads fields 22 to 30, which every mode shares, into ISetupCommonAlritra.
        /// </summary>
        private bool SetSetupCommon()
        {
            float mr;
            float unitOffset;
            SRMUnit selectedUnit;
            WorldUnit worldUnit;
            AxisDirection axis;

            // Same as-cast pattern as in SetGeneral: a missing ISetupCommonAlritra makes this
            // null, and the first write throws.
            var setupCommon = _sub as ISetupCommonAlritra;
            #region setupCommon
            
            // Measurement range, world unit and world unit offset are each written as soon as they
            // parse, so a later failure in this method leaves them already changed on the
            // sub-measurement.
            if (!float.TryParse(Fields[MRIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out mr))
            {
                return Failed(MRIndex);
            }
            setupCommon.MeasurementRange = mr;
            if (!ValueConverterDeviceCommunication3006.GetWorldUnit(Fields[WorldUnitIndex], out worldUnit))
            {
                return Failed(WorldUnitIndex);
            }
            setupCommon.SelectedWorldUnit = worldUnit;
            if (!float.TryParse(Fields[WorldUnitOffsetIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out unitOffset))
            {
                return Failed(WorldUnitOffsetIndex);
            }
            setupCommon.WorldUnitOffset = unitOffset;
            // The unit is parsed after the world unit because its final value depends on the world
            // unit that was chosen.
            if (!ValueConverterDeviceCommunication3006.GetSRMUnit(Fields[UnitIndex], out selectedUnit))
            {
                return Failed(UnitIndex);
            }
            // For the two IQ world units, the plain unit from the reply is replaced by its IQ
            // variant. Example: world unit IQ_B with unit V_per_m stores V_per_m_IQ, and A_per_m
            // becomes A_per_m_IQ. IQ_D only changes Ampere, to A_IQ. Any other combination is kept
            // as received.
            switch (worldUnit)
            {
                case WorldUnit.IQ_B:
                    if (selectedUnit == SRMUnit.A_per_m)
                    {
                        selectedUnit = SRMUnit.A_per_m_IQ;
                    }
                    if (selectedUnit == SRMUnit.V_per_m)
                    {
                        selectedUnit = SRMUnit.V_per_m_IQ;
                    }
                    break;
                case WorldUnit.IQ_D:
                    if (selectedUnit == SRMUnit.Ampere)
                    {
                        selectedUnit = SRMUnit.A_IQ;
                    }
                    break;
                default:
                    break;
            }
            setupCommon.SelectedUnit = selectedUnit;
            if (!ValueConverterDeviceCommunication3006.GetAxis(Fields[AxisIndex], out axis))
            {
                return Failed(AxisIndex);
            }
            setupCommon.Axis = axis;
            // The four names are stored as received strings. Each setter may refuse one, and the
            // failure is reported at that name's own position.
            if (!setupCommon.TrySetStandardName(Fields[StandardNameIndex]))
            {
                return Failed(StandardNameIndex);
            }
            if (!setupCommon.TrySetServiceName(Fields[SeviceTableNameIndex]))
            {
                return Failed(SeviceTableNameIndex);
            }
            if (!setupCommon.TrySetCableName(Fields[CableNameIndex]))
            {
                return Failed(CableNameIndex);
            }
            if (!setupCommon.TrySetAntennaName(Fields[AntennaNameIndex]))
            {
                return Failed(AntennaNameIndex);
            }
            #endregion setupCommon
            return true;
        }

        /// <summary>
        /// Selects the setup layout for fields from 31 on by testing the sub-measurement's
        /// interfaces in a fixed order. The first match wins, and an object matching none of them
        /// fails the parse.
        /// </summary>
        private bool SetSetupModeSpecific()
        {
            if (_sub is ISubMeasurementLevelRecorderAlritra)
            {
                var levelRecorder = _sub as ISubMeasurementLevelRecorderAlritra;
                if (!SetupSpecificLevelRecorder(levelRecorder))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteTDDAlritra)
            {
                // This test must stay ahead of the LTE test. A TDD sub-measurement also converts
                // to ISubMeasurementLteAlritra, as SetTraceSpecific's call to TraceSpecificLteTDD
                // shows, so the LTE branch would otherwise take it and read field 40 as CP length
                // instead of the up/down link configuration.
                var lteTDD = _sub as ISubMeasurementLteTDDAlritra;
                if (!SetupSpecificLteTDD(lteTDD))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteAlritra)
            {
                var lte = _sub as ISubMeasurementLteAlritra;
                if (!SetupSpecificLte(lte))
                {
                    return false;
                }
            }

            else if(_sub is ISubMeasurementN5GAlritra)
            {
                var lte = _sub as ISubMeasurementN5GAlritra;
                if (!SetupSpecificN5G(lte))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSafetyAlritra)
            {
                var safety = _sub as ISubMeasurementSafetyAlritra;
                if (!SetupSpecificSafety(safety))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSafety_ConAlritra)
            {
                var safety_condensed = _sub as ISubMeasurementSafety_ConAlritra;
                if (!SetupSpecificSafety_Con(safety_condensed))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementScopeAlritra)
            {
                var scope = _sub as ISubMeasurementScopeAlritra;
                if (!SetupSpecificScope(scope))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSpectrumAlritra)
            {
                var spectrum = _sub as ISubMeasurementSpectrumAlritra;
                if (!SetupSpecificSpectrum(spectrum))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementUmtsAlritra)
            {
                var umts = _sub as ISubMeasurementUmtsAlritra;
                if (!SetupSpecificUmts(umts))
                {
                    return false;
                }
            }

            else
            {
                // A sub-measurement of any other kind has no known layout, so the reply is
                // rejected.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the level recorder setup from fields 31 to 39. Values that belong together (VBW
        /// mode and bandwidth, noise cap factor and switch, Y reference and range) are parsed first
        /// and then written with one Try setter. A setter rejection is reported at the first field
        /// of the group.
        /// </summary>
        private bool SetupSpecificLevelRecorder(ISubMeasurementLevelRecorderAlritra aLevelRecorder)
        {
            #region levelRecorder
            double fCent;
            if (!double.TryParse(Fields[FcentIndexLevel], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexLevel);
            }
            if (!aLevelRecorder.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexLevel);
            }
            double rbw;
            if (!double.TryParse(Fields[RBWIndexLevel], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexLevel);
            }
            if (!aLevelRecorder.TrySetRbw(rbw))
            {
                return Failed(RBWIndexLevel);
            }
            OnOff vBWMode;
            if (!ValueConverterDeviceCommunication3006.GetOnOffMode(Fields[VBWModeIndexLevel], out vBWMode))
            {
                return Failed(VBWModeIndexLevel);
            }
            double vBW;
            if (!double.TryParse(Fields[VBWIndexLevel], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out vBW))
            {
                return Failed(VBWIndexLevel);
            }
            if (!aLevelRecorder.TrySetVbw(vBWMode, vBW))
            {
                return Failed(VBWModeIndexLevel);
            }
            double rMSavgTime;
            if (!double.TryParse(Fields[RMSavgTimeLevel], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out rMSavgTime))
            {
                return Failed(RMSavgTimeLevel);
            }
            if (!aLevelRecorder.TrySetRmSavgTime(rMSavgTime))
            {
                return Failed(RMSavgTimeLevel);
            }
            // The noise cap factor is parsed as a plain integer, so a decimal form such as "2.0"
            // fails here. The averaging counts in other modes are parsed with NumberStyles.Float
            // and accept that form.
            int kNoiseCapFact;
            if (!int.TryParse(Fields[kNoiseCapFactIndexLevel], out kNoiseCapFact))
            {
                return Failed(kNoiseCapFactIndexLevel);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexLevel], out noiseCap))
            {
                return Failed(NoiseCapIndexLevel);
            }
            if (!aLevelRecorder.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(kNoiseCapFactIndexLevel);
            }
            float est;
            if (!float.TryParse(Fields[YrefIndexLevel], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out est))
            {
                return Failed(YrefIndexLevel);
            }
            float rge;
            if (!float.TryParse(Fields[YrangeIndexLevel], out rge))
            {
                return Failed(YrangeIndexLevel);
            }
            if (!aLevelRecorder.TrySetYData(est, rge))
            {
                return Failed(YrefIndexLevel);
            }
            #endregion levelRecorder
            return true;
        }

        /// <summary>
        /// Reads the LTE setup from fields 31 to 41: centre frequency, RBW, averaging, noise cap,
        /// power correction, CP length and cell sync. The grouped values are written through Try
        /// setters, and the last two through plain setters.
        /// </summary>
        private bool SetupSpecificLte(ISubMeasurementLteAlritra aLte)
        {
            #region lte
            double fCent;
            if (!double.TryParse(Fields[FcentIndexLte], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexLte);
            }
            if (!aLte.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexLte);
            }
            double rbw;
            if (!double.TryParse(Fields[RBWIndexLte], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexLte);
            }
            if (!aLte.TrySetRbw(rbw))
            {
                return Failed(RBWIndexLte);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexLte], out avgMethod))
            {
                return Failed(AvgMethodIndexLte);
            }
            int timeAvg;
            // Time average and count are integers parsed with NumberStyles.Float. So "10", "10.0"
            // and "1E1" all give 10, while "10.5" fails because an integer cannot keep the
            // fraction.
            if (!int.TryParse(Fields[TimeAvgIndexLte], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexLte);
            }
            int nAvg;
            if (!int.TryParse(Fields[NavgIndexLte], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexLte);
            }
            if (!aLte.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexLte);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[kNoiseCapFactIndexLte], out kNoiseCapFact))
            {
                return Failed(kNoiseCapFactIndexLte);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexLte], out noiseCap))
            {
                return Failed(NoiseCapIndexLte);
            }
            if (!aLte.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(kNoiseCapFactIndexLte);
            }
            float powerCorrection;
            bool powerCorrCallib;
            // The correction mode at 39 is read before the factor at 38. Both go to
            // TrySetCorrectionFactor together, and a rejection is reported at the mode position.
            if (!ValueConverterDeviceCommunication3006.GetCorrectionMode(Fields[PwrCorrModeIndexLte], out powerCorrCallib))
            {
                return Failed(PwrCorrModeIndexLte);
            }
            if (!float.TryParse(Fields[PwrCorrFactIndexLte], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out powerCorrection))
            {
                return Failed(PwrCorrFactIndexLte);
            }
            if (!aLte.TrySetCorrectionFactor(powerCorrection, powerCorrCallib))
            {
                return Failed(PwrCorrModeIndexLte);
            }
            CellSync cellSync;
            CpLength cpLength;
            if (!ValueConverterDeviceCommunication3006.GetCpLength(Fields[CpLengthIndexLte], out cpLength))
            {
                return Failed(CpLengthIndexLte);
            }
            // CP length and cell sync have plain setters, so each is stored as soon as it parses.
            aLte.CpLength = cpLength;
            if (!ValueConverterDeviceCommunication3006.GetCellSync(Fields[CellSyncIndexLte], out cellSync))
            {
                return Failed(CellSyncIndexLte);
            }
            aLte.CellSync = cellSync;
            #endregion lte
            return true;
        }

        /// <summary>
        /// Same sequence as the LTE setup, with one extra field: the up/down link configuration at
        /// 40. That field pushes CP length and cell sync to 41 and 42.
        /// </summary>
        private bool SetupSpecificLteTDD(ISubMeasurementLteTDDAlritra aLteTDD)
        {
            #region lteTDD
            double fCent;
            if (!double.TryParse(Fields[FcentIndexLteTDD], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexLteTDD);
            }
            if (!aLteTDD.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexLteTDD);
            }
            double rbw;
            if (!double.TryParse(Fields[RBWIndexLteTDD], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexLteTDD);
            }
            if (!aLteTDD.TrySetRbw(rbw))
            {
                return Failed(RBWIndexLteTDD);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexLteTDD], out avgMethod))
            {
                return Failed(AvgMethodIndexLteTDD);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexLteTDD], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexLteTDD);
            }
            int nAvg;
            if (!int.TryParse(Fields[NavgIndexLteTDD], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexLteTDD);
            }
            if (!aLteTDD.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexLteTDD);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[kNoiseCapFactIndexLteTDD], out kNoiseCapFact))
            {
                return Failed(kNoiseCapFactIndexLteTDD);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexLteTDD], out noiseCap))
            {
                return Failed(NoiseCapIndexLteTDD);
            }
            if (!aLteTDD.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(kNoiseCapFactIndexLteTDD);
            }
            float powerCorrection;
            bool powerCorrCallib;
            if (!ValueConverterDeviceCommunication3006.GetCorrectionMode(Fields[PwrCorrModeIndexLteTDD], out powerCorrCallib))
            {
                return Failed(PwrCorrModeIndexLteTDD);
            }
            if (!float.TryParse(Fields[PwrCorrFactIndexLteTDD], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out powerCorrection))
            {
                return Failed(PwrCorrFactIndexLteTDD);
            }
            if (!aLteTDD.TrySetCorrectionFactor(powerCorrection, powerCorrCallib))
            {
                return Failed(PwrCorrModeIndexLteTDD);
            }
            // Taken as raw text with no parse and no check, so this field cannot fail the reply.
            string upDownLinkConfig = Fields[UpDownLinkConfigIndexLteTDD];
            aLteTDD.UpDownLinkConfig = upDownLinkConfig;
            CellSync cellSync;
            CpLength cpLength;
            if (!ValueConverterDeviceCommunication3006.GetCpLength(Fields[CpLengthIndexLteTDD], out cpLength))
            {
                return Failed(CpLengthIndexLteTDD);
            }
            aLteTDD.CpLength = cpLength;
            if (!ValueConverterDeviceCommunication3006.GetCellSync(Fields[CellSyncIndexLteTDD], out cellSync))
            {
                return Failed(CellSyncIndexLteTDD);
            }
            aLteTDD.CellSync = cellSync;
            #endregion lteTDD
            return true;
        }

        /// <summary>
        /// Reads the 5G setup from fields 31 to 38. Compared with LTE, it has SCS and sensitivity
        /// at 32 and 33 instead of RBW, and no power correction, CP length or cell sync.
        /// </summary>
        private bool SetupSpecificN5G(ISubMeasurementN5GAlritra aN5G)
        {
            #region n5g
            double fCent;
            if (!double.TryParse(Fields[FcentIndexN5G], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexN5G);
            }
            if (!aN5G.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexN5G);
            }
            double scs;
            if (!double.TryParse(Fields[SCSIndexN5G], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out scs))
            {
                return Failed(SCSIndexN5G);
            }
            if (!aN5G.TrySetScs(scs))
            {
                return Failed(SCSIndexN5G);
            }
            Sensitivity sensitivity;
            if (!ValueConverterDeviceCommunication3006.GetSensitivity(Fields[SensitivityIndexN5G], out sensitivity))
            {
                return Failed(SensitivityIndexN5G);
            }
            // Sensitivity is first converted from its text form and then offered to the Try
            // setter; a failure in either step is reported at field 33.
            if (!aN5G.TrySetSensitivity(sensitivity))
            {
                return Failed(SensitivityIndexN5G);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexN5G], out avgMethod))
            {
                return Failed(AvgMethodIndexN5G);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexN5G], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexN5G);
            }
            int nAvg;
            if (!int.TryParse(Fields[NavgIndexN5G], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexN5G);
            }
            if (!aN5G.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexN5G);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[kNoiseCapFactIndexN5G], out kNoiseCapFact))
            {
                return Failed(kNoiseCapFactIndexN5G);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexN5G], out noiseCap))
            {
                return Failed(NoiseCapIndexN5G);
            }
            if (!aN5G.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(kNoiseCapFactIndexN5G);
            }
            #endregion n5g
            return true;
        }

        /// <summary>
        /// Reads the safety setup from fields 31 to 42. The ignoring-gaps flag, RBW mode, display
        /// condition and display type are written directly after parsing. RBW, averaging, noise cap
        /// and Y data go through Try setters that can still reject the parsed values.
        /// </summary>
        private bool SetupSpecificSafety(ISubMeasurementSafetyAlritra aSafety)
        {
            #region safety
            bool ignoringGaps;
            if (!ValueConverterDeviceCommunication3006.GetIgnoringGaps(Fields[IgnoringGapsIndexSafety], out ignoringGaps))
            {
                return Failed(IgnoringGapsIndexSafety);
            }
            aSafety.IgnoringGaps = ignoringGaps;
            RbwMode rbwMode;
            if (!ValueConverterDeviceCommunication3006.GetRBWMode(Fields[RBWModeIndexSafety], out rbwMode))
            {
                return Failed(RBWModeIndexSafety);
            }
            aSafety.RbwMode = rbwMode;
            double rbw;
            if (
                !double.TryParse(Fields[RBWIndexSafety], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexSafety);
            }
            if (!aSafety.TrySetRbw(rbw))
            {
                return Failed(RBWModeIndexSafety);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexSafety], out avgMethod))
            {
                return Failed(AvgMethodIndexSafety);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexSafety], NumberStyles.Float,
                CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexSafety);
            }
            int nAvg;
            if (
                !int.TryParse(Fields[NavgIndexSafety], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexSafety);
            }
            if (!aSafety.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexSafety);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[KNoiseCapFactIndexSafety], out kNoiseCapFact))
            {
                return Failed(KNoiseCapFactIndexSafety);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexSafety], out noiseCap))
            {
                return Failed(NoiseCapIndexSafety);
            }
            if (!aSafety.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(KNoiseCapFactIndexSafety);
            }
            float est;
            if (
                !float.TryParse(Fields[YrefIndexSafety], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out est))
            {
                return Failed(YrefIndexSafety);
            }
            float rge;
            if (!float.TryParse(Fields[YrangeIndexSafety], out rge))
            {
                return Failed(YrangeIndexSafety);
            }
            if (!aSafety.TrySetYData(est, rge))
            {
                return Failed(YrefIndexSafety);
            }
            // The display condition is converted to a MeasurementResolution value and the display
            // to a DisplayType; both use plain setters.
            MeasurementResolution displayCondition;
            if (!ValueConverterDeviceCommunication3006.GetDisplayCondition(Fields[DispCondIndexSafety], out displayCondition))
            {
                return Failed(DispCondIndexSafety);
            }
            aSafety.DisplayCondition = displayCondition;
            DisplayType displayType;
            if (!ValueConverterDeviceCommunication3006.GetDisplay(Fields[DisplayIndexSafety], out displayType))
            {
                return Failed(DisplayIndexSafety);
            }
            aSafety.Display = displayType;
            #endregion safety
            return true;
        }

        /// <summary>
        /// Reads the condensed safety setup from the same positions, 31 to 42, and in the same
        /// order as SetupSpecificSafety, writing to the condensed interface instead.
        /// </summary>
        private bool SetupSpecificSafety_Con(ISubMeasurementSafety_ConAlritra aSafetyCon)
        {
            #region safetyCon
            bool ignoringGaps;
            if (!ValueConverterDeviceCommunication3006.GetIgnoringGaps(Fields[IgnoringGapsIndexSafety_Con],
                out ignoringGaps))
            {
                return Failed(IgnoringGapsIndexSafety_Con);
            }
            aSafetyCon.IgnoringGaps = ignoringGaps;
            RbwMode rbwMode;
            if (!ValueConverterDeviceCommunication3006.GetRBWMode(Fields[RBWModeIndexSafety_Con], out rbwMode))
            {
                return Failed(RBWModeIndexSafety_Con);
            }
            aSafetyCon.RbwMode = rbwMode;
            double rbw;
            if (!double.TryParse(Fields[RBWIndexSafety_Con], NumberStyles.Float,
                CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexSafety_Con);
            }
            if (!aSafetyCon.TrySetRbw(rbw))
            {
                return Failed(RBWIndexSafety_Con);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexSafety_Con], out avgMethod))
            {
                return Failed(AvgMethodIndexSafety_Con);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexSafety_Con], NumberStyles.Float,
                CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexSafety_Con);
            }
            int nAvg;
            if (!int.TryParse(Fields[NavgIndexSafety_Con], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexSafety_Con);
            }
            if (!aSafetyCon.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexSafety);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[KNoiseCapFactIndexSafety_Con], out kNoiseCapFact))
            {
                return Failed(KNoiseCapFactIndexSafety_Con);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexSafety_Con], out noiseCap))
            {
                return Failed(NoiseCapIndexSafety_Con);
            }
            if (!aSafetyCon.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(KNoiseCapFactIndexSafety_Con);
            }
            float est;
            if (!float.TryParse(Fields[YrefIndexSafety_Con], NumberStyles.Float,
                CommunicationFormatProvider.NumberFormatProvider, out est))
            {
                return Failed(YrefIndexSafety_Con);
            }
            float rge;
            if (!float.TryParse(Fields[YrangeIndexSafety_Con], out rge))
            {
                return Failed(YrangeIndexSafety_Con);
            }
            if (!aSafetyCon.TrySetYData(est, rge))
            {
                return Failed(YrefIndexSafety_Con);
            }
            MeasurementResolution displayCondition;
            if (!ValueConverterDeviceCommunication3006.GetDisplayCondition(Fields[DispCondIndexSafety_Con], out displayCondition))
            {
                return Failed(DispCondIndexSafety_Con);
            }
            aSafetyCon.DisplayCondition = displayCondition;
            DisplayType displayType;
            if (!ValueConverterDeviceCommunication3006.GetDisplay(Fields[DisplayIndexSafety_Con], out displayType))
            {
                return Failed(DisplayIndexSafety_Con);
            }
            aSafetyCon.Display = displayType;
            #endregion safetyCon
            return true;
        }

        /// <summary>
        /// Reads the scope setup from fields 31 to 44. The trigger values from 37 to 44 are all
        /// parsed before any is written, and TrySetTriggerData receives them as one set. Its
        /// rejection is reported at the trigger mode position.
        /// </summary>
        private bool SetupSpecificScope(ISubMeasurementScopeAlritra aScope)
        {
            #region scope
            double fCent;
            if (!double.TryParse(Fields[FcentIndexScope], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexScope);
            }
            if (!aScope.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexScope);
            }
            double rbw;
            if (!double.TryParse(Fields[RBWIndexScope], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexScope);
            }
            if (!aScope.TrySetRbw(rbw))
            {
                return Failed(RBWIndexScope);
            }
            OnOff vbwMode;
            if (!ValueConverterDeviceCommunication3006.GetOnOffMode(Fields[VBWModeIndexScope], out vbwMode))
            {
                return Failed(VBWModeIndexScope);
            }
            double vbwData;
            if (
                !double.TryParse(Fields[VBWIndexScope], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out vbwData))
            {
                return Failed(VBWIndexScope);
            }
            if (!aScope.TrySetVbw(vbwMode, vbwData))
            {
                return Failed(VBWModeIndexScope);
            }
            float yRefData;
            if (!float.TryParse(Fields[YrefIndexScope], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out yRefData))
            {
                return Failed(YrefIndexScope);
            }
            float yRng;
            if (!float.TryParse(Fields[YrangeIndexScope], out yRng))
            {
                return Failed(YrangeIndexScope);
            }
            if (!aScope.TrySetYData(yRefData, yRng))
            {
                return Failed(YrefIndexScope);
            }
            TriggerMode triggerMode;
            if (!ValueConverterDeviceCommunication3006.GetTriggerMode(Fields[TriggerModeIndexScope], out triggerMode))
            {
                return Failed(TriggerModeIndexScope);
            }
            float trigLvl;
            if (
                !float.TryParse(Fields[TriggerLevelIndexScope], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out trigLvl))
            {
                return Failed(TriggerLevelIndexScope);
            }
            float trigDel;
            if (
                !float.TryParse(Fields[TriggerDelayIndexScope], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out trigDel))
            {
                return Failed(TriggerDelayIndexScope);
            }
            TriggerEdge edge;
            if (!ValueConverterDeviceCommunication3006.GetTriggerEdge(Fields[TriggerEdgeIndexScope], out edge))
            {
                return Failed(TriggerEdgeIndexScope);
            }
            // The start date at 41 and the start time at 42 are combined into one DateTime; a
            // failure of either is reported at the date position.
            DateTime trigSttDtm;
            if (
                !ValueConverterDeviceCommunication3006.GetDateTime(Fields[TriggerStartDateIndexScope],
                    Fields[TriggerStartTimeIndexScope], out trigSttDtm))
            {
                return Failed(TriggerStartDateIndexScope);
            }
            double timeSpan;
            if (
                !double.TryParse(Fields[TimeSpanIndexScope], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out timeSpan))
            {
                return Failed(TimeSpanIndexScope);
            }
            double timeRes;
            if (
                !double.TryParse(Fields[TimeResolutionIndexScope], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out timeRes))
            {
                return Failed(TimeResolutionIndexScope);
            }
            if (!aScope.TrySetTriggerData(triggerMode, trigLvl, trigDel, edge, trigSttDtm, timeSpan, timeRes))
            {
                return Failed(TriggerModeIndexScope);
            }
            #endregion scope
            return true;
        }

        /// <summary>
        /// Reads the spectrum setup from fields 31 to 40. Unlike the other modes, it has a minimum
        /// and maximum frequency instead of a centre frequency, and it has no noise cap.
        /// </summary>
        private bool SetupSpecificSpectrum(ISubMeasurementSpectrumAlritra aSpectrum)
        {
            #region spectrum
            double minFre;
            if (!double.TryParse(Fields[FminIndexSpectrum], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out minFre))
            {
                return Failed(FminIndexSpectrum);
            }
            double maxFre;
            if (!double.TryParse(Fields[FmaxIndexSpectrum], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out maxFre))
            {
                return Failed(FmaxIndexSpectrum);
            }
            // Both limits are set together, so the setter can check them against each other. A
            // rejection is reported at the minimum frequency position.
            if (!aSpectrum.TrySetFrequencyRange(minFre, maxFre))
            {
                return Failed(FminIndexSpectrum);
            }
            double rbw;
            if (
                !double.TryParse(Fields[RBWIndexSpectrum], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out rbw))
            {
                return Failed(RBWIndexSpectrum);
            }
            if (!aSpectrum.TrySetRbw(rbw))
            {
                return Failed(RBWIndexSpectrum);
            }
            OnOff vbwMode;
            if (!ValueConverterDeviceCommunication3006.GetOnOffMode(Fields[VBWModeIndexSpectrum], out vbwMode))
            {
                return Failed(VBWModeIndexSpectrum);
            }
            double vbw;
            if (
                !double.TryParse(Fields[VBWIndexSpectrum], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out vbw))
            {
                return Failed(VBWIndexSpectrum);
            }
            if (!aSpectrum.TrySetVbw(vbwMode, vbw))
            {
                return Failed(VBWModeIndexSpectrum);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexSpectrum], out avgMethod))
            {
                return Failed(AvgMethodIndexSpectrum);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexSpectrum], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexSpectrum);
            }
            int nAvg;
            if (
                !int.TryParse(Fields[NavgIndexSpectrum], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexSpectrum);
            }
            if (!aSpectrum.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexSpectrum);
            }
            float est;
            if (
                !float.TryParse(Fields[YrefIndexSpectrum], NumberStyles.Float,
                    CommunicationFormatProvider.NumberFormatProvider, out est))
            {
                return Failed(YrefIndexSpectrum);
            }
            float rge;
            if (!float.TryParse(Fields[YrangeIndexSpectrum], out rge))
            {
                return Failed(YrangeIndexSpectrum);
            }
            if (!aSpectrum.TrySetYData(est, rge))
            {
                return Failed(YrefIndexSpectrum);
            }
            #endregion spectrum
            return true;
        }

        /// <summary>
        /// Reads the UMTS setup from fields 31 to 41. It has no RBW or VBW; the display type at 39
        /// and the power correction at 40 and 41 follow the Y data.
        /// </summary>
        private bool SetupSpecificUmts(ISubMeasurementUmtsAlritra aUmts)
        {
            #region umts
            double fCent;
            if (!double.TryParse(Fields[FcentIndexUmts], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out fCent))
            {
                return Failed(FcentIndexUmts);
            }
            if (!aUmts.TrySetFrequencyCenter(fCent))
            {
                return Failed(FcentIndexUmts);
            }
            AvgMethod avgMethod;
            if (!ValueConverterDeviceCommunication3006.GetAvgMethod(Fields[AvgMethodIndexUmts], out avgMethod))
            {
                return Failed(AvgMethodIndexUmts);
            }
            int timeAvg;
            if (!int.TryParse(Fields[TimeAvgIndexUmts], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out timeAvg))
            {
                return Failed(TimeAvgIndexUmts);
            }
            int nAvg;
            if (!int.TryParse(Fields[NavgIndexUmts], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out nAvg))
            {
                return Failed(NavgIndexUmts);
            }
            if (!aUmts.TrySetAveraging(avgMethod, timeAvg, nAvg))
            {
                return Failed(AvgMethodIndexUmts);
            }
            int kNoiseCapFact;
            if (!int.TryParse(Fields[kNoiseCapFactIndexUmts], out kNoiseCapFact))
            {
                return Failed(kNoiseCapFactIndexUmts);
            }
            bool noiseCap;
            if (!ValueConverterDeviceCommunication3006.GetNoiseCap(Fields[NoiseCapIndexUmts], out noiseCap))
            {
                return Failed(NoiseCapIndexUmts);
            }
            if (!aUmts.TrySetNoiseCap(kNoiseCapFact, noiseCap))
            {
                return Failed(kNoiseCapFactIndexUmts);
            }
            float yRef;
            if (!float.TryParse(Fields[YrefIndexUmts], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out yRef))
            {
                return Failed(YrefIndexUmts);
            }
            float yRng;
            if (!float.TryParse(Fields[YrangeIndexUmts], out yRng))
            {
                return Failed(YrangeIndexUmts);
            }
            if (!aUmts.TrySetYData(yRef, yRng))
            {
                return Failed(YrefIndexUmts);
            }
            DisplayType display;
            if (!ValueConverterDeviceCommunication3006.GetDisplay(Fields[DisplayIndexUmts], out display))
            {
                return Failed(DisplayIndexUmts);
            }
            aUmts.Display = display;
            float corrFact;
            bool callibVal;
            // The mode at 41 is read before the factor at 40, and both are written by one setter.
            if (!ValueConverterDeviceCommunication3006.GetCorrectionMode(Fields[PwrCorrModeIndexUmts], out callibVal))
            {
                return Failed(PwrCorrModeIndexUmts);
            }
            if (!float.TryParse(Fields[PwrCorrFactIndexUmts], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out corrFact))
            {
                return Failed(PwrCorrFactIndexUmts);
            }
            if (!aUmts.TrySetCorrectionFactor(corrFact, callibVal))
            {
                return Failed(PwrCorrModeIndexUmts);
            }
            #endregion umts
            return true;
        }

        /// <summary>
        /// Reads the common trace header that follows the setup block. It stores the used-trace
        /// count, and for some modes a position offset, for SetTraceSpecific. On failure, every
        /// branch except the condensed safety one calls ClearAlritra on the mode's trace collection
        /// before returning false.
        /// </summary>
        private bool SetTraceCommon()
        {
            if (_sub is ISubMeasurementSafetyAlritra)
            {
                var safety = _sub as ISubMeasurementSafetyAlritra;
                if (!TraceCommonSafety(safety.TraceCollection))
                {
                    safety.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementUmtsAlritra)
            {
                var umts = _sub as ISubMeasurementUmtsAlritra;
                if (!TraceCommonUmts(umts.TraceCollection))
                {
                    umts.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLevelRecorderAlritra)
            {
                var levelRecorder = _sub as ISubMeasurementLevelRecorderAlritra;
                if (!TraceCommonLevelRecorder(levelRecorder.TraceCollection))
                {
                    levelRecorder.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteTDDAlritra)
            {
                // The TDD test again precedes the LTE test, for the same reason as in
                // SetSetupModeSpecific.
                var lteTDD = _sub as ISubMeasurementLteTDDAlritra;
                if (!TraceCommonLteTDD(lteTDD))
                {
                    lteTDD.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteAlritra)
            {
                var lte = _sub as ISubMeasurementLteAlritra;
                if (!TraceCommonLte(lte))
                {
                    lte.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if(_sub is ISubMeasurementN5GAlritra)
            {
                var n5g = _sub as ISubMeasurementN5GAlritra;
                if (!TraceCommonN5G(n5g))
                {
                    n5g.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSafety_ConAlritra)
            {
                var safety_condensed = _sub as ISubMeasurementSafety_ConAlritra;
                if (!TraceCommonSafety_Con(safety_condensed))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementScopeAlritra)
            {
                var scope = _sub as ISubMeasurementScopeAlritra;
                if (!TraceCommonScope(scope.TraceCollection))
                {
                    scope.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSpectrumAlritra)
            {
                var spectrum = _sub as ISubMeasurementSpectrumAlritra;
                if (!TraceCommonSpectrum(spectrum.TraceCollection))
                {
                    spectrum.TraceCollection.ClearAlritra();
                    return false;
                }
            }

            else
            {
                // No known layout, so the reply is rejected.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reads fields 40 to 43: sweep counter, averaging progress, number of spatial averages and
        /// used-trace count. The count is kept in _noOfUsedTraces and passed to SetMaxCapacity
        /// before any trace is added.
        /// </summary>
        private bool TraceCommonLevelRecorder(ITraceCollectionLevelRecorderAlritra collectionLevelRecorder)
        {
            uint sweepCount;
            if (!uint.TryParse(Fields[SweepCounterIndexLevel], out sweepCount))
            {
                return Failed(SweepCounterIndexLevel);
            }
            collectionLevelRecorder.SweepCounter = sweepCount;
            long avgProgress;
            if (!long.TryParse(Fields[AVGProgressIndexLevel], out avgProgress))
            {
                return Failed(AVGProgressIndexLevel);
            }
            collectionLevelRecorder.AverageProgress = avgProgress;
            long noOfSpatAvgs;
            if (
                !long.TryParse(Fields[NoSAVGIndexLevel], out noOfSpatAvgs)
            )
            {
                return Failed(NoSAVGIndexLevel);
            }
            if (!collectionLevelRecorder.TrySetNumberSpatialAverages(noOfSpatAvgs))
            {
                return Failed(NoSAVGIndexLevel);
            }
            // Parsed straight into the instance field, because TraceSpecificLevelRecorder later
            // loops over exactly this many traces.
            if (!int.TryParse(Fields[NoOfUsedTracesIndexLevel], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexLevel);
            }
            collectionLevelRecorder.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads the LTE common trace header: counters at 42 to 44, the number of cell entries at
        /// 45, three fields per entry (cell ID, number of antennas, selected flag) from 46, and
        /// then the used-trace count. Because the entry list varies in length, the method records
        /// in _offsetLte how far the positions after it moved, for TraceSpecificLte to use.
        /// </summary>
        private bool TraceCommonLte(ISubMeasurementLteAlritra aSubMeasurementLte)
        {
            uint sweepCount;
            long sweTime;
            int cellIdIndex = CellIdIndexLte;
            int noOfAntennasIndex = NoOfAntennasIndexLte;
            int isSelectedIndex = IsSelectedIndexLte;
            int noOfUsedTracesIndex = NoOfUsedTracesIndexLte;
            if (!uint.TryParse(Fields[SweepCounterIndexLte], out sweepCount))
            {
                return Failed(SweepCounterIndexLte);
            }
            aSubMeasurementLte.TraceCollection.SweepCounter = sweepCount;
            if (!long.TryParse(Fields[SweepTimeIndexLte], out sweTime))
            {
                return Failed(SweepTimeIndexLte);
            }
            aSubMeasurementLte.TraceCollection.SweepTime = sweTime;
            long avgProg;
            if (!long.TryParse(Fields[AVGProgressIndexLte], out avgProg))
            {
                return Failed(AVGProgressIndexLte);
            }
            aSubMeasurementLte.TraceCollection.AverageProgress = avgProg;

            #region trace common
            // Each cell entry takes three fields, so every additional entry moves all later
            // positions by three.
            const int singleValueLenght = 3;

            int noOfValues;
            if (!int.TryParse(Fields[NoOfValuesCommonIndexLte], out noOfValues))
            {
                return Failed(NoOfValuesCommonIndexLte);
            }

            // With no entries, the used-trace count sits where the first entry would start: 49 - 3
            // = 46.
            if (noOfValues == 0)
            {
                _offsetLte = 0 - singleValueLenght;
                noOfUsedTracesIndex = NoOfUsedTracesIndexLte + _offsetLte;
            }
            else
            {
                _offsetLte = 0;
                // After the loop, the offset holds the shift of the last entry, (n-1)*3. Example
                // with two entries: the second entry uses 49 to 51 with offset 3, and the
                // used-trace count is read from 49 + 3 = 52.
                for (int i = 0; i < noOfValues; i++)
                {
                    _offsetLte = i * singleValueLenght;
                    cellIdIndex = CellIdIndexLte + _offsetLte;
                    noOfAntennasIndex = NoOfAntennasIndexLte + _offsetLte;
                    isSelectedIndex = IsSelectedIndexLte + _offsetLte;
                    noOfUsedTracesIndex = NoOfUsedTracesIndexLte + _offsetLte;
                    short cellId;
                    if (!short.TryParse(Fields[cellIdIndex], out cellId))
                    {
                        return Failed(cellIdIndex);
                    }
                    short noOfAntennas;
                    if (!short.TryParse(Fields[noOfAntennasIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out noOfAntennas))
                    {
                        return Failed(noOfAntennasIndex);
                    }
                    bool isSelected;
                    if (!ValueConverterDeviceCommunication3006.GetSelected(Fields[isSelectedIndex], out isSelected))
                    {
                        return Failed(isSelectedIndex);
                    }
                    ITraceCommonLteValueAlritra traceCommonLteValue = new TraceCommonLteValueAlritra(cellId, noOfAntennas, isSelected);
                    // Entries are appended to CommonValues; nothing in this method empties the
                    // list first.
                    aSubMeasurementLte.CommonValues.Add(traceCommonLteValue);
                }
            }
            // The position comes from the branch above. For exactly one entry it is the constant
            // 49.
            if (!int.TryParse(Fields[noOfUsedTracesIndex], out _noOfUsedTraces))
            {
                return Failed(noOfUsedTracesIndex);
            }
            aSubMeasurementLte.TraceCollection.SetMaxCapacity(_noOfUsedTraces);
            #endregion trace common

            return true;
        }

        /// <summary>
        /// Same as TraceCommonLte, but one field later throughout: counters at 43 to 45, entry
        /// count at 46 and entries from 47. The used-trace count is at 50 + (n-1)*3, or at 47 with
        /// no entries. The shift goes to _offsetLteTDD.
        /// </summary>
        private bool TraceCommonLteTDD(ISubMeasurementLteTDDAlritra aSubMeasurementLteTDD)
        {
            uint sweepCount;
            long sweTime;
            int cellIdIndex = CellIdIndexLteTDD;
            int noOfAntennasIndex = NoOfAntennasIndexLteTDD;
            int isSelectedIndex = IsSelectedIndexLteTDD;
            int noOfUsedTracesIndex = NoOfUsedTracesIndexLteTDD;
            if (!uint.TryParse(Fields[SweepCounterIndexLteTDD], out sweepCount))
            {
                return Failed(SweepCounterIndexLteTDD);
            }
            aSubMeasurementLteTDD.TraceCollection.SweepCounter = sweepCount;
            if (!long.TryParse(Fields[SweepTimeIndexLteTDD], out sweTime))
            {
                return Failed(SweepTimeIndexLteTDD);
            }
            aSubMeasurementLteTDD.TraceCollection.SweepTime = sweTime;
            long avgProg;
            if (!long.TryParse(Fields[AVGProgressIndexLteTDD], out avgProg))
            {
                return Failed(AVGProgressIndexLteTDD);
            }
            aSubMeasurementLteTDD.TraceCollection.AverageProgress = avgProg;
            #region trace common
            const int singleValueLenght = 3;

            int noOfValues;
            if (!int.TryParse(Fields[NoOfValuesCommonIndexLteTDD], out noOfValues))
            {
                return Failed(NoOfValuesCommonIndexLteTDD);
            }

            if (noOfValues == 0)
            {
                _offsetLteTDD = 0 - singleValueLenght;
                noOfUsedTracesIndex = NoOfUsedTracesIndexLteTDD + _offsetLteTDD;
            }
            else
            {
                _offsetLteTDD = 0;
                for (int i = 0; i < noOfValues; i++)
                {
                    _offsetLteTDD = i * singleValueLenght;
                    cellIdIndex = CellIdIndexLteTDD + _offsetLteTDD;
                    noOfAntennasIndex = NoOfAntennasIndexLteTDD + _offsetLteTDD;
                    isSelectedIndex = IsSelectedIndexLteTDD + _offsetLteTDD;
                    noOfUsedTracesIndex = NoOfUsedTracesIndexLteTDD + _offsetLteTDD;
                    short cellId;
                    if (!short.TryParse(Fields[cellIdIndex], out cellId))
                    {
                        return Failed(cellIdIndex);
                    }
                    short noOfAntennas;
                    if (!short.TryParse(Fields[noOfAntennasIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out noOfAntennas))
                    {
                        return Failed(noOfAntennasIndex);
                    }
                    bool isSelected;
                    if (!ValueConverterDeviceCommunication3006.GetSelected(Fields[isSelectedIndex], out isSelected))
                    {
                        return Failed(isSelectedIndex);
                    }
                    ITraceCommonLteValueAlritra traceCommonLteValue = new TraceCommonLteValueAlritra(cellId, noOfAntennas, isSelected);
                    aSubMeasurementLteTDD.CommonValues.Add(traceCommonLteValue);
                }
            }
            if (!int.TryParse(Fields[noOfUsedTracesIndex], out _noOfUsedTraces))
            {
                return Failed(noOfUsedTracesIndex);
            }
            aSubMeasurementLteTDD.TraceCollection.SetMaxCapacity(_noOfUsedTraces);
            #endregion trace common

            return true;
        }

        /// <summary>
        /// 5G version of the common trace header: counters at 39 to 41, entry count at 42, and
        /// three fields per entry (cell ID, the count named NoOfSSSs, selected flag) from 43. The
        /// used-trace count follows at 46 + (n-1)*3, or at 43 when there are no entries. The shift
        /// goes to _offsetN5G.
        /// </summary>
        private bool TraceCommonN5G(ISubMeasurementN5GAlritra aSubMeasurementN5G)
        {
            uint sweepCount;
            long sweTime;
            int cellIdIndex = CellIdIndexN5G;
            int noOfSsSsIndex = NoOfSSSsIndexN5G;
            int isSelectedIndex = IsSelectedIndexN5G;
            int noOfUsedTracesIndex = NoOfUsedTracesIndexN5G;
            if (!uint.TryParse(Fields[SweepCounterIndexN5G], out sweepCount))
            {
                return Failed(SweepCounterIndexN5G);
            }
            aSubMeasurementN5G.TraceCollection.SweepCounter = sweepCount;
            if (!long.TryParse(Fields[SweepTimeIndexN5G], out sweTime))
            {
                return Failed(SweepTimeIndexN5G);
            }
            aSubMeasurementN5G.TraceCollection.SweepTime = sweTime;
            long avgProg;
            if (!long.TryParse(Fields[AVGProgressIndexN5G], out avgProg))
            {
                return Failed(AVGProgressIndexN5G);
            }
            aSubMeasurementN5G.TraceCollection.AverageProgress = avgProg;

            #region trace common
            const int singleValueLenght = 3;

            int noOfValues;
            if (!int.TryParse(Fields[NoOfValuesCommonIndexN5G], out noOfValues))
            {
                return Failed(NoOfValuesCommonIndexN5G);
            }
            // The count is passed to the sub-measurement before any entry is read, so the setter
            // can refuse it up front.
            if (!aSubMeasurementN5G.TrySetNoOfValues(noOfValues))
            {
                return Failed(NoOfValuesCommonIndexN5G);
            }
            if (noOfValues == 0)
            {
                _offsetN5G = 0 - singleValueLenght;
                noOfUsedTracesIndex = NoOfUsedTracesIndexN5G + _offsetN5G;
            }
            else
            {
                _offsetN5G = 0;
                for (int i = 0; i < noOfValues; i++)
                {
                    _offsetN5G = i * singleValueLenght;
                    cellIdIndex = CellIdIndexN5G + _offsetN5G;
                    noOfSsSsIndex = NoOfSSSsIndexN5G + _offsetN5G;
                    isSelectedIndex = IsSelectedIndexN5G + _offsetN5G;
                    noOfUsedTracesIndex = NoOfUsedTracesIndexN5G + _offsetN5G;
                    short cellId;
                    if (!short.TryParse(Fields[cellIdIndex], out cellId))
                    {
                        return Failed(cellIdIndex);
                    }
                    // Each cell ID is handed to TrySetCellID as well as being stored in the common
                    // value built below; either a parse failure or a rejection is reported at the
                    // cell ID position.
                    if (!aSubMeasurementN5G.TrySetCellID(cellId))
                    {
                        return Failed(cellIdIndex);
                    }
                    short noOfSsSs;
                    if (!short.TryParse(Fields[noOfSsSsIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out noOfSsSs))
                    {
                        return Failed(noOfSsSsIndex);
                    }
                    bool isSelected;
                    if (!ValueConverterDeviceCommunication3006.GetSelected(Fields[isSelectedIndex], out isSelected))
                    {
                        return Failed(isSelectedIndex);
                    }
                    ITraceCommonValueN5GAlritra traceCommonLteValue = new TraceCommonN5GValueAlritra(cellId, noOfSsSs, isSelected);
                    aSubMeasurementN5G.CommonValues.Add(traceCommonLteValue);
                }
            }
            if (!int.TryParse(Fields[noOfUsedTracesIndex], out _noOfUsedTraces))
            {
                return Failed(noOfUsedTracesIndex);
            }
            aSubMeasurementN5G.TraceCollection.SetMaxCapacity(_noOfUsedTraces);
            #endregion trace common

            return true;
        }

        /// <summary>
        /// Reads fields 43 to 47: sweep counter, sweep time, averaging progress, spatial average
        /// count and used-trace count. The safety layout has no variable-length list here, so all
        /// positions are fixed.
        /// </summary>
        private bool TraceCommonSafety(ITraceCollectionSafetyAlritra collectionSafety)
        {
            uint sweepCount;
            if (!uint.TryParse(Fields[SweepCounterIndexSafety], out sweepCount))
            {
                return Failed(SweepCounterIndexSafety);
            }
            collectionSafety.SweepCounter = sweepCount;
            long sweTime;
            if (!long.TryParse(Fields[SweepTimeIndexSafety], out sweTime))
            {
                return Failed(SweepTimeIndexSafety);
            }
            collectionSafety.SweepTime = sweTime;
            long avg;
            if (!long.TryParse(Fields[AVGProgressIndexSafety], out avg))
            {
                return Failed(AVGProgressIndexSafety);
            }
            collectionSafety.AverageProgress = avg;
            long noOfSpatAvgs;
            if (
                !long.TryParse(Fields[NoSAVGIndexSafety], out noOfSpatAvgs)
            )
            {
                return Failed(NoSAVGIndexSafety);
            }
            if (!collectionSafety.TrySetNumberSpatialAverages(noOfSpatAvgs))
            {
                return Failed(NoSAVGIndexSafety);
            }
            if (!int.TryParse(Fields[NoOfUsedTracesIndexSafety], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexSafety);
            }
            collectionSafety.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads fields 45 to 47: maximum number of values, trigger state and used-trace count. The
        /// maximum goes through TrySetMaxNumberOfValues; the trigger state is written directly.
        /// </summary>
        private bool TraceCommonScope(ITraceCollectionScopeAlritra collectionScope)
        {
            int maxNumOfVals;
            if (!int.TryParse(Fields[MaxNoOfValuesIndexScope], out maxNumOfVals))
            {
                return Failed(MaxNoOfValuesIndexScope);
            }
            if (!collectionScope.TrySetMaxNumberOfValues(maxNumOfVals))
            {
                return Failed(MaxNoOfValuesIndexScope);
            }
            TriggerStateAlritra triggerState;
            if (
                !ValueConverterDeviceCommunication3006.GetTriggerState(Fields[TriggerStateIndexScope], out triggerState))
            {
                return Failed(TriggerStateIndexScope);
            }
            collectionScope.Triggerstate = triggerState;
            if (!int.TryParse(Fields[NoOfUsedTracesIndexScope], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexScope);
            }
            collectionScope.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads the condensed safety header: counters at 43 to 46, the number of table entries at
        /// 47, five fields per entry from 48, and then the used-trace count. The entry positions
        /// are taken relative to offsetSafetyCondensed, which TraceSpecificSafety_Con reads
        /// afterwards.
        /// </summary>
        private bool TraceCommonSafety_Con(ISubMeasurementSafety_ConAlritra safetyCon)
        {
            // Reset first because the field outlives a call. With zero entries it becomes -5, which
            // puts the used-trace count at field 48.
            offsetSafetyCondensed = 0;
            uint sweepCount;
            if (!uint.TryParse(Fields[SweepCounterIndexSafety_Con], out sweepCount))
            {
                return Failed(SweepCounterIndexSafety_Con);
            }
            safetyCon.TraceCollection.SweepCounter = sweepCount;
            long sweepTime;
            if (!long.TryParse(Fields[SweepTimeIndexSafety_Con], out sweepTime))
            {
                return Failed(SweepTimeIndexSafety_Con);
            }
            safetyCon.TraceCollection.SweepTime = sweepTime;
            long avg;
            if (!long.TryParse(Fields[AVGProgressIndexSafety_Con], out avg))
            {
                return Failed(AVGProgressIndexSafety_Con);
            }
            safetyCon.TraceCollection.AverageProgress = avg;
            long noOfSpatAvgs;
            if (
                !long.TryParse(Fields[NoSAVGIndexSafety_Con], out noOfSpatAvgs))
            {
                return Failed(NoSAVGIndexSafety_Con);
            }
            if (!safetyCon.TraceCollection.TrySetNumberSpatialAverages(noOfSpatAvgs))
            {
                return Failed(NoSAVGIndexSafety_Con);
            }
            int noOfValues;
            if (!int.TryParse(Fields[NoOfValuesCommonIndexSafety_Con], out noOfValues))
            {
                return Failed(NoOfValuesCommonIndexSafety_Con);
            }
            double tabFMin;
            double tabFMax;
            double tabRBW;
            int tabGroupIndex;
            int tabServiceNameIndex;
            int tabRbwIndex;
            int tabFMinIndex;
            int tabFMaxIndex;
            int tabGroupIndexIndex;
            const int singleValueLenght = 5;
            // Example with two entries: the first uses 48 to 52 with offset 0, the second uses 53
            // to 57 with offset 5, and the used-trace count is read from 53 + 5 = 58.
            for (int i = 0; i < noOfValues; i++)
            {
                offsetSafetyCondensed = i*singleValueLenght;
                tabServiceNameIndex = TabServiceNameIndexSafety_Con + offsetSafetyCondensed;
                tabRbwIndex = TabRBWIndexSafety_Con + offsetSafetyCondensed;
                tabFMinIndex = TabFMinIndexSafety_Con + offsetSafetyCondensed;
                tabFMaxIndex = TabFMaxIndexSafety_Con + offsetSafetyCondensed;
                tabGroupIndexIndex = TabGroupIndexIndexSafety_Con + offsetSafetyCondensed;
                // RBW, minimum and maximum frequency and group index must parse; the service name
                // is taken as raw text.
                if (
                    !double.TryParse(Fields[tabRbwIndex], NumberStyles.Float,
                        CommunicationFormatProvider.NumberFormatProvider, out tabRBW))
                {
                    return Failed(tabRbwIndex);
                }
                if (
                    !double.TryParse(Fields[tabFMinIndex], NumberStyles.Float,
                        CommunicationFormatProvider.NumberFormatProvider, out tabFMin))
                {
                    return Failed(tabFMinIndex);
                }
                if (
                    !double.TryParse(Fields[tabFMaxIndex], NumberStyles.Float,
                        CommunicationFormatProvider.NumberFormatProvider, out tabFMax))
                {
                    return Failed(tabFMaxIndex);
                }
                if (!int.TryParse(Fields[tabGroupIndexIndex], out tabGroupIndex))
                {
                    return Failed(tabGroupIndexIndex);
                }
                // The constructor takes service name, minimum, maximum, RBW and group index in
                // that order, which differs from the field order in the reply.
                ITraceCommonSafety_ConValueAlritra traceCommonSafetyConValue = new TraceCommonSafety_ConValueAlritra(Fields[tabServiceNameIndex],
                    tabFMin, tabFMax, tabRBW, tabGroupIndex);
                safetyCon.CommonValues.Add(traceCommonSafetyConValue);
            }
            if (noOfValues == 0)
            {
                offsetSafetyCondensed = 0 - singleValueLenght;
            }
            if (!int.TryParse(Fields[NoOfUsedTracesIndexSafety_Con + offsetSafetyCondensed], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexSafety_Con);
            }
            safetyCon.TraceCollection.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads fields 41 to 46: sweep counter, sweep time, averaging progress, spatial average
        /// count, delta frequency and used-trace count. The spatial average count and delta
        /// frequency go through Try setters.
        /// </summary>
        private bool TraceCommonSpectrum(ITraceCollectionSpectrumAlritra collectionSpectrum)
        {
            uint sweepCount;
            if (!uint.TryParse(Fields[SweepCounterIndexSpectrum], out sweepCount))
            {
                return Failed(SweepCounterIndexSpectrum);
            }
            collectionSpectrum.SweepCounter = sweepCount;
            long swetime;
            if (!long.TryParse(Fields[SweepTimeIndexSpectrum], out swetime))
            {
                return Failed(SweepTimeIndexSpectrum);
            }
            collectionSpectrum.SweepTime = swetime;
            long avgProgress;
            if (!long.TryParse(Fields[AVGProgressIndexSpectrum], out avgProgress))
            {
                return Failed(AVGProgressIndexSpectrum);
            }
            collectionSpectrum.AverageProgress = avgProgress;
            long noOfSpatAvgs;
            if (
                !long.TryParse(Fields[NoSAVGIndexSpectrum], out noOfSpatAvgs)
            )
            {
                return Failed(NoSAVGIndexSpectrum);
            }
            if (!collectionSpectrum.TrySetNumberSpatialAverages(noOfSpatAvgs))
            {
                return Failed(NoSAVGIndexSpectrum);
            }
            double deltaFreq;
            if (!double.TryParse(Fields[DfIndexSpectrum], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out deltaFreq))
            {
                return Failed(DfIndexSpectrum);
            }
            if (!collectionSpectrum.TrySetDeltaFrequency(deltaFreq))
            {
                return Failed(DfIndexSpectrum);
            }
            if (!int.TryParse(Fields[NoOfUsedTracesIndexSpectrum], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexSpectrum);
            }
            collectionSpectrum.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads fields 42 to 45: sweep counter, sweep time, averaging progress and used-trace
        /// count. The UMTS header has no spatial average count.
        /// </summary>
        private bool TraceCommonUmts(ITraceCollectionUmtsAlritra collectionUmts)
        {
            long swetime;
            uint sweepCount;
            if (!uint.TryParse(Fields[SweepCounterIndexUmts], out sweepCount))
            {
                return Failed(SweepCounterIndexUmts);
            }
            collectionUmts.SweepCounter = sweepCount;
            if (!long.TryParse(Fields[SweepTimeIndexUmts], out swetime))
            {
                return Failed(SweepTimeIndexUmts);
            }
            collectionUmts.SweepTime = swetime;
            long avgProgress;
            if (!long.TryParse(Fields[AVGProgressIndexUmts], out avgProgress))
            {
                return Failed(AVGProgressIndexUmts);
            }
            collectionUmts.AverageProgress = avgProgress;
            if (!int.TryParse(Fields[NoOfUsedTracesIndexUmts], out _noOfUsedTraces))
            {
                return Failed(NoOfUsedTracesIndexUmts);
            }
            collectionUmts.SetMaxCapacity(_noOfUsedTraces);
            return true;
        }

        /// <summary>
        /// Reads the traces themselves, starting after the common trace header. It dispatches in
        /// the same order as SetTraceCommon, so the loop bound and offsets it relies on were
        /// written by the matching TraceCommon method in the same validate call.
        /// </summary>
        private bool SetTraceSpecific()
        {
            if (_sub is ISubMeasurementSafetyAlritra)
            {
                var safety = _sub as ISubMeasurementSafetyAlritra;
                if (!TraceSpecificSafety(safety))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementUmtsAlritra)
            {
                var umts = _sub as ISubMeasurementUmtsAlritra;
                if (!TraceSpecificUmts(umts))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLevelRecorderAlritra)
            {
                var levelRecorder = _sub as ISubMeasurementLevelRecorderAlritra;
                if (!TraceSpecificLevelRecorder(levelRecorder))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteTDDAlritra)
            {
                // The TDD sub-measurement is passed to a method declared with the LTE interface;
                // that method differs from the LTE one only in its start positions.
                var lteTDD = _sub as ISubMeasurementLteTDDAlritra;
                if (!TraceSpecificLteTDD(lteTDD))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementLteAlritra)
            {
                var lte = _sub as ISubMeasurementLteAlritra;
                if (!TraceSpecificLte(lte))
                {
                    return false;
                }
            }

            else if(_sub is ISubMeasurementN5GAlritra)
            {
                var lte = _sub as ISubMeasurementN5GAlritra;
                if (!TraceSpecificN5G(lte))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSafety_ConAlritra)
            {
                var safety_conde = _sub as ISubMeasurementSafety_ConAlritra;
                if (!TraceSpecificSafety_Con(safety_conde))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementScopeAlritra)
            {
                var scope = _sub as ISubMeasurementScopeAlritra;
                if (!TraceSpecificScope(scope))
                {
                    return false;
                }
            }

            else if (_sub is ISubMeasurementSpectrumAlritra)
            {
                var spectrum = _sub as ISubMeasurementSpectrumAlritra;
                if (!TraceSpecificSpectrum(spectrum))
                {
                    return false;
                }
            }

            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads _noOfUsedTraces traces of four fields each, starting at 44: trace type, overdriven
        /// flag, noise flag and one level value. Trace i starts at 44 + 4i, so two traces use 44 to
        /// 47 and 48 to 51.
        /// </summary>
        private bool TraceSpecificLevelRecorder(ISubMeasurementLevelRecorderAlritra levelRecorder)
        {
            const int singleValueTraceLenght = 4;
            TraceType traceType;
            bool overdriven;
            NoiseFlagsAlritra noiseFlag;
            float value;

            for (int i = 0; i < _noOfUsedTraces; i++)
            {
                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[TraceIndexLevel + i*singleValueTraceLenght], out traceType))
                {
                    return Failed(TraceIndexLevel + i*singleValueTraceLenght);
                }
                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[OverdrivenIndexLevel + i*singleValueTraceLenght], out overdriven))
                {
                    return Failed(OverdrivenIndexLevel + i*singleValueTraceLenght);
                }
                ITraceLevelRecorderAlritra traceLevelRecorder = new TraceLevelRecorderAlritra(traceType, overdriven);
                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[LRValueNoiseFlagIndexLevel + i*singleValueTraceLenght], out noiseFlag))
                {
                    return Failed(LRValueNoiseFlagIndexLevel + i*singleValueTraceLenght);
                }
                if (!float.TryParse(Fields[LRValueIndexLevel + i*singleValueTraceLenght], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out value))
                {
                    return Failed(LRValueIndexLevel + i*singleValueTraceLenght);
                }
                // Each level recorder trace holds exactly one value. A rejected value is reported
                // at its noise flag position.
                if (!traceLevelRecorder.TryAddValue(new TraceLevelRecorderValueAlritra(value, noiseFlag)))
                {
                    return Failed(LRValueNoiseFlagIndexLevel + i*singleValueTraceLenght);
                }
                // Traces are appended in the order they appear in the reply.
                levelRecorder.TraceCollection.AddTrace(traceLevelRecorder);
            }
            return true;
        }

        /// <summary>
        /// Reads the LTE traces. Each trace has a five-field header (trace type, overdriven, analog
        /// value, its noise flag, number of signals), followed by that many signal blocks of four
        /// fields plus one field per value. Each signal is stored as its own trace that carries the
        /// header's overdriven flag and analog value.
        /// </summary>
        private bool TraceSpecificLte(ISubMeasurementLteAlritra aSubMeasurementLte)
        {
            // Start positions shift by _offsetLte from TraceCommonLte. With no cell entries that
            // is -3, so the first trace starts at 47 instead of 50.
            int traceIndex = TraceIndexLte + _offsetLte;
            int overdrivenIndex = OverdrivenIndexLte + _offsetLte;
            int analogIndex = AnalogIndexLte + _offsetLte;
            int analogNoiseFlagIndex = AnalogNoiseFlagIndexLte + _offsetLte;

            TraceType traceType;
            TraceType originalTraceType;
            bool overdriven;
            float cellValue;
            NoiseFlagsAlritra noiseFlag;
            int noOfSignalsUsedIndex = NoOfSignalsUsedIndexLte + _offsetLte;
            int signalTypeIndex = SignalTypeIndexLte + _offsetLte;
            int signalSelectedIndex = SignalSelectedIndexLte + _offsetLte;
            int totalIndex = TotalIndexLte + _offsetLte;
            int noOfValuesIndex = NoOfValuesIndexLte + _offsetLte;
            int valuesIndex = ValuesIndexLte + _offsetLte;

            int noOfSigUsed;
            SignalType signalType;
            bool isSignalSelected;
            float total;
            // All signal position variables move together: by the signal's length after each
            // signal, and by the next trace's header length after each trace.
            int noOfValues = 0;
            float result;
            const int singleMessurementTraceLenght = 4;
            const int multipleMessurementTraceLenght = 5;
            const int jump = 1;
            ITraceLteAlritra measurementTrace = null;

            for (int traceCount = 0; traceCount < _noOfUsedTraces; traceCount++)
            {
                // The header's trace type is kept separately, because traceType is replaced by a
                // resolved type for each signal below.
                if (ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    originalTraceType = traceType;
                }
                else
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                if (!float.TryParse(Fields[analogIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out cellValue))
                {
                    return Failed(analogIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[analogNoiseFlagIndex], out noiseFlag))
                {
                    return Failed(analogNoiseFlagIndex);
                }

                if (!int.TryParse(Fields[noOfSignalsUsedIndex], out noOfSigUsed))
                {
                    return Failed(noOfSignalsUsedIndex);
                }
                // Overwritten for every trace, so after the loop it holds the signal count of the
                // last trace.
                aSubMeasurementLte.NoOfSignals = noOfSigUsed;

                int offsetPerSig = singleMessurementTraceLenght;
                #region Single Messurement Trace

                for (int signalCount = 0; signalCount < noOfSigUsed; signalCount++)
                {

                    if (!ValueConverterDeviceCommunication3006.GetSignalType(Fields[signalTypeIndex], out signalType))
                    {
                        return Failed(signalTypeIndex);
                    }

                    if (!ValueConverterDeviceCommunication3006.GetSignalSelected(Fields[signalSelectedIndex], out isSignalSelected))
                    {
                        return Failed(signalSelectedIndex);
                    }

                    if (!float.TryParse(Fields[totalIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out total))
                    {
                        return Failed(totalIndex);
                    }

                    if (!int.TryParse(Fields[noOfValuesIndex], out noOfValues))
                    {
                        return Failed(noOfValuesIndex);
                    }

                    // A negative value count is refused, since it would move the following
                    // positions backwards.
                    if (noOfValues < 0)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    // Each signal's trace type is derived from the header's type and the signal
                    // type through TraceTypeAccess.
                    traceType = TraceTypeAccess.GetResolvedTraceType(originalTraceType, signalType);
                    measurementTrace =
                        new TraceLteAlritra(traceType, overdriven, total, new Value_NoiseFlag_Pair(cellValue, noiseFlag),
                            signalType, isSignalSelected);
                    // One TraceLteAlritra is created per signal, not per LTE trace. Every signal
                    // therefore becomes its own entry in TraceCollection.Traces.
                    measurementTrace.SetMaxCapacity(noOfValues*noOfSigUsed);

                    // Values lie in consecutive fields starting at valuesIndex, one field per
                    // value.
                    for (int valueCount = 0; valueCount < noOfValues; valueCount++)
                    {
                        if (!float.TryParse(Fields[valuesIndex + valueCount*jump], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out result))
                        {
                            return Failed(valuesIndex + valueCount*jump);
                        }
                        measurementTrace.TraceValues.Add(new TraceLteValueAlritra(result));
                    }
                    aSubMeasurementLte.TraceCollection.Traces.Add(measurementTrace);

                    // Moves past this signal: four fixed fields plus its values. Example: a signal
                    // at 55 with 3 values covers 55 to 61, so the next signal type is read at 55 +
                    // 4 + 3 = 62.
                    signalTypeIndex = signalTypeIndex + offsetPerSig + noOfValues*jump;
                    signalSelectedIndex = signalSelectedIndex + offsetPerSig + noOfValues*jump;
                    totalIndex = totalIndex + offsetPerSig + noOfValues*jump;
                    noOfValuesIndex = noOfValuesIndex + offsetPerSig + noOfValues*jump;
                    valuesIndex = valuesIndex + offsetPerSig + noOfValues*jump;
                }
                #endregion single trace

                #region New trace
                // The signal positions already moved past every signal of this trace, so their
                // distance from the signal count field gives this trace's length. For example, 2
                // signals of 3 values give 2*(3+4) = 14, and trace 50 is followed by 50+14+5 = 69.
                int count = signalTypeIndex - noOfSignalsUsedIndex - 1;

                // Skips to the next trace header. With no signals, count is 0 and the next trace
                // starts right after the signal count field, for example at 55 after a header
                // starting at 50.
                traceIndex = traceIndex + count + multipleMessurementTraceLenght;
                overdrivenIndex = overdrivenIndex + count + multipleMessurementTraceLenght;
                analogIndex = analogIndex + count + multipleMessurementTraceLenght;
                analogNoiseFlagIndex = analogNoiseFlagIndex + count + multipleMessurementTraceLenght;
                noOfSignalsUsedIndex = noOfSignalsUsedIndex + count + multipleMessurementTraceLenght;
                // The signal positions already stand at the next trace's first field, so adding
                // the five header fields puts them at that trace's first signal.
                signalTypeIndex += multipleMessurementTraceLenght;
                signalSelectedIndex += multipleMessurementTraceLenght;
                totalIndex += multipleMessurementTraceLenght;
                noOfValuesIndex += multipleMessurementTraceLenght;
                valuesIndex += multipleMessurementTraceLenght;
                #endregion new trace
            }
            return true;
        }

        /// <summary>
        /// Same walk as TraceSpecificLte, with TDD start positions one field later (header from
        /// 51), shifted by _offsetLteTDD. With no cell entries, the first trace starts at 48.
        /// </summary>
        private bool TraceSpecificLteTDD(ISubMeasurementLteAlritra aSubMeasurementLteTDD)
        {
            int traceIndex = TraceIndexLteTDD + _offsetLteTDD;
            int overdrivenIndex = OverdrivenIndexLteTDD + _offsetLteTDD;
            int analogIndex = AnalogIndexLteTDD + _offsetLteTDD;
            int analogNoiseFlagIndex = AnalogNoiseFlagIndexLteTDD + _offsetLteTDD;

            TraceType traceType;
            TraceType originalTraceType;
            bool overdriven;
            float cellValue;
            NoiseFlagsAlritra noiseFlag;
            int noOfSignalsUsedIndex = NoOfSignalsUsedIndexLteTDD + _offsetLteTDD;
            int signalTypeIndex = SignalTypeIndexLteTDD + _offsetLteTDD;
            int signalSelectedIndex = SignalSelectedIndexLteTDD + _offsetLteTDD;
            int totalIndex = TotalIndexLteTDD + _offsetLteTDD;
            int noOfValuesIndex = NoOfValuesIndexLteTDD + _offsetLteTDD;
            int valuesIndex = ValuesIndexLteTDD + _offsetLteTDD;

            int noOfSigUsed;
            SignalType signalType;
            bool isSignalSelected;
            float total;
            int noOfValues = 0;
            float result;
            const int singleMessurementTraceLenght = 4;
            const int multipleMessurementTraceLenght = 5;
            const int jump = 1;
            ITraceLteAlritra measurementTrace = null;

            for (int traceCount = 0; traceCount < _noOfUsedTraces; traceCount++)
            {
                if (ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    originalTraceType = traceType;
                }
                else
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                if (
                    !float.TryParse(Fields[analogIndex], NumberStyles.Float,
                        CommunicationFormatProvider.NumberFormatProvider, out cellValue))
                {
                    return Failed(analogIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[analogNoiseFlagIndex], out noiseFlag))
                {
                    return Failed(analogNoiseFlagIndex);
                }

                if (!int.TryParse(Fields[noOfSignalsUsedIndex], out noOfSigUsed))
                {
                    return Failed(noOfSignalsUsedIndex);
                }
                aSubMeasurementLteTDD.NoOfSignals = noOfSigUsed;

                int offsetPerSig = singleMessurementTraceLenght;
                #region Single Messurement Trace

                for (int signalCount = 0; signalCount < noOfSigUsed; signalCount++)
                {

                    if (!ValueConverterDeviceCommunication3006.GetSignalType(Fields[signalTypeIndex], out signalType))
                    {
                        return Failed(signalTypeIndex);
                    }

                    if (
                        !ValueConverterDeviceCommunication3006.GetSignalSelected(Fields[signalSelectedIndex],
                            out isSignalSelected))
                    {
                        return Failed(signalSelectedIndex);
                    }

                    if (!float.TryParse(Fields[totalIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out total))
                    {
                        return Failed(totalIndex);
                    }

                    if (!int.TryParse(Fields[noOfValuesIndex], out noOfValues))
                    {
                        return Failed(noOfValuesIndex);
                    }

                    if (noOfValues < 0)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    traceType = TraceTypeAccess.GetResolvedTraceType(originalTraceType, signalType);
                    measurementTrace =
                        new TraceLteAlritra(traceType, overdriven, total, new Value_NoiseFlag_Pair(cellValue, noiseFlag),
                            signalType, isSignalSelected);
                    measurementTrace.SetMaxCapacity(noOfValues*noOfSigUsed);

                    for (int valueCount = 0; valueCount < noOfValues; valueCount++)
                    {
                        if (!float.TryParse(Fields[valuesIndex + valueCount*jump], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out result))
                        {
                            return Failed(valuesIndex + valueCount*jump);
                        }
                        measurementTrace.TraceValues.Add(new TraceLteValueAlritra(result));
                    }
                    aSubMeasurementLteTDD.TraceCollection.Traces.Add(measurementTrace);

                    signalTypeIndex = signalTypeIndex + offsetPerSig + noOfValues*jump;
                    signalSelectedIndex = signalSelectedIndex + offsetPerSig + noOfValues*jump;
                    totalIndex = totalIndex + offsetPerSig + noOfValues*jump;
                    noOfValuesIndex = noOfValuesIndex + offsetPerSig + noOfValues*jump;
                    valuesIndex = valuesIndex + offsetPerSig + noOfValues*jump;
                }
                #endregion single trace

                #region New trace
                int count = signalTypeIndex - noOfSignalsUsedIndex - 1;

                traceIndex = traceIndex + count + multipleMessurementTraceLenght;
                overdrivenIndex = overdrivenIndex + count + multipleMessurementTraceLenght;
                analogIndex = analogIndex + count + multipleMessurementTraceLenght;
                analogNoiseFlagIndex = analogNoiseFlagIndex + count + multipleMessurementTraceLenght;
                noOfSignalsUsedIndex = noOfSignalsUsedIndex + count + multipleMessurementTraceLenght;
                signalTypeIndex += multipleMessurementTraceLenght;
                signalSelectedIndex += multipleMessurementTraceLenght;
                totalIndex += multipleMessurementTraceLenght;
                noOfValuesIndex += multipleMessurementTraceLenght;
                valuesIndex += multipleMessurementTraceLenght;
                #endregion new trace
            }
            return true;
        }

        /// <summary>
        /// Same walk as TraceSpecificLte for 5G. The header starts at 47, shifted by _offsetN5G (44
        /// when there are no cell entries). Each signal becomes one TraceN5GAlritra holding
        /// TraceValueN5GAlritra values.
        /// </summary>
        private bool TraceSpecificN5G(ISubMeasurementN5GAlritra aSubMeasurementN5G)
        {
            int traceIndex = TraceIndexN5G + _offsetN5G;
            int overdrivenIndex = OverdrivenIndexN5G + _offsetN5G;
            int analogIndex = AnalogIndexN5G + _offsetN5G;
            int analogNoiseFlagIndex = AnalogNoiseFlagIndexN5G + _offsetN5G;

            TraceType traceType;
            TraceType originalTraceType;
            bool overdriven;
            float cellValue;
            NoiseFlagsAlritra noiseFlag;
            int noOfSignalsUsedIndex = NoOfSignalsUsedIndexN5G + _offsetN5G;
            int signalTypeIndex = SignalTypeIndexN5G + _offsetN5G;
            int signalSelectedIndex = SignalSelectedIndexN5G + _offsetN5G;
            int totalIndex = TotalIndexN5G + _offsetN5G;
            int noOfValuesIndex = NoOfValuesIndexN5G + _offsetN5G;
            int valuesIndex = ValuesIndexN5G + _offsetN5G;

            int noOfSigUsed;
            SignalType signalType;
            bool isSignalSelected;
            float total;
            int noOfValues = 0;
            float result;
            const int singleMessurementTraceLenght = 4;
            const int multipleMessurementTraceLenght = 5;
            const int jump = 1;
            ITraceN5GAlritra measurementTrace = null;

            for (int traceCount = 0; traceCount < _noOfUsedTraces; traceCount++)
            {
                if (ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    originalTraceType = traceType;
                }
                else
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                if (!float.TryParse(Fields[analogIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out cellValue))
                {
                    return Failed(analogIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[analogNoiseFlagIndex], out noiseFlag))
                {
                    return Failed(analogNoiseFlagIndex);
                }

                if (!int.TryParse(Fields[noOfSignalsUsedIndex], out noOfSigUsed))
                {
                    return Failed(noOfSignalsUsedIndex);
                }
                // Holds the last trace's signal count after the loop.
                aSubMeasurementN5G.NoOfSignalsUsed = noOfSigUsed;

                int offsetPerSig = singleMessurementTraceLenght;
                #region Single Messurement Trace

                for (int signalCount = 0; signalCount < noOfSigUsed; signalCount++)
                {

                    if (!ValueConverterDeviceCommunication3006.GetSignalType(Fields[signalTypeIndex], out signalType))
                    {
                        return Failed(signalTypeIndex);
                    }

                    if (!ValueConverterDeviceCommunication3006.GetSignalSelected(Fields[signalSelectedIndex], out isSignalSelected))
                    {
                        return Failed(signalSelectedIndex);
                    }

                    if (!float.TryParse(Fields[totalIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out total))
                    {
                        return Failed(totalIndex);
                    }

                    if (!int.TryParse(Fields[noOfValuesIndex], out noOfValues))
                    {
                        return Failed(noOfValuesIndex);
                    }

                    if (noOfValues < 0)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    traceType = TraceTypeAccess.GetResolvedTraceType(originalTraceType, signalType);
                    measurementTrace =
                        new TraceN5GAlritra(traceType, overdriven, total, new Value_NoiseFlag_Pair(cellValue, noiseFlag),
                            signalType, isSignalSelected);
                    measurementTrace.SetMaxCapacity(noOfValues * noOfSigUsed);

                    for (int valueCount = 0; valueCount < noOfValues; valueCount++)
                    {
                        if (!float.TryParse(Fields[valuesIndex + valueCount * jump], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out result))
                        {
                            return Failed(valuesIndex + valueCount * jump);
                        }
                        measurementTrace.TraceValues.Add(new TraceValueN5GAlritra(result));
                    }
                    aSubMeasurementN5G.TraceCollection.Traces.Add(measurementTrace);

                    signalTypeIndex = signalTypeIndex + offsetPerSig + noOfValues * jump;
                    signalSelectedIndex = signalSelectedIndex + offsetPerSig + noOfValues * jump;
                    totalIndex = totalIndex + offsetPerSig + noOfValues * jump;
                    noOfValuesIndex = noOfValuesIndex + offsetPerSig + noOfValues * jump;
                    valuesIndex = valuesIndex + offsetPerSig + noOfValues * jump;
                }
                #endregion single trace

                #region New trace
                int count = signalTypeIndex - noOfSignalsUsedIndex - 1;

                traceIndex = traceIndex + count + multipleMessurementTraceLenght;
                overdrivenIndex = overdrivenIndex + count + multipleMessurementTraceLenght;
                analogIndex = analogIndex + count + multipleMessurementTraceLenght;
                analogNoiseFlagIndex = analogNoiseFlagIndex + count + multipleMessurementTraceLenght;
                noOfSignalsUsedIndex = noOfSignalsUsedIndex + count + multipleMessurementTraceLenght;
                signalTypeIndex += multipleMessurementTraceLenght;
                signalSelectedIndex += multipleMessurementTraceLenght;
                totalIndex += multipleMessurementTraceLenght;
                noOfValuesIndex += multipleMessurementTraceLenght;
                valuesIndex += multipleMessurementTraceLenght;
                #endregion new trace
            }
            return true;
        }

        /// <summary>
        /// Reads the safety traces. Each has seven header fields (trace type, overdriven, total
        /// value and its noise flag, others value and its noise flag, number of values) and then
        /// six fields per value. All traces must report the same number of values, and the reply
        /// must end exactly one field after the last trace.
        /// </summary>
        private bool TraceSpecificSafety(ISubMeasurementSafetyAlritra safety)
        {
            int traceIndex = TraceIndexSafety;
            int overdrivenIndex = OverdrivenIndexSafety;
            int totalValueIndex = TotalValueIndexSafety;
            int totalNoiseFlagIndex = TotalNoiseFlagIndexSafety;
            int othersValueIndex = OthersValueIndexSafety;
            int otherNoiseFlagIndex = OtherNoiseFlagIndexSafety;
            int noOfValuesIndex = NoOfValuesIndexSafety;
            int safetyValueIndex = SafetyValueIndexSafety;
            int tabNoiseFlagIndex = TabNoiseFlagIndexSafety;
            int tabServiceNameIndex = TabServiceNameIndexSafety;
            int tabRbwIndex = TabRBWIndexSafety;
            int tabFMinIndex = TabFMinIndexSafety;
            int tabFMaxIndex = TabFMaxIndexSafety;
            TraceType traceType;
            bool overdriven;
            float totalVal;
            NoiseFlagsAlritra noiseFlagTotal;
            float othersVal;
            NoiseFlagsAlritra noiseFlagOthers;
            // -1 means no trace has been read yet; the first trace's count becomes the required
            // count for the rest.
            int noOfValsMax = -1;
            float safetyValue;
            NoiseFlagsAlritra noiseFlag;
            string tabServiceName;
            double tabFMin;
            double tabFMax;
            double tabRBW;
            int traceNumberOfValues;
            // Seven header fields per trace and six per value, so a trace with n values spans 7 +
            // 6n fields.
            const int singleValueTraceLenght = 7;
            const int jump = 6;
            int offsetPerTrace = 0;

            for (int traceCount = 0; traceCount < _noOfUsedTraces; traceCount++)
            {
                // Start Single Trace

                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    return Failed(traceIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }
                if (!float.TryParse(Fields[totalValueIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out totalVal))
                {
                    return Failed(totalValueIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[totalNoiseFlagIndex], out noiseFlagTotal))
                {
                    return Failed(totalNoiseFlagIndex);
                }
                if (!float.TryParse(Fields[othersValueIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out othersVal))
                {
                    return Failed(othersValueIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[otherNoiseFlagIndex], out noiseFlagOthers))
                {
                    return Failed(otherNoiseFlagIndex);
                }
                if (!int.TryParse(Fields[noOfValuesIndex], out traceNumberOfValues))
                {
                    return Failed(noOfValuesIndex);
                }

                // Example: if the first trace announces 12 values and the second announces 11, the
                // second fails at its count field.
                if (noOfValsMax == -1)
                {
                    noOfValsMax = traceNumberOfValues;
                }
                else
                {
                    if (noOfValsMax != traceNumberOfValues)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    noOfValsMax = traceNumberOfValues;
                }

                if (noOfValsMax < 0)
                {
                    return Failed(noOfValuesIndex);
                }
                ITraceSafetyAlritra traceSafety = new TraceSafetyAlritra(traceType, overdriven);
                if (!traceSafety.TrySetTotalValue(totalVal, noiseFlagTotal))
                {
                    return Failed(totalValueIndex);
                }
                if (!traceSafety.TrySetOthersValue(othersVal, noiseFlagOthers))
                {
                    return Failed(othersValueIndex);
                }
                // The trace is sized for its value count before the values are read.
                traceSafety.SetMaxCapacity(noOfValsMax);
                for (int valueCount = 0; valueCount < noOfValsMax; valueCount++)
                {
                    if (
                        !float.TryParse(Fields[safetyValueIndex + valueCount*jump], NumberStyles.Float,
                            CommunicationFormatProvider.NumberFormatProvider, out safetyValue))
                    {
                        return Failed(safetyValueIndex + valueCount*jump);
                    }
                    if (
                        !ValueConverterDeviceCommunication3006.GetNoiseFlag(
                            Fields[tabNoiseFlagIndex + valueCount*jump],
                            out noiseFlag))
                    {
                        return Failed(tabNoiseFlagIndex + valueCount*jump);
                    }
                    // The service name is kept as raw text; the numeric fields around it must
                    // parse.
                    tabServiceName = Fields[tabServiceNameIndex + valueCount*jump];
                    if (
                        !double.TryParse(Fields[tabRbwIndex + valueCount*jump], NumberStyles.Float,
                            CommunicationFormatProvider.NumberFormatProvider, out tabRBW))
                    {
                        return Failed(tabRbwIndex + valueCount*jump);
                    }
                    if (
                        !double.TryParse(Fields[tabFMinIndex + valueCount*jump], NumberStyles.Float,
                            CommunicationFormatProvider.NumberFormatProvider, out tabFMin))
                    {
                        return Failed(tabFMinIndex + valueCount*jump);
                    }
                    if (
                        !double.TryParse(Fields[tabFMaxIndex + valueCount*jump], NumberStyles.Float,
                            CommunicationFormatProvider.NumberFormatProvider, out tabFMax))
                    {
                        return Failed(tabFMaxIndex + valueCount*jump);
                    }
                    traceSafety.TraceValues.Add(new TraceSafetyValueAlritra(safetyValue, noiseFlag, tabServiceName, tabFMin,
                        tabFMax, tabRBW));
                }
                // Add new Safety Trace to the TraceCollection
                offsetPerTrace = singleValueTraceLenght + noOfValsMax*jump;
                // Example: one trace with 2 values spans 7 + 12 = 19 fields, from 48 to 66, so the
                // next trace would start at 67.
                traceIndex += offsetPerTrace;
                overdrivenIndex += offsetPerTrace;
                totalValueIndex += offsetPerTrace;
                totalNoiseFlagIndex += offsetPerTrace;
                othersValueIndex += offsetPerTrace;

                otherNoiseFlagIndex += offsetPerTrace;
                noOfValuesIndex += offsetPerTrace;
                safetyValueIndex += offsetPerTrace;
                tabNoiseFlagIndex += offsetPerTrace;
                tabServiceNameIndex += offsetPerTrace;
                tabRbwIndex += offsetPerTrace;
                tabFMinIndex += offsetPerTrace;
                tabFMaxIndex += offsetPerTrace;
                // The trace is added only after all its values have parsed, so a trace that fails
                // part-way never reaches the collection.
                safety.TraceCollection.Traces.Add(traceSafety);
            }
            // After the loop, traceIndex is one past the last trace, so the reply must contain
            // exactly one further field. With the trace above ending at 66 the field count must be
            // 68; with no traces it must be 49.
            if (Fields.Length != traceIndex + 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the condensed safety traces. Each has the same seven header fields as the safety
        /// layout, then three fields per value: value, noise flag and group name. All traces must
        /// report the same number of values.
        /// </summary>
        private bool TraceSpecificSafety_Con(ISubMeasurementSafety_ConAlritra safetyCon)
        {
            // Positions start from the offset TraceCommonSafety_Con left behind. With two table
            // entries it is 5 and the first trace starts at 59; with none it is -5 and the first
            // trace starts at 49.
            int traceIndex = TraceIndexSafety_Con + offsetSafetyCondensed;
            int overdrivenIndex = OverdrivenIndexSafety_Con + offsetSafetyCondensed;
            int totalValueIndex = TotalValueIndexSafety_Con + offsetSafetyCondensed;
            int totalNoiseFlagIndex = TotalNoiseFlagIndexSafety_Con + offsetSafetyCondensed;
            int othersValueIndex = OthersValueIndexSafety_Con + offsetSafetyCondensed;
            int otherNoiseFlagIndex = OtherNoiseFlagIndexSafety_Con + offsetSafetyCondensed;
            int noOfValuesIndex = NoOfValuesIndexSafety_Con + offsetSafetyCondensed;
            int safetyValueIndex = SafetyValueIndexSafety_Con + offsetSafetyCondensed;
            int tabNoiseFlagIndex = TabNoiseFlagIndexSafety_Con + offsetSafetyCondensed;
            int tabGroupNameIndex = TabGroupNameIndexSafety_Con + offsetSafetyCondensed;
            TraceType traceType;
            bool overdriven;
            float totalVal;
            NoiseFlagsAlritra noiseFlagTotal;
            float othersVal;
            NoiseFlagsAlritra noiseFlagOthers;
            int noOfValsMax = -1;
            float safetyValue;
            NoiseFlagsAlritra noiseFlag;
            string tabGroupName;
            const int singleValueTraceLenght = 7;
            // Three fields per value, so a trace with n values spans 7 + 3n fields. A trace with 4
            // values starting at 54 is followed by the next one at 54 + 7 + 12 = 73.
            int jump = 3;

            for (int traceCount = 0; traceCount < _noOfUsedTraces; traceCount++)
            {
                // Start Single Trace

                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    return Failed(traceIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }
                if (!float.TryParse(Fields[totalValueIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out totalVal))
                {
                    return Failed(totalValueIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[totalNoiseFlagIndex], out noiseFlagTotal))
                {
                    return Failed(totalNoiseFlagIndex);
                }
                if (!float.TryParse(Fields[othersValueIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out othersVal))
                {
                    return Failed(othersValueIndex);
                }
                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[otherNoiseFlagIndex], out noiseFlagOthers))
                {
                    return Failed(otherNoiseFlagIndex);
                }
                int noOfValues;
                if (!int.TryParse(Fields[noOfValuesIndex], out noOfValues))
                {
                    return Failed(noOfValuesIndex);
                }
                // Same rule as in the safety traces: the first trace fixes the value count, and
                // any later trace that differs fails at its count field.
                if (noOfValsMax == -1)
                {
                    noOfValsMax = noOfValues;
                }
                else
                {
                    if (noOfValsMax != noOfValues)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    noOfValsMax = noOfValues;
                }
                if (noOfValsMax < 0)
                {
                    return Failed(noOfValuesIndex);
                }
                ITraceSafety_ConAlritra traceSafetyCon = new TraceSafety_ConAlritra(traceType, overdriven);
                if (!traceSafetyCon.TrySetTotalValue(totalVal, noiseFlagTotal))
                {
                    return Failed(totalNoiseFlagIndex);
                }
                if (!traceSafetyCon.TrySetOthersValue(othersVal, noiseFlagOthers))
                {
                    return Failed(otherNoiseFlagIndex);
                }
                traceSafetyCon.SetMaxCapacity(noOfValsMax);
                for (int valueCount = 0; valueCount < noOfValsMax; valueCount++)
                {
                    if (!float.TryParse(Fields[safetyValueIndex + valueCount * jump], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out safetyValue))
                    {
                        return Failed(safetyValueIndex);
                    }
                    if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[tabNoiseFlagIndex + valueCount * jump], out noiseFlag))
                    {
                        return Failed(tabNoiseFlagIndex);
                    }
                    // The group name is stored as raw text.
                    tabGroupName = Fields[tabGroupNameIndex + valueCount * jump];
                    traceSafetyCon.TraceValues.Add(new TraceSafety_ConValueAlritra(safetyValue, noiseFlag, tabGroupName));
                }
                // Add new Safety Trace to the TraceCollection
                traceIndex = traceIndex + singleValueTraceLenght + noOfValsMax * jump;
                overdrivenIndex = overdrivenIndex + singleValueTraceLenght + noOfValsMax * jump;
                totalValueIndex = totalValueIndex + singleValueTraceLenght + noOfValsMax * jump;
                totalNoiseFlagIndex = totalNoiseFlagIndex + singleValueTraceLenght + noOfValsMax * jump;
                othersValueIndex = othersValueIndex + singleValueTraceLenght + noOfValsMax * jump;
                otherNoiseFlagIndex = otherNoiseFlagIndex + singleValueTraceLenght + noOfValsMax * jump;
                noOfValuesIndex = noOfValuesIndex + singleValueTraceLenght + noOfValsMax * jump;
                safetyValueIndex = safetyValueIndex + singleValueTraceLenght + noOfValsMax * jump;
                tabNoiseFlagIndex = tabNoiseFlagIndex + singleValueTraceLenght + noOfValsMax * jump;
                tabGroupNameIndex = tabGroupNameIndex + singleValueTraceLenght + noOfValsMax * jump;
                safetyCon.TraceCollection.Traces.Add(traceSafetyCon);
            }
            return true;
        }

        /// <summary>
        /// Reads the scope traces and then the additional overdriven flags that follow them. Each
        /// trace is a trace type, an overdriven flag and a value count, followed by one field per
        /// value. All traces must have the same count.
        /// </summary>
        private bool TraceSpecificScope(ISubMeasurementScopeAlritra scope)
        {
            int traceIndex = TraceIndexScope;
            int overdrivenIndex = OverdrivenIndexScope;
            int noOfValuesIndex = NoOfValuesIndexScope;
            int scopeValueIndex = ScopeValueIndexScope;
            TraceType traceType;
            bool overdriven;
            int noOfValsMax = -1;
            float scopeValue;
            const int singleTraceLenght = 3;
            for (int i = 0; i < _noOfUsedTraces; i++)
            {

                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                int valuesUsed;
                if (!int.TryParse(Fields[noOfValuesIndex], out valuesUsed))
                {
                    return Failed(noOfValuesIndex);
                }

                if (noOfValsMax == -1)
                {
                    noOfValsMax = valuesUsed;
                }
                else
                {
                    if (noOfValsMax != valuesUsed)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    noOfValsMax = valuesUsed;
                }
                if (noOfValsMax < 0)
                {
                    return Failed(noOfValuesIndex);
                }
                ITraceScopeAlritra traceScope = new TraceScopeAlritra(traceType, overdriven);
                traceScope.SetMaxCapacity(noOfValsMax);
                for (int j = 0; j < noOfValsMax; j++)
                {
                    if (!float.TryParse(Fields[scopeValueIndex + j], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out scopeValue))
                    {
                        return Failed(scopeValueIndex + j);
                    }

                    traceScope.TraceValues.Add(new TraceScopeValueAlritra(scopeValue));
                }
                // Example: with two traces of 100 values, the first is at 48 with values 51 to 150
                // and the second at 151 with values 154 to 253; afterwards traceIndex is 254.
                traceIndex = traceIndex + singleTraceLenght + noOfValsMax;
                overdrivenIndex = overdrivenIndex + singleTraceLenght + noOfValsMax;
                noOfValuesIndex = noOfValuesIndex + singleTraceLenght + noOfValsMax;
                scopeValueIndex = scopeValueIndex + singleTraceLenght + noOfValsMax;
                scope.TraceCollection.Traces.Add(traceScope);
            }

            // traceIndex now points at the first field after the last trace, where the additional
            // data starts.
            if (!AdditionalDataScope(scope, traceIndex))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a count at indexBegin, followed by that many overdriven flags, and passes each
        /// flag to the sub-measurement. With the example from TraceSpecificScope, the count is at
        /// 254 and the flags start at 255. A count of zero adds nothing, and a negative count
        /// fails.
        /// </summary>
        private bool AdditionalDataScope(ISubMeasurementScopeAlritra scope, int indexBegin)
        {
            int index = indexBegin;
            // Position of the first flag, directly after the count; flag i is at this position
            // plus i.
            int jump = indexBegin + 1;
            int noOfValues;
            if (!int.TryParse(Fields[index], out noOfValues))
            {
                return Failed(index);
            }
            if (noOfValues < 0)
            {
                return Failed(index);
            }
            bool additionalOverdriven;
            for (int i = 0; i < noOfValues; i++)
            {
                if (!ValueConverterDeviceCommunication3006.GetAdditionalData(Fields[jump + i], out additionalOverdriven))
                {
                    return Failed(jump + i);
                }

                if (!scope.TryAddAdditionalOverdrivenData(additionalOverdriven))
                {
                    return Failed(jump + i);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the spectrum traces, shaped like the scope traces (type, overdriven, value count,
        /// one field per value), from 47. All traces must report the same value count, and the
        /// reply must end one field after the last trace.
        /// </summary>
        private bool TraceSpecificSpectrum(ISubMeasurementSpectrumAlritra spectrum)
        {
            int traceIndex = TraceIndexSpectrum;
            int overdrivenIndex = OverdrivenIndexSpectrum;
            int noOfValuesIndex = NoOfValuesIndexSpectrum;
            int spectrumValueIndex = SpectrumValueIndexSpectrum;
            TraceType traceType;
            bool overdriven;
            int noOfValues = -1;
            float spectrumValue;
            const int singleTraceLenght = 3;
            for (int i = 0; i < _noOfUsedTraces; i++)
            {

                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                int valueUsed;
                if (!int.TryParse(Fields[noOfValuesIndex], out valueUsed))
                {
                    return Failed(noOfValuesIndex);
                }

                if (noOfValues == -1)
                {
                    noOfValues = valueUsed;
                }
                else
                {
                    if (noOfValues != valueUsed)
                    {
                        return Failed(noOfValuesIndex);
                    }
                    noOfValues = valueUsed;
                }

                if (noOfValues < 0)
                {
                    return Failed(noOfValuesIndex);
                }
                ITraceSpectrumAlritra traceSpectrum = new TraceSpectrumAlritra(traceType, overdriven);
                traceSpectrum.SetMaxCapacity(noOfValues);
                for (int j = 0; j < noOfValues; j++)
                {
                    if (!float.TryParse(Fields[spectrumValueIndex + j], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out spectrumValue))
                    {
                        return Failed(spectrumValueIndex + j);
                    }

                    traceSpectrum.TraceValues.Add(new TraceSpectrumValueAlritra(spectrumValue));
                }
                traceIndex = traceIndex + singleTraceLenght + noOfValues;
                overdrivenIndex = overdrivenIndex + singleTraceLenght + noOfValues;
                noOfValuesIndex = noOfValuesIndex + singleTraceLenght + noOfValues;
                spectrumValueIndex = spectrumValueIndex + singleTraceLenght + noOfValues;
                spectrum.TraceCollection.Traces.Add(traceSpectrum);
            }

            // spectrumValueIndex is always three past traceIndex, so this requires a field count
            // of traceIndex + 1. Example: one trace of 501 values covers 47 to 550, so the reply
            // must have 552 fields; with no traces it must have 48.
            if (Fields.Length != ((spectrumValueIndex - singleTraceLenght) + 1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the UMTS traces: six header fields (trace type, overdriven, total, analog value,
        /// its noise flag, number of code entries), then three fields per code entry. Unlike the
        /// scope, spectrum and safety traces, each trace may report its own number of entries.
        /// </summary>
        private bool TraceSpecificUmts(ISubMeasurementUmtsAlritra umts)
        {
            int traceIndex = TraceIndexUmts;
            int overdrivenIndex = OverdrivenIndexUmts;
            int totalIndex = TotalIndexUmts;
            int analogIndex = AnalogIndexUmts;
            int analogNoiseFlagIndex = AnalogNoiseFlagIndexUmts;
            int noOfValuesIndex = NoOfValuesIndexUmts;
            int umtsCodeIndex = UMTSCodeIndexUmts;
            int umtsValueIndex = UMTSValueIndexUmts;
            int umtsSelectedIndex = UMTSSelectedIndexUmts;
            TraceType traceType;
            bool overdriven;
            float total;
            float analog;
            NoiseFlagsAlritra noiseFlag;
            int noOfValues;
            float umtsLevel;
            short umtsValue;
            bool umtsSelected;
            // A trace with n entries spans 6 + 3n fields. With 4 entries, a trace at 46 ends at 63
            // and the next one starts at 64.
            const int singleTraceLenght = 6;
            const int singleValueLenght = 3;
            for (int i = 0; i < _noOfUsedTraces; i++)
            {

                if (!ValueConverterDeviceCommunication3006.GetTrace(Fields[traceIndex], out traceType))
                {
                    return Failed(traceIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetOverdriven(Fields[overdrivenIndex], out overdriven))
                {
                    return Failed(overdrivenIndex);
                }

                if (!float.TryParse(Fields[totalIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out total))
                {
                    return Failed(totalIndex);
                }

                if (!float.TryParse(Fields[analogIndex], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out analog))
                {
                    return Failed(analogIndex);
                }

                if (!ValueConverterDeviceCommunication3006.GetNoiseFlag(Fields[analogNoiseFlagIndex], out noiseFlag))
                {
                    return Failed(analogNoiseFlagIndex);
                }

                if (!int.TryParse(Fields[noOfValuesIndex], out noOfValues))
                {
                    return Failed(noOfValuesIndex);
                }

                // A negative entry count fails here, since it would move the following positions
                // backwards.
                if (noOfValues < 0)
                {
                    return Failed(noOfValuesIndex);
                }
                ITraceUmtsAlritra traceUmts = new TraceUmtsAlritra(traceType, overdriven, total, new Value_NoiseFlag_Pair(analog, noiseFlag));
                traceUmts.SetMaxCapacity(noOfValues);
                for (int j = 0; j < noOfValues; j++)
                {
                    // The code field is parsed into umtsValue and the level field into umtsLevel.
                    // Both are passed to TraceUmtsValueAlritra in the order level, code.
                    if (!short.TryParse(Fields[umtsCodeIndex + j * singleValueLenght], out umtsValue))
                    {
                        return Failed(umtsCodeIndex + j * singleValueLenght);
                    }

                    if (!float.TryParse(Fields[umtsValueIndex + j * singleValueLenght], NumberStyles.Float, CommunicationFormatProvider.NumberFormatProvider, out umtsLevel))
                    {
                        return Failed(umtsValueIndex + j * singleValueLenght);
                    }

                    if (!ValueConverterDeviceCommunication3006.GetSelected(Fields[umtsSelectedIndex + j * singleValueLenght], out umtsSelected))
                    {
                        return Failed(umtsSelectedIndex + j * singleValueLenght);
                    }

                    traceUmts.TraceValues.Add(new TraceUmtsValueAlritra(umtsLevel, umtsValue, umtsSelected));
                }
                traceIndex = traceIndex + singleTraceLenght + noOfValues * singleValueLenght;
                overdrivenIndex = overdrivenIndex + singleTraceLenght + noOfValues * singleValueLenght;
                noOfValuesIndex = noOfValuesIndex + singleTraceLenght + noOfValues * singleValueLenght;
                umtsCodeIndex = umtsCodeIndex + singleTraceLenght + noOfValues * singleValueLenght;
                umtsValueIndex = umtsValueIndex + singleTraceLenght + noOfValues * singleValueLenght;
                umtsSelectedIndex = umtsSelectedIndex + singleTraceLenght + noOfValues * singleValueLenght;
                totalIndex = totalIndex + singleTraceLenght + noOfValues * singleValueLenght;
                analogIndex = analogIndex + singleTraceLenght + noOfValues * singleValueLenght;
                analogNoiseFlagIndex = analogNoiseFlagIndex + singleTraceLenght + noOfValues * singleValueLenght;

                // The trace is added only after all its entries have parsed.
                umts.TraceCollection.Traces.Add(traceUmts);
            }
            return true;
        }

    }
}
