/*
 * Classifies a trace type by the signal family it belongs to. It does this for two separate enums:
 * the model's TraceTypes and the device-memory TraceType. Each method is a single switch in which
 * every statistic variant of one family (Act, Max, MxA, Avg, MnA, Min, Std) falls through to a
 * shared result, so the statistic is dropped and only the family remains.
 * TraceTypeAccess.GetTraceSeriesType keeps the statistic and drops the family, so together the two
 * split a model trace type into its parts: TraceTypes.Sss3Std gives Sss3 here and Std there.
 * Neither method keeps any state, so the order of calls does not matter.
 */
#region


using System;

#endregion

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Stateless lookup class. C# does not require a switch over an enum to be exhaustive, so a new
    /// member of either trace enum with no case here is reported as Unknown and does not fail at
    /// compile time.
    /// </summary>
    public static class SignalTypeAccess
    {
        /// <summary>
        /// Returns the family of a model trace type, or Unknown for any value no case names,
        /// including integers cast to TraceTypes outside its defined members. The grouping of the
        /// case labels is the whole contract: a caller comparing the result with a family relies on
        /// every variant of that family being listed under it.
        /// </summary>
        public static SignalTypes GetSignalType(TraceTypes aTraceType)
        {
            // Every case group returns directly, so no default branch is needed; control leaves
            // the switch only for unmatched values and reaches the Unknown return at the end.
            switch (aTraceType)
            {
                // Basic types
                case TraceTypes.Act:
                // Plain statistics with no family prefix map to Basic, the only family here that
                // is not a set of seven prefixed variants.
                case TraceTypes.Max:
                case TraceTypes.MxA:
                case TraceTypes.Avg:
                case TraceTypes.MnA:
                case TraceTypes.Min:
                    return SignalTypes.Basic;

                case TraceTypes.Std:
                case TraceTypes.MaxPeak:
                case TraceTypes.MaxRMS:
                case TraceTypes.Peak:
                case TraceTypes.RMS:
                case TraceTypes.SpA:
                case TraceTypes.I:
                case TraceTypes.Q:
                    return SignalTypes.Basic;


                // PSS sercice
                case TraceTypes.PssAct:
                // Each prefixed family lists the same seven statistics; a family that left one out
                // would send that trace to Unknown instead of its family.
                case TraceTypes.PssMax:
                case TraceTypes.PssMxA:
                case TraceTypes.PssAvg:
                case TraceTypes.PssMnA:
                case TraceTypes.PssMin:
                case TraceTypes.PssStd:
                    return SignalTypes.Pss;

                // proitecting RESOURCE SIGNALS all kind Rs0..Rs3
                case TraceTypes.Rs0Act:
                // The numbered families Rs0 to Rs3 map one-to-one onto SignalTypes members of the
                // same name, for example Rs2MnA gives Rs2.
                case TraceTypes.Rs0Max:
                case TraceTypes.Rs0MxA:
                case TraceTypes.Rs0Avg:
                case TraceTypes.Rs0MnA:
                case TraceTypes.Rs0Min:
                case TraceTypes.Rs0Std:
                    return SignalTypes.Rs0;

                // Same seven statistics for the next index; when a statistic is added, the lists
                // of all four numbered families need to change together.
                case TraceTypes.Rs1Act:
                case TraceTypes.Rs1Max:
                case TraceTypes.Rs1MxA:
                case TraceTypes.Rs1Avg:
                case TraceTypes.Rs1MnA:
                case TraceTypes.Rs1Min:
                case TraceTypes.Rs1Std:
                    return SignalTypes.Rs1;

                case TraceTypes.Rs2Act:
                case TraceTypes.Rs2Max:
                case TraceTypes.Rs2MxA:
                case TraceTypes.Rs2Avg:
                case TraceTypes.Rs2MnA:
                case TraceTypes.Rs2Min:
                case TraceTypes.Rs2Std:
                    return SignalTypes.Rs2;

                // Rs3 is the last numbered family listed; any further index would need its own
                // group or it would reach Unknown.
                case TraceTypes.Rs3Act:
                case TraceTypes.Rs3Max:
                case TraceTypes.Rs3MxA:
                case TraceTypes.Rs3Avg:
                case TraceTypes.Rs3MnA:
                case TraceTypes.Rs3Min:
                case TraceTypes.Rs3Std:
                    return SignalTypes.Rs3;

                // protecting RESOURCE SIGNALS AVG,MAX and SUM
                case TraceTypes.RsAvgAct:
                // RsAvg, RsMax and RsSum each get their own SignalTypes member and are not folded
                // into Rs0..Rs3, so code that tests only for the numbered families does not match
                // them.
                case TraceTypes.RsAvgMax:
                case TraceTypes.RsAvgMxA:
                case TraceTypes.RsAvgAvg:
                case TraceTypes.RsAvgMnA:
                case TraceTypes.RsAvgMin:
                case TraceTypes.RsAvgStd:
                    return SignalTypes.RsAvg;

                // The middle part names the family and the last three letters the statistic:
                // RsMaxAvg is the Avg statistic of family RsMax, not the Max of RsAvg, and it
                // gives RsMax.
                case TraceTypes.RsMaxAct:
                case TraceTypes.RsMaxMax:
                case TraceTypes.RsMaxMxA:
                case TraceTypes.RsMaxAvg:
                case TraceTypes.RsMaxMnA:
                case TraceTypes.RsMaxMin:
                case TraceTypes.RsMaxStd:
                    return SignalTypes.RsMax;

                // RsSumAct through RsSumStd give RsSum, for example RsSumStd gives RsSum.
                case TraceTypes.RsSumAct:
                case TraceTypes.RsSumMax:
                case TraceTypes.RsSumMxA:
                case TraceTypes.RsSumAvg:
                case TraceTypes.RsSumMnA:
                case TraceTypes.RsSumMin:
                case TraceTypes.RsSumStd:
                    return SignalTypes.RsSum;

                // protecting SUBSCRIBED SERVICE SIGNALS (Sss) all kind of Max, Sum and Sss0Act.. Sss7Std
                case TraceTypes.SssAct:
                // Unnumbered Sss variants map to Sss itself, apart from SssMax, SssSum and the
                // numbered Sss0..Sss7 below.
                case TraceTypes.SssMax:
                case TraceTypes.SssMxA:
                case TraceTypes.SssAvg:
                case TraceTypes.SssMnA:
                case TraceTypes.SssMin:
                case TraceTypes.SssStd:
                    return SignalTypes.Sss;

                // As with RsMax, the statistic is the suffix: SssMaxMin is the Min of family
                // SssMax and gives SssMax.
                case TraceTypes.SssMaxAct:
                case TraceTypes.SssMaxMax:
                case TraceTypes.SssMaxMxA:
                case TraceTypes.SssMaxAvg:
                case TraceTypes.SssMaxMnA:
                case TraceTypes.SssMaxMin:
                case TraceTypes.SssMaxStd:
                    return SignalTypes.SssMax;

                // SssSumAct through SssSumStd give SssSum.
                case TraceTypes.SssSumAct:
                case TraceTypes.SssSumMax:
                case TraceTypes.SssSumMxA:
                case TraceTypes.SssSumAvg:
                case TraceTypes.SssSumMnA:
                case TraceTypes.SssSumMin:
                case TraceTypes.SssSumStd:
                    return SignalTypes.SssSum;

                // Eight numbered families, Sss0 to Sss7, follow; each maps to the SignalTypes
                // member of the same name, so Sss0Avg gives Sss0.
                case TraceTypes.Sss0Act:
                case TraceTypes.Sss0Max:
                case TraceTypes.Sss0MxA:
                case TraceTypes.Sss0Avg:
                case TraceTypes.Sss0MnA:
                case TraceTypes.Sss0Min:
                case TraceTypes.Sss0Std:
                    return SignalTypes.Sss0;

                case TraceTypes.Sss1Act:
                case TraceTypes.Sss1Max:
                case TraceTypes.Sss1MxA:
                case TraceTypes.Sss1Avg:
                case TraceTypes.Sss1MnA:
                case TraceTypes.Sss1Min:
                case TraceTypes.Sss1Std:
                    return SignalTypes.Sss1;

                case TraceTypes.Sss2Act:
                case TraceTypes.Sss2Max:
                case TraceTypes.Sss2MxA:
                case TraceTypes.Sss2Avg:
                case TraceTypes.Sss2MnA:
                case TraceTypes.Sss2Min:
                case TraceTypes.Sss2Std:
                    return SignalTypes.Sss2;

                case TraceTypes.Sss3Act:
                case TraceTypes.Sss3Max:
                case TraceTypes.Sss3MxA:
                case TraceTypes.Sss3Avg:
                case TraceTypes.Sss3MnA:
                case TraceTypes.Sss3Min:
                case TraceTypes.Sss3Std:
                    return SignalTypes.Sss3;

                case TraceTypes.Sss4Act:
                case TraceTypes.Sss4Max:
                case TraceTypes.Sss4MxA:
                case TraceTypes.Sss4Avg:
                case TraceTypes.Sss4MnA:
                case TraceTypes.Sss4Min:
                case TraceTypes.Sss4Std:
                    return SignalTypes.Sss4;

                case TraceTypes.Sss5Act:
                case TraceTypes.Sss5Max:
                case TraceTypes.Sss5MxA:
                case TraceTypes.Sss5Avg:
                case TraceTypes.Sss5MnA:
                case TraceTypes.Sss5Min:
                case TraceTypes.Sss5Std:
                    return SignalTypes.Sss5;

                case TraceTypes.Sss6Act:
                case TraceTypes.Sss6Max:
                case TraceTypes.Sss6MxA:
                case TraceTypes.Sss6Avg:
                case TraceTypes.Sss6MnA:
                case TraceTypes.Sss6Min:
                case TraceTypes.Sss6Std:
                    return SignalTypes.Sss6;

                // Sss7 is the last group of the switch; every value not matched by now goes on to
                // the Unknown return.
                case TraceTypes.Sss7Act:
                case TraceTypes.Sss7Max:
                case TraceTypes.Sss7MxA:
                case TraceTypes.Sss7Avg:
                case TraceTypes.Sss7MnA:
                case TraceTypes.Sss7Min:
                case TraceTypes.Sss7Std:
                    return SignalTypes.Sss7;
            }
            // Reached only for values no case lists, such as a TraceTypes member with no case here
            // or an out-of-range integer cast. Callers get Unknown and no exception.
            return SignalTypes.Unknown;
        }

        /// <summary>
        /// Same classification for the device-memory TraceType enum. Its prefixed members, such as
        /// Rs2MxA, are what TraceTypeAccess.GetResolvedTraceType builds, so a resolved type maps
        /// back to the signal it was built from: Max_Avg resolved with Rs2 gives Rs2MxA, which
        /// gives Rs2 here. Unlike GetSignalType there are no Basic cases: plain values such as Act,
        /// Avg or Max_Avg go to the default branch and give Unknown.
        /// </summary>
        public static SignalTypes GetSignalTypeFromAlritra(Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces.TraceType aSTraceTypeAlritra)
        {
            // This initial Basic is never returned, because every path through the switch, the
            // default included, assigns a new value before the return.
            SignalTypes retSignalTypes = SignalTypes.Basic;
            try
            {
                // Cases here are listed in the order Act, Avg, Max, Min, MnA, MxA, Std, unlike
                // GetSignalType. The order has no effect on matching, since the case labels of one
                // switch must be distinct.
                switch (aSTraceTypeAlritra)
                {
                    // PSS sercice
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssAct:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.PssStd:
                        retSignalTypes = SignalTypes.Pss;
                        break;

                    // proitecting RESOURCE SIGNALS all kind Rs0..Rs3
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0Act:
                    // Seven device-memory values per family again, in the MnA/MxA spelling and not
                    // the Min_Avg/Max_Avg spelling that the plain members use.
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs0Std:
                        retSignalTypes = SignalTypes.Rs0;
                        break;
                    // Rs1 group, e.g. Rs1Std gives Rs1.
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs1Std:
                        retSignalTypes = SignalTypes.Rs1;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs2Std:
                        retSignalTypes = SignalTypes.Rs2;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Rs3Std:
                        retSignalTypes = SignalTypes.Rs3;
                        break;

                    // protecting RESOURCE SIGNALS AVG,MAX and SUM
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgAct:
                    // The aggregate families map by their middle part, e.g. RsAvgMax gives RsAvg.
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsAvgStd:
                        retSignalTypes = SignalTypes.RsAvg;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxAct:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsMaxStd:
                        retSignalTypes = SignalTypes.RsMax;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumAct:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.RsSumStd:
                        retSignalTypes = SignalTypes.RsSum;
                        break;

                    // protecting SUBSCRIBED SERVICE SIGNALS (Sss) all kind of Max, Sum and Sss0Act.. Sss7Std
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssAct:
                    // Unnumbered Sss values give Sss, kept apart from SssMax, SssSum and
                    // Sss0..Sss7.
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssStd:
                        retSignalTypes = SignalTypes.Sss;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxAct:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssMaxStd:
                        retSignalTypes = SignalTypes.SssMax;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumAct:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumAvg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumMax:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumMin:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumMnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumMxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.SssSumStd:
                        retSignalTypes = SignalTypes.SssSum;
                        break;
                    // The numbered Sss0..Sss7 groups each give the SignalTypes member of the same
                    // name, as in GetSignalType.
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss0Std:
                        retSignalTypes = SignalTypes.Sss0;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss1Std:
                        retSignalTypes = SignalTypes.Sss1;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss2Std:
                        retSignalTypes = SignalTypes.Sss2;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss3Std:
                        retSignalTypes = SignalTypes.Sss3;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss4Std:
                        retSignalTypes = SignalTypes.Sss4;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss5Std:
                        retSignalTypes = SignalTypes.Sss5;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss6Std:
                        retSignalTypes = SignalTypes.Sss6;
                        break;
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7Act:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7Avg:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7Max:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7Min:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7MnA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7MxA:
                    case Database_DeviceMemory.Common.Interfaces.TraceType.Sss7Std:
                        retSignalTypes = SignalTypes.Sss7;
                        break;
                    // Takes every value not listed above, which includes all plain statistics and
                    // any member without a prefixed family; the result is Unknown, not Basic.
                    default:
                        retSignalTypes = SignalTypes.Unknown;
                        break;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            // Every case ends in break, so this single return after the switch is the only way out
            // of the method with a value.
            return retSignalTypes;
        }
    }
}
