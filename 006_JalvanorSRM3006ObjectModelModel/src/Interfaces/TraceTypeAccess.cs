/*
 * Maps trace types to their statistic and builds prefixed device trace types from a statistic and
 * a signal. GetTraceSeriesType strips the family prefix from a model TraceTypes value and leaves
 * one of the plain members, so PssMxA gives MxA and Sss7Std gives Std. GetResolvedTraceType goes
 * the other way on the device-memory TraceType enum, joining a signal name and a three-letter
 * statistic code into a member name. SignalTypeAccess supplies the family half that
 * GetTraceSeriesType drops. Neither method holds state.
 */
#region

using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

#endregion

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// The class is static so that GetTraceSeriesType can be called as an extension method on
    /// TraceTypes, as in aTrace.GetTraceSeriesType().
    /// </summary>
    public static class TraceTypeAccess
    {
        /// <summary>
        /// Returns the plain statistic of a trace type. Plain members map to themselves, and
        /// prefixed ones map to the plain member named by their last three letters. Values no case
        /// lists fall to the default and give Act, so the result alone cannot tell an unmatched
        /// input from a real Act trace.
        /// </summary>
        public static TraceTypes GetTraceSeriesType(this TraceTypes aTraceType)
        {
            // Every branch returns, the default included, so there is no path past the switch.
            switch (aTraceType)
            {
                // Basic types
                case TraceTypes.Act:
                    return TraceTypes.Act;

                case TraceTypes.Max:
                    return TraceTypes.Max;

                case TraceTypes.MxA:
                    return TraceTypes.MxA;

                case TraceTypes.Avg:
                    return TraceTypes.Avg;

                case TraceTypes.MnA:
                    return TraceTypes.MnA;

                case TraceTypes.Min:
                    return TraceTypes.Min;

                // Std and the values after it (MaxPeak, MaxRMS, Peak, RMS, SpA, I, Q) return
                // themselves; only the first seven plain statistics have prefixed forms below.
                case TraceTypes.Std:
                    return TraceTypes.Std;

                case TraceTypes.MaxPeak:
                    return TraceTypes.MaxPeak;

                case TraceTypes.MaxRMS:
                    return TraceTypes.MaxRMS;

                case TraceTypes.Peak:
                    return TraceTypes.Peak;

                case TraceTypes.RMS:
                    return TraceTypes.RMS;

                case TraceTypes.SpA:
                    return TraceTypes.SpA;

                case TraceTypes.I:
                    return TraceTypes.I;

                case TraceTypes.Q:
                    return TraceTypes.Q;

                
                    // PSS sercice
                case TraceTypes.PssAct:
                    // Pss variants map to the plain statistic of the same suffix, e.g. PssMnA
                    // gives MnA.
                    return TraceTypes.Act;

                case TraceTypes.PssAvg:
                    return TraceTypes.Avg;

                case TraceTypes.PssMax:
                    return TraceTypes.Max;

                case TraceTypes.PssMin:
                    return TraceTypes.Min;

                case TraceTypes.PssMnA:
                    return TraceTypes.MnA;

                case TraceTypes.PssMxA:
                    return TraceTypes.MxA;

                case TraceTypes.PssStd:
                    return TraceTypes.Std;

                // proitecting RESOURCE SIGNALS all kind Act, Avg, MAx, Min, MnA, MnA, Std
                // protecting RESOURCE SIGNALS AVG,MAX og SUM
                case TraceTypes.SssAct:
                // Grouped by statistic and not by family, unlike SignalTypeAccess: this group
                // collects the Act variant of Sss, of the three Rs aggregates and of Rs0..Rs3.
                case TraceTypes.RsAvgAct:
                case TraceTypes.RsSumAct:
                case TraceTypes.RsMaxAct:
                case TraceTypes.Rs0Act:
                case TraceTypes.Rs1Act:
                case TraceTypes.Rs2Act:
                case TraceTypes.Rs3Act:
                    return TraceTypes.Act;

                case TraceTypes.SssAvg:
                case TraceTypes.RsAvgAvg:
                case TraceTypes.RsSumAvg:
                case TraceTypes.RsMaxAvg:
                case TraceTypes.Rs0Avg:
                case TraceTypes.Rs1Avg:
                case TraceTypes.Rs2Avg:
                case TraceTypes.Rs3Avg:
                    return TraceTypes.Avg;

                case TraceTypes.SssMax:
                case TraceTypes.RsAvgMax:
                case TraceTypes.RsSumMax:
                case TraceTypes.RsMaxMax:
                case TraceTypes.Rs0Max:
                case TraceTypes.Rs1Max:
                case TraceTypes.Rs2Max:
                case TraceTypes.Rs3Max:
                    return TraceTypes.Max;

                case TraceTypes.SssMin:
                case TraceTypes.RsAvgMin:
                case TraceTypes.RsSumMin:
                case TraceTypes.RsMaxMin:
                case TraceTypes.Rs0Min:
                case TraceTypes.Rs1Min:
                case TraceTypes.Rs2Min:
                case TraceTypes.Rs3Min:
                    return TraceTypes.Min;

                case TraceTypes.SssMnA:
                case TraceTypes.RsAvgMnA:
                case TraceTypes.RsSumMnA:
                case TraceTypes.RsMaxMnA:
                case TraceTypes.Rs0MnA:
                case TraceTypes.Rs1MnA:
                case TraceTypes.Rs2MnA:
                case TraceTypes.Rs3MnA:
                    return TraceTypes.MnA;

                case TraceTypes.SssMxA:
                case TraceTypes.RsAvgMxA:
                case TraceTypes.RsSumMxA:
                case TraceTypes.RsMaxMxA:
                case TraceTypes.Rs0MxA:
                case TraceTypes.Rs1MxA:
                case TraceTypes.Rs2MxA:
                case TraceTypes.Rs3MxA:
                    return TraceTypes.MxA;

                case TraceTypes.SssStd:
                case TraceTypes.RsAvgStd:
                case TraceTypes.RsSumStd:
                case TraceTypes.RsMaxStd:
                case TraceTypes.Rs0Std:
                case TraceTypes.Rs1Std:
                case TraceTypes.Rs2Std:
                case TraceTypes.Rs3Std:
                    return TraceTypes.Std;

                // protecting SUBSCRIBED SERVICE SIGNALS (Sss) all kind of Max, Sum and Sss0Act.. Sss7Std
                case TraceTypes.SssMaxAct:
                // Same grouping for the remaining Sss families. A prefixed variant left out of
                // these lists falls to the default and becomes Act, whatever its real statistic.
                case TraceTypes.SssSumAct:	
                case TraceTypes.Sss0Act:	
                case TraceTypes.Sss1Act:	
                case TraceTypes.Sss2Act:	
                case TraceTypes.Sss3Act:	
                case TraceTypes.Sss4Act:	
                case TraceTypes.Sss5Act:	
                case TraceTypes.Sss6Act:	
                case TraceTypes.Sss7Act:	
                    return TraceTypes.Act;

                case TraceTypes.SssMaxAvg:
                case TraceTypes.SssSumAvg:
                case TraceTypes.Sss0Avg:
                case TraceTypes.Sss1Avg:
                case TraceTypes.Sss2Avg:
                case TraceTypes.Sss3Avg:
                case TraceTypes.Sss4Avg:
                case TraceTypes.Sss5Avg:
                case TraceTypes.Sss6Avg:
                case TraceTypes.Sss7Avg:
                    return TraceTypes.Avg;

                case TraceTypes.SssMaxMax:
                case TraceTypes.SssSumMax:
                case TraceTypes.Sss0Max:
                case TraceTypes.Sss1Max:
                case TraceTypes.Sss2Max:
                case TraceTypes.Sss3Max:
                case TraceTypes.Sss4Max:
                case TraceTypes.Sss5Max:
                case TraceTypes.Sss6Max:
                case TraceTypes.Sss7Max:
                    return TraceTypes.Max;

                case TraceTypes.SssMaxMin:
                case TraceTypes.SssSumMin:
                case TraceTypes.Sss0Min:
                case TraceTypes.Sss1Min:
                case TraceTypes.Sss2Min:
                case TraceTypes.Sss3Min:
                case TraceTypes.Sss4Min:
                case TraceTypes.Sss5Min:
                case TraceTypes.Sss6Min:
                case TraceTypes.Sss7Min:
                    return TraceTypes.Min;

                case TraceTypes.SssMaxMnA:
                case TraceTypes.SssSumMnA:
                case TraceTypes.Sss0MnA:
                case TraceTypes.Sss1MnA:
                case TraceTypes.Sss2MnA:
                case TraceTypes.Sss3MnA:
                case TraceTypes.Sss4MnA:
                case TraceTypes.Sss5MnA:
                case TraceTypes.Sss6MnA:
                case TraceTypes.Sss7MnA:
                    return TraceTypes.MnA;

                case TraceTypes.SssMaxMxA:
                case TraceTypes.SssSumMxA:
                case TraceTypes.Sss0MxA:
                case TraceTypes.Sss1MxA:
                case TraceTypes.Sss2MxA:
                case TraceTypes.Sss3MxA:
                case TraceTypes.Sss4MxA:
                case TraceTypes.Sss5MxA:
                case TraceTypes.Sss6MxA:
                case TraceTypes.Sss7MxA:
                    return TraceTypes.MxA;

                case TraceTypes.SssMaxStd:
                case TraceTypes.SssSumStd:
                case TraceTypes.Sss0Std:
                case TraceTypes.Sss1Std:
                case TraceTypes.Sss2Std:
                case TraceTypes.Sss3Std:
                case TraceTypes.Sss4Std:
                case TraceTypes.Sss5Std:
                case TraceTypes.Sss6Std:
                case TraceTypes.Sss7Std:
                    return TraceTypes.Std;

                default:
                    // An integer cast to TraceTypes outside its defined members also ends here and
                    // gives Act.
                    return TraceTypes.Act;
            }
        }

        /// <summary>
        /// The trace type of a trace of a signal (LTE, 5G NR) as read from the device: the device
        /// reports the statistic and the signal apart, and the trace type joins them, for example
        /// Max_Avg of signal Rs2 gives Rs2MxA. A trace of no signal (Basic) and any other statistic
        /// keep the reported type.
        /// </summary>
        /// <param name="aOriginalTraceType">statistic as reported</param>
        /// <param name="aSignalType">signal of the trace</param>
        /// <returns>trace type of the statistic of the signal</returns>
        public static TraceType GetResolvedTraceType(TraceType aOriginalTraceType, SignalType aSignalType)
        {
            // Three-letter code of the statistic, spelled as in the prefixed member names: Max_Avg
            // becomes MxA and Min_Avg becomes MnA.
            string statistic;
            // Only these seven statistics have prefixed forms. Any other TraceType, including an
            // already prefixed one such as Rs2MxA, is returned unchanged before the signal is
            // looked at.
            switch (aOriginalTraceType)
            {
                case TraceType.Act: statistic = "Act"; break;
                case TraceType.Avg: statistic = "Avg"; break;
                case TraceType.Max: statistic = "Max"; break;
                case TraceType.Min: statistic = "Min"; break;
                case TraceType.Max_Avg: statistic = "MxA"; break;
                case TraceType.Min_Avg: statistic = "MnA"; break;
                case TraceType.Std: statistic = "Std"; break;
                default: return aOriginalTraceType;
            }

            // Checked after the statistic switch, so a Basic signal keeps its statistic as
            // reported: Max_Avg stays Max_Avg and is not turned into a prefixed name.
            if (aSignalType == SignalType.Basic)
            {
                return aOriginalTraceType;
            }

            // Builds the member name from the signal's enum name and the code; a signal named Sss5
            // with Std gives "Sss5Std". This Enum.Parse overload is case-sensitive and throws
            // ArgumentException when no TraceType member has that exact name, so every SignalType
            // other than Basic needs all seven members spelled this way.
            return (TraceType)Enum.Parse(typeof(TraceType), aSignalType.ToString() + statistic);
        }
    }
}
