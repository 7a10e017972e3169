/*
 * Translates trace-type values between two enumerations, TraceTypes and TraceType, using two
 * hand-written switch tables of 147 label pairs each. GetTraceTypeAlritra is an extension method
 * on TraceTypes and returns the matching TraceType. GetTraceTypes is a plain static method that
 * goes the other way. Neither method keeps any state, so they can be called in any order and from
 * any thread. Most pairs use the same label on both sides, a few short TraceTypes labels map to
 * spelled-out TraceType labels such as Min_Avg, and any value that a table does not list comes
 * back as Act.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{

    /// <summary>
    /// Umwandlung von Tracetypen in SRM Objektmodell
    /// </summary>
    public static class TraceTypeConvert
    {
        /// <summary>
        /// Umsetzung des SRM Tracetype in ALRITRA Traceype
        /// </summary>
        public static TraceType GetTraceTypeAlritra(this TraceTypes aTraceType)
        {

            // Act is both the result for TraceTypes.Act and the fallback when no case matches,
            // because the default branch leaves ret untouched. A caller therefore cannot tell from
            // the result alone whether the input was Act or an unlisted value. For example, an
            // integer cast to TraceTypes that names no member comes back as TraceType.Act.
            TraceType ret = TraceType.Act;
            // The try block covers only the switch. Its catch passes any exception straight back
            // to the caller, so a failure never turns into the Act fallback.
            try
            {
                // The switch compares enum values and each label appears once, so at most one
                // assignment runs and the order of the cases does not change the result. C# does
                // not require a switch statement to cover every enum member, so a TraceTypes
                // member without a case here converts to Act silently instead of failing at
                // compile time.
                switch (aTraceType)
                {
                    // The first fourteen cases cover the single-word trace types. Nine keep the
                    // same label on both sides (Act, Avg, I, Max, Min, Peak, Q, RMS, Std). The
                    // other five are renamed, as the next comments show.
                    case TraceTypes.Act: ret = TraceType.Act; break;
                    case TraceTypes.Avg: ret = TraceType.Avg; break;
                    case TraceTypes.I: ret = TraceType.I; break;
                    case TraceTypes.Max: ret = TraceType.Max; break;
                    // The TraceType label inserts an underscore here, so MaxPeak becomes Max_Peak,
                    // and on the next line MaxRMS becomes Max_RMS the same way. As a result the
                    // member names of the two enums cannot be matched by plain string comparison
                    // for these entries.
                    case TraceTypes.MaxPeak: ret = TraceType.Max_Peak; break;
                    case TraceTypes.MaxRMS: ret = TraceType.Max_RMS; break;
                    case TraceTypes.Min: ret = TraceType.Min; break;
                    // The short TraceTypes label is spelled out on the other side: MnA maps to
                    // Min_Avg here, and MxA maps to Max_Avg on the next line. In GetTraceTypes,
                    // Min_Avg returns to MnA and Max_Avg returns to MxA, so both round trips
                    // close.
                    case TraceTypes.MnA: ret = TraceType.Min_Avg; break;
                    case TraceTypes.MxA: ret = TraceType.Max_Avg; break;
                    case TraceTypes.Peak: ret = TraceType.Peak; break;
                    case TraceTypes.Q: ret = TraceType.Q; break;
                    case TraceTypes.RMS: ret = TraceType.RMS; break;
                    // SpA maps to SAvg, and GetTraceTypes maps SAvg back to SpA. This is the last
                    // renamed pair: every case from Std down to the end of the table uses the
                    // identical label in both enums.
                    case TraceTypes.SpA: ret = TraceType.SAvg; break;
                    case TraceTypes.Std: ret = TraceType.Std; break;
                    // This block holds 63 cases. Nine prefixes (Pss, Rs0 to Rs3, RsAvg, RsMax,
                    // RsSum, Sss) are each combined with seven suffixes (Act, Avg, Max, Min, MnA,
                    // MxA, Std), and the cases are grouped by suffix. A new prefix needs seven
                    // cases here, one in each suffix group, and seven matching cases in
                    // GetTraceTypes.
                    case TraceTypes.PssAct: ret = TraceType.PssAct; break;
                    case TraceTypes.Rs0Act: ret = TraceType.Rs0Act; break;
                    case TraceTypes.Rs1Act: ret = TraceType.Rs1Act; break;
                    case TraceTypes.Rs2Act: ret = TraceType.Rs2Act; break;
                    case TraceTypes.Rs3Act: ret = TraceType.Rs3Act; break;
                    case TraceTypes.RsAvgAct: ret = TraceType.RsAvgAct; break;
                    case TraceTypes.RsMaxAct: ret = TraceType.RsMaxAct; break;
                    case TraceTypes.RsSumAct: ret = TraceType.RsSumAct; break;
                    case TraceTypes.SssAct: ret = TraceType.SssAct; break;
                    // Avg group of the nine-prefix block. The plain Sss prefix used in this block,
                    // as in SssAvg, is a different label from the SssMax and SssSum prefixes of
                    // the block below, so SssAvg and SssMaxAvg are separate values that each need
                    // their own case.
                    case TraceTypes.PssAvg: ret = TraceType.PssAvg; break;
                    case TraceTypes.Rs0Avg: ret = TraceType.Rs0Avg; break;
                    case TraceTypes.Rs1Avg: ret = TraceType.Rs1Avg; break;
                    case TraceTypes.Rs2Avg: ret = TraceType.Rs2Avg; break;
                    case TraceTypes.Rs3Avg: ret = TraceType.Rs3Avg; break;
                    case TraceTypes.RsAvgAvg: ret = TraceType.RsAvgAvg; break;
                    case TraceTypes.RsMaxAvg: ret = TraceType.RsMaxAvg; break;
                    case TraceTypes.RsSumAvg: ret = TraceType.RsSumAvg; break;
                    case TraceTypes.SssAvg: ret = TraceType.SssAvg; break;
                    // Max group. The prefix RsMax and the suffix Max combine into RsMaxMax, which
                    // is its own member with its own case and not a repeat of RsMax or Max.
                    case TraceTypes.PssMax: ret = TraceType.PssMax; break;
                    case TraceTypes.Rs0Max: ret = TraceType.Rs0Max; break;
                    case TraceTypes.Rs1Max: ret = TraceType.Rs1Max; break;
                    case TraceTypes.Rs2Max: ret = TraceType.Rs2Max; break;
                    case TraceTypes.Rs3Max: ret = TraceType.Rs3Max; break;
                    case TraceTypes.RsAvgMax: ret = TraceType.RsAvgMax; break;
                    case TraceTypes.RsMaxMax: ret = TraceType.RsMaxMax; break;
                    case TraceTypes.RsSumMax: ret = TraceType.RsSumMax; break;
                    case TraceTypes.SssMax: ret = TraceType.SssMax; break;
                    // Min group. Each group repeats the prefixes in the same sequence, so a
                    // missing or misspelled entry shows up as a gap when compared with the
                    // neighbouring groups.
                    case TraceTypes.PssMin: ret = TraceType.PssMin; break;
                    case TraceTypes.Rs0Min: ret = TraceType.Rs0Min; break;
                    case TraceTypes.Rs1Min: ret = TraceType.Rs1Min; break;
                    case TraceTypes.Rs2Min: ret = TraceType.Rs2Min; break;
                    case TraceTypes.Rs3Min: ret = TraceType.Rs3Min; break;
                    case TraceTypes.RsAvgMin: ret = TraceType.RsAvgMin; break;
                    case TraceTypes.RsMaxMin: ret = TraceType.RsMaxMin; break;
                    case TraceTypes.RsSumMin: ret = TraceType.RsSumMin; break;
                    case TraceTypes.SssMin: ret = TraceType.SssMin; break;
                    // MnA group. The bare MnA maps to Min_Avg, but the prefixed forms such as
                    // PssMnA keep the MnA spelling on the TraceType side as well.
                    case TraceTypes.PssMnA: ret = TraceType.PssMnA; break;
                    case TraceTypes.Rs0MnA: ret = TraceType.Rs0MnA; break;
                    case TraceTypes.Rs1MnA: ret = TraceType.Rs1MnA; break;
                    case TraceTypes.Rs2MnA: ret = TraceType.Rs2MnA; break;
                    case TraceTypes.Rs3MnA: ret = TraceType.Rs3MnA; break;
                    case TraceTypes.RsAvgMnA: ret = TraceType.RsAvgMnA; break;
                    case TraceTypes.RsMaxMnA: ret = TraceType.RsMaxMnA; break;
                    case TraceTypes.RsSumMnA: ret = TraceType.RsSumMnA; break;
                    case TraceTypes.SssMnA: ret = TraceType.SssMnA; break;
                    // MxA group. As with MnA, only the bare MxA is spelled out as Max_Avg, while
                    // PssMxA through SssMxA keep their short labels in both enums.
                    case TraceTypes.PssMxA: ret = TraceType.PssMxA; break;
                    case TraceTypes.Rs0MxA: ret = TraceType.Rs0MxA; break;
                    case TraceTypes.Rs1MxA: ret = TraceType.Rs1MxA; break;
                    case TraceTypes.Rs2MxA: ret = TraceType.Rs2MxA; break;
                    case TraceTypes.Rs3MxA: ret = TraceType.Rs3MxA; break;
                    case TraceTypes.RsAvgMxA: ret = TraceType.RsAvgMxA; break;
                    case TraceTypes.RsMaxMxA: ret = TraceType.RsMaxMxA; break;
                    case TraceTypes.RsSumMxA: ret = TraceType.RsSumMxA; break;
                    case TraceTypes.SssMxA: ret = TraceType.SssMxA; break;
                    // Std group, the last of the seven suffixes. It ends the nine-prefix block at
                    // SssStd, the 63rd case of that block.
                    case TraceTypes.PssStd: ret = TraceType.PssStd; break;
                    case TraceTypes.Rs0Std: ret = TraceType.Rs0Std; break;
                    case TraceTypes.Rs1Std: ret = TraceType.Rs1Std; break;
                    case TraceTypes.Rs2Std: ret = TraceType.Rs2Std; break;
                    case TraceTypes.Rs3Std: ret = TraceType.Rs3Std; break;
                    case TraceTypes.RsAvgStd: ret = TraceType.RsAvgStd; break;
                    case TraceTypes.RsMaxStd: ret = TraceType.RsMaxStd; break;
                    case TraceTypes.RsSumStd: ret = TraceType.RsSumStd; break;
                    case TraceTypes.SssStd: ret = TraceType.SssStd; break;
                    // This block holds 70 cases: ten Sss-based prefixes (SssMax, SssSum, Sss0 to
                    // Sss7) times the same seven suffixes, again grouped by suffix. Added to the
                    // 14 single-word cases and the 63 cases of the previous block, this gives 14 +
                    // 63 + 70 = 147 cases.
                    case TraceTypes.SssMaxAct: ret = TraceType.SssMaxAct; break;
                    case TraceTypes.SssSumAct: ret = TraceType.SssSumAct; break;
                    // The numbered Sss prefixes run from 0 to 7, eight of them, while the numbered
                    // Rs prefixes above stop at 3. Any index outside these ranges has no case in
                    // either method and would convert to Act.
                    case TraceTypes.Sss0Act: ret = TraceType.Sss0Act; break;
                    case TraceTypes.Sss1Act: ret = TraceType.Sss1Act; break;
                    case TraceTypes.Sss2Act: ret = TraceType.Sss2Act; break;
                    case TraceTypes.Sss3Act: ret = TraceType.Sss3Act; break;
                    case TraceTypes.Sss4Act: ret = TraceType.Sss4Act; break;
                    case TraceTypes.Sss5Act: ret = TraceType.Sss5Act; break;
                    case TraceTypes.Sss6Act: ret = TraceType.Sss6Act; break;
                    case TraceTypes.Sss7Act: ret = TraceType.Sss7Act; break;
                    // Avg group for the ten Sss-based prefixes. It follows the same SssMax,
                    // SssSum, Sss0 to Sss7 sequence as the Act group above.
                    case TraceTypes.SssMaxAvg: ret = TraceType.SssMaxAvg; break;
                    case TraceTypes.SssSumAvg: ret = TraceType.SssSumAvg; break;
                    case TraceTypes.Sss0Avg: ret = TraceType.Sss0Avg; break;
                    case TraceTypes.Sss1Avg: ret = TraceType.Sss1Avg; break;
                    case TraceTypes.Sss2Avg: ret = TraceType.Sss2Avg; break;
                    case TraceTypes.Sss3Avg: ret = TraceType.Sss3Avg; break;
                    case TraceTypes.Sss4Avg: ret = TraceType.Sss4Avg; break;
                    case TraceTypes.Sss5Avg: ret = TraceType.Sss5Avg; break;
                    case TraceTypes.Sss6Avg: ret = TraceType.Sss6Avg; break;
                    case TraceTypes.Sss7Avg: ret = TraceType.Sss7Avg; break;
                    // SssMaxMax combines the SssMax prefix with the Max suffix. It is listed once
                    // and is a different value from SssMax, which is handled in the nine-prefix
                    // block.
                    case TraceTypes.SssMaxMax: ret = TraceType.SssMaxMax; break;
                    case TraceTypes.SssSumMax: ret = TraceType.SssSumMax; break;
                    case TraceTypes.Sss0Max: ret = TraceType.Sss0Max; break;
                    case TraceTypes.Sss1Max: ret = TraceType.Sss1Max; break;
                    case TraceTypes.Sss2Max: ret = TraceType.Sss2Max; break;
                    case TraceTypes.Sss3Max: ret = TraceType.Sss3Max; break;
                    case TraceTypes.Sss4Max: ret = TraceType.Sss4Max; break;
                    case TraceTypes.Sss5Max: ret = TraceType.Sss5Max; break;
                    case TraceTypes.Sss6Max: ret = TraceType.Sss6Max; break;
                    case TraceTypes.Sss7Max: ret = TraceType.Sss7Max; break;
                    // Min group for the Sss-based prefixes. Each of the ten labels maps to the
                    // identically named TraceType member.
                    case TraceTypes.SssMaxMin: ret = TraceType.SssMaxMin; break;
                    case TraceTypes.SssSumMin: ret = TraceType.SssSumMin; break;
                    case TraceTypes.Sss0Min: ret = TraceType.Sss0Min; break;
                    case TraceTypes.Sss1Min: ret = TraceType.Sss1Min; break;
                    case TraceTypes.Sss2Min: ret = TraceType.Sss2Min; break;
                    case TraceTypes.Sss3Min: ret = TraceType.Sss3Min; break;
                    case TraceTypes.Sss4Min: ret = TraceType.Sss4Min; break;
                    case TraceTypes.Sss5Min: ret = TraceType.Sss5Min; break;
                    case TraceTypes.Sss6Min: ret = TraceType.Sss6Min; break;
                    case TraceTypes.Sss7Min: ret = TraceType.Sss7Min; break;
                    // MnA group. The short MnA spelling is kept on both sides here too, unlike the
                    // bare MnA case near the top.
                    case TraceTypes.SssMaxMnA: ret = TraceType.SssMaxMnA; break;
                    case TraceTypes.SssSumMnA: ret = TraceType.SssSumMnA; break;
                    case TraceTypes.Sss0MnA: ret = TraceType.Sss0MnA; break;
                    case TraceTypes.Sss1MnA: ret = TraceType.Sss1MnA; break;
                    case TraceTypes.Sss2MnA: ret = TraceType.Sss2MnA; break;
                    case TraceTypes.Sss3MnA: ret = TraceType.Sss3MnA; break;
                    case TraceTypes.Sss4MnA: ret = TraceType.Sss4MnA; break;
                    case TraceTypes.Sss5MnA: ret = TraceType.Sss5MnA; break;
                    case TraceTypes.Sss6MnA: ret = TraceType.Sss6MnA; break;
                    case TraceTypes.Sss7MnA: ret = TraceType.Sss7MnA; break;
                    // MxA group. It follows the same ten-prefix sequence, with the short spelling
                    // kept on both sides.
                    case TraceTypes.SssMaxMxA: ret = TraceType.SssMaxMxA; break;
                    case TraceTypes.SssSumMxA: ret = TraceType.SssSumMxA; break;
                    case TraceTypes.Sss0MxA: ret = TraceType.Sss0MxA; break;
                    case TraceTypes.Sss1MxA: ret = TraceType.Sss1MxA; break;
                    case TraceTypes.Sss2MxA: ret = TraceType.Sss2MxA; break;
                    case TraceTypes.Sss3MxA: ret = TraceType.Sss3MxA; break;
                    case TraceTypes.Sss4MxA: ret = TraceType.Sss4MxA; break;
                    case TraceTypes.Sss5MxA: ret = TraceType.Sss5MxA; break;
                    case TraceTypes.Sss6MxA: ret = TraceType.Sss6MxA; break;
                    case TraceTypes.Sss7MxA: ret = TraceType.Sss7MxA; break;
                    // Std group. Sss7Std, nine cases below, is the last of the 147 cases in this
                    // table.
                    case TraceTypes.SssMaxStd: ret = TraceType.SssMaxStd; break;
                    case TraceTypes.SssSumStd: ret = TraceType.SssSumStd; break;
                    case TraceTypes.Sss0Std: ret = TraceType.Sss0Std; break;
                    case TraceTypes.Sss1Std: ret = TraceType.Sss1Std; break;
                    case TraceTypes.Sss2Std: ret = TraceType.Sss2Std; break;
                    case TraceTypes.Sss3Std: ret = TraceType.Sss3Std; break;
                    case TraceTypes.Sss4Std: ret = TraceType.Sss4Std; break;
                    case TraceTypes.Sss5Std: ret = TraceType.Sss5Std; break;
                    case TraceTypes.Sss6Std: ret = TraceType.Sss6Std; break;
                    case TraceTypes.Sss7Std: ret = TraceType.Sss7Std; break;
                    // Reached for any TraceTypes value without a case above. ret keeps the Act it
                    // was given when declared, so an unknown input produces no exception and no
                    // warning.
                    default: break;
                }
            }
            catch (Exception e)
            {

                // The caught exception is thrown again, so an error inside the try block reaches
                // the caller and never produces a result.
                throw e;
            }

            // ret holds either the paired TraceType or Act. For example, TraceTypes.Rs2Min returns
            // TraceType.Rs2Min, and TraceTypes.MxA returns TraceType.Max_Avg.
            return ret;
        }



        /// <summary>
        /// Umsetzung des ALRITRA Tracetype in SRM Tracetype
        /// </summary>
        public static TraceTypes GetTraceTypes(TraceType aTraceTypeAlritra)
        {

            // As in GetTraceTypeAlritra, Act also serves as the answer for anything unmatched.
            // Converting an unlisted TraceType and back therefore yields Act, not the original
            // value.
            TraceTypes ret = TraceTypes.Act;
            // Unlike GetTraceTypeAlritra, this method has no this modifier on its parameter, so it
            // is called as TraceTypeConvert.GetTraceTypes(value) and not as value.GetTraceTypes().
            // The try block covers only the switch, and its catch rethrows.
            try
            {
                // This table holds the same 147 pairs as GetTraceTypeAlritra, only in a different
                // order. Order has no effect because each label occurs once. The two methods are
                // inverses only over these pairs, so a change to one table must be mirrored in the
                // other.
                switch (aTraceTypeAlritra)
                {
                    // The first fourteen cases reverse the single-word mappings. Five of them turn
                    // spelled-out TraceType labels back into short TraceTypes labels: Max_Avg to
                    // MxA, Max_Peak to MaxPeak, Max_RMS to MaxRMS, Min_Avg to MnA and SAvg to SpA.
                    case TraceType.Act:
                        ret = TraceTypes.Act;
                        break;
                    case TraceType.Avg:
                        ret = TraceTypes.Avg;
                        break;
                    case TraceType.Max:
                        ret = TraceTypes.Max;
                        break;
                    case TraceType.Max_Avg:
                        // Round trip: GetTraceTypeAlritra sends TraceTypes.MxA to Max_Avg, and
                        // this case brings Max_Avg back to MxA. If either side were edited alone,
                        // the round trip would end on a different member or on Act.
                        ret = TraceTypes.MxA;
                        break;
                    case TraceType.Max_Peak:
                        ret = TraceTypes.MaxPeak;
                        break;
                    case TraceType.Max_RMS:
                        ret = TraceTypes.MaxRMS;
                        break;
                    case TraceType.Min:
                        ret = TraceTypes.Min;
                        break;
                    case TraceType.Min_Avg:
                        ret = TraceTypes.MnA;
                        break;
                    case TraceType.Peak:
                        ret = TraceTypes.Peak;
                        break;
                    case TraceType.RMS:
                        ret = TraceTypes.RMS;
                        break;
                    case TraceType.SAvg:
                        // SAvg returns to SpA. It is the only pair in this group where the
                        // TraceTypes label is not simply the TraceType label with its underscore
                        // removed or its words shortened.
                        ret = TraceTypes.SpA;
                        break;
                    case TraceType.Std:
                        ret = TraceTypes.Std;
                        break;
                    case TraceType.I:
                        ret = TraceTypes.I;
                        break;
                    case TraceType.Q:
                        ret = TraceTypes.Q;
                        break;
                    // Within each suffix, this block lists the prefixes as Pss, Sss, RsAvg, RsSum,
                    // RsMax, then Rs0 to Rs3. GetTraceTypeAlritra lists them as Pss, Rs0 to Rs3,
                    // RsAvg, RsMax, RsSum, Sss. The two tables can therefore only be compared by
                    // name, not by position.
                    case TraceType.PssAct:
                        // The 63 prefixed cases start here. They are grouped by suffix in the
                        // order Act, Avg, Max, Min, MnA, MxA, Std, the same suffix order as
                        // GetTraceTypeAlritra, even though the order of prefixes within each group
                        // differs.
                        ret = TraceTypes.PssAct;
                        break;
                    case TraceType.SssAct:
                        ret = TraceTypes.SssAct;
                        break;
                    case TraceType.RsAvgAct:
                        ret = TraceTypes.RsAvgAct;
                        break;
                    case TraceType.RsSumAct:
                        ret = TraceTypes.RsSumAct;
                        break;
                    case TraceType.RsMaxAct:
                        ret = TraceTypes.RsMaxAct;
                        break;
                    case TraceType.Rs0Act:
                        ret = TraceTypes.Rs0Act;
                        break;
                    case TraceType.Rs1Act:
                        ret = TraceTypes.Rs1Act;
                        break;
                    case TraceType.Rs2Act:
                        ret = TraceTypes.Rs2Act;
                        break;
                    case TraceType.Rs3Act:
                        ret = TraceTypes.Rs3Act;
                        break;
                    // Avg group. Each prefix maps to the identically named TraceTypes member, for
                    // example RsSumAvg to RsSumAvg.
                    case TraceType.PssAvg:
                        ret = TraceTypes.PssAvg;
                        break;
                    case TraceType.SssAvg:
                        ret = TraceTypes.SssAvg;
                        break;
                    case TraceType.RsAvgAvg:
                        ret = TraceTypes.RsAvgAvg;
                        break;
                    case TraceType.RsSumAvg:
                        ret = TraceTypes.RsSumAvg;
                        break;
                    case TraceType.RsMaxAvg:
                        ret = TraceTypes.RsMaxAvg;
                        break;
                    case TraceType.Rs0Avg:
                        ret = TraceTypes.Rs0Avg;
                        break;
                    case TraceType.Rs1Avg:
                        ret = TraceTypes.Rs1Avg;
                        break;
                    case TraceType.Rs2Avg:
                        ret = TraceTypes.Rs2Avg;
                        break;
                    case TraceType.Rs3Avg:
                        ret = TraceTypes.Rs3Avg;
                        break;
                    // Max group. RsMaxMax here is the RsMax prefix with the Max suffix, a value
                    // separate from the bare Max case above.
                    case TraceType.PssMax:
                        ret = TraceTypes.PssMax;
                        break;
                    case TraceType.SssMax:
                        ret = TraceTypes.SssMax;
                        break;
                    case TraceType.RsAvgMax:
                        ret = TraceTypes.RsAvgMax;
                        break;
                    case TraceType.RsSumMax:
                        ret = TraceTypes.RsSumMax;
                        break;
                    case TraceType.RsMaxMax:
                        ret = TraceTypes.RsMaxMax;
                        break;
                    case TraceType.Rs0Max:
                        ret = TraceTypes.Rs0Max;
                        break;
                    case TraceType.Rs1Max:
                        ret = TraceTypes.Rs1Max;
                        break;
                    case TraceType.Rs2Max:
                        ret = TraceTypes.Rs2Max;
                        break;
                    case TraceType.Rs3Max:
                        ret = TraceTypes.Rs3Max;
                        break;
                    // Min group, with the same nine prefixes in the same order as the other groups
                    // in this method.
                    case TraceType.PssMin:
                        ret = TraceTypes.PssMin;
                        break;
                    case TraceType.SssMin:
                        ret = TraceTypes.SssMin;
                        break;
                    case TraceType.RsAvgMin:
                        ret = TraceTypes.RsAvgMin;
                        break;
                    case TraceType.RsSumMin:
                        ret = TraceTypes.RsSumMin;
                        break;
                    case TraceType.RsMaxMin:
                        ret = TraceTypes.RsMaxMin;
                        break;
                    case TraceType.Rs0Min:
                        ret = TraceTypes.Rs0Min;
                        break;
                    case TraceType.Rs1Min:
                        ret = TraceTypes.Rs1Min;
                        break;
                    case TraceType.Rs2Min:
                        ret = TraceTypes.Rs2Min;
                        break;
                    case TraceType.Rs3Min:
                        ret = TraceTypes.Rs3Min;
                        break;
                    // MnA group. The prefixed forms map label for label, so PssMnA stays PssMnA,
                    // unlike the bare Min_Avg case above, which becomes MnA.
                    case TraceType.PssMnA:
                        ret = TraceTypes.PssMnA;
                        break;
                    case TraceType.SssMnA:
                        ret = TraceTypes.SssMnA;
                        break;
                    case TraceType.RsAvgMnA:
                        ret = TraceTypes.RsAvgMnA;
                        break;
                    case TraceType.RsSumMnA:
                        ret = TraceTypes.RsSumMnA;
                        break;
                    case TraceType.RsMaxMnA:
                        ret = TraceTypes.RsMaxMnA;
                        break;
                    case TraceType.Rs0MnA:
                        ret = TraceTypes.Rs0MnA;
                        break;
                    case TraceType.Rs1MnA:
                        ret = TraceTypes.Rs1MnA;
                        break;
                    case TraceType.Rs2MnA:
                        ret = TraceTypes.Rs2MnA;
                        break;
                    case TraceType.Rs3MnA:
                        ret = TraceTypes.Rs3MnA;
                        break;
                    // MxA group. The prefixed forms keep the short MxA spelling on both sides, so
                    // only the bare Max_Avg needs renaming.
                    case TraceType.PssMxA:
                        ret = TraceTypes.PssMxA;
                        break;
                    case TraceType.SssMxA:
                        ret = TraceTypes.SssMxA;
                        break;
                    case TraceType.RsAvgMxA:
                        ret = TraceTypes.RsAvgMxA;
                        break;
                    case TraceType.RsSumMxA:
                        ret = TraceTypes.RsSumMxA;
                        break;
                    case TraceType.RsMaxMxA:
                        ret = TraceTypes.RsMaxMxA;
                        break;
                    case TraceType.Rs0MxA:
                        ret = TraceTypes.Rs0MxA;
                        break;
                    case TraceType.Rs1MxA:
                        ret = TraceTypes.Rs1MxA;
                        break;
                    case TraceType.Rs2MxA:
                        ret = TraceTypes.Rs2MxA;
                        break;
                    case TraceType.Rs3MxA:
                        ret = TraceTypes.Rs3MxA;
                        break;
                    // Std group, closing the nine-prefix block at Rs3Std in this method's order.
                    case TraceType.PssStd:
                        ret = TraceTypes.PssStd;
                        break;
                    case TraceType.SssStd:
                        ret = TraceTypes.SssStd;
                        break;
                    case TraceType.RsAvgStd:
                        ret = TraceTypes.RsAvgStd;
                        break;
                    case TraceType.RsSumStd:
                        ret = TraceTypes.RsSumStd;
                        break;
                    case TraceType.RsMaxStd:
                        ret = TraceTypes.RsMaxStd;
                        break;
                    case TraceType.Rs0Std:
                        ret = TraceTypes.Rs0Std;
                        break;
                    case TraceType.Rs1Std:
                        ret = TraceTypes.Rs1Std;
                        break;
                    case TraceType.Rs2Std:
                        ret = TraceTypes.Rs2Std;
                        break;
                    case TraceType.Rs3Std:
                        ret = TraceTypes.Rs3Std;
                        break;
                    // These are the same ten Sss prefixes and seven suffixes as the second block
                    // of GetTraceTypeAlritra, in the same order: SssMax, SssSum, then Sss0 to Sss7
                    // within each suffix.
                    case TraceType.SssMaxAct:
                        // SssMaxAct opens the 70-case block, which has seven suffix groups of ten
                        // prefixes each, running from SssMax through Sss7.
                        ret = TraceTypes.SssMaxAct;
                        break;
                    case TraceType.SssSumAct:
                        ret = TraceTypes.SssSumAct;
                        break;
                    case TraceType.Sss0Act:
                        ret = TraceTypes.Sss0Act;
                        break;
                    case TraceType.Sss1Act:
                        ret = TraceTypes.Sss1Act;
                        break;
                    case TraceType.Sss2Act:
                        ret = TraceTypes.Sss2Act;
                        break;
                    case TraceType.Sss3Act:
                        ret = TraceTypes.Sss3Act;
                        break;
                    case TraceType.Sss4Act:
                        ret = TraceTypes.Sss4Act;
                        break;
                    case TraceType.Sss5Act:
                        ret = TraceTypes.Sss5Act;
                        break;
                    case TraceType.Sss6Act:
                        ret = TraceTypes.Sss6Act;
                        break;
                    case TraceType.Sss7Act:
                        ret = TraceTypes.Sss7Act;
                        break;
                    // Avg group for the Sss-based prefixes, following the same ten-label sequence
                    // as the Act group.
                    case TraceType.SssMaxAvg:
                        ret = TraceTypes.SssMaxAvg;
                        break;
                    case TraceType.SssSumAvg:
                        ret = TraceTypes.SssSumAvg;
                        break;
                    case TraceType.Sss0Avg:
                        ret = TraceTypes.Sss0Avg;
                        break;
                    case TraceType.Sss1Avg:
                        ret = TraceTypes.Sss1Avg;
                        break;
                    case TraceType.Sss2Avg:
                        ret = TraceTypes.Sss2Avg;
                        break;
                    case TraceType.Sss3Avg:
                        ret = TraceTypes.Sss3Avg;
                        break;
                    case TraceType.Sss4Avg:
                        ret = TraceTypes.Sss4Avg;
                        break;
                    case TraceType.Sss5Avg:
                        ret = TraceTypes.Sss5Avg;
                        break;
                    case TraceType.Sss6Avg:
                        ret = TraceTypes.Sss6Avg;
                        break;
                    case TraceType.Sss7Avg:
                        ret = TraceTypes.Sss7Avg;
                        break;
                    // SssMaxMax belongs to this block, while SssMax itself is handled in the Max
                    // group of the previous block.
                    case TraceType.SssMaxMax:
                        ret = TraceTypes.SssMaxMax;
                        break;
                    case TraceType.SssSumMax:
                        ret = TraceTypes.SssSumMax;
                        break;
                    case TraceType.Sss0Max:
                        ret = TraceTypes.Sss0Max;
                        break;
                    case TraceType.Sss1Max:
                        ret = TraceTypes.Sss1Max;
                        break;
                    case TraceType.Sss2Max:
                        ret = TraceTypes.Sss2Max;
                        break;
                    case TraceType.Sss3Max:
                        ret = TraceTypes.Sss3Max;
                        break;
                    case TraceType.Sss4Max:
                        ret = TraceTypes.Sss4Max;
                        break;
                    case TraceType.Sss5Max:
                        ret = TraceTypes.Sss5Max;
                        break;
                    case TraceType.Sss6Max:
                        ret = TraceTypes.Sss6Max;
                        break;
                    case TraceType.Sss7Max:
                        ret = TraceTypes.Sss7Max;
                        break;
                    // Min group for the Sss-based prefixes.
                    case TraceType.SssMaxMin:
                        ret = TraceTypes.SssMaxMin;
                        break;
                    case TraceType.SssSumMin:
                        ret = TraceTypes.SssSumMin;
                        break;
                    case TraceType.Sss0Min:
                        ret = TraceTypes.Sss0Min;
                        break;
                    case TraceType.Sss1Min:
                        ret = TraceTypes.Sss1Min;
                        break;
                    case TraceType.Sss2Min:
                        ret = TraceTypes.Sss2Min;
                        break;
                    case TraceType.Sss3Min:
                        ret = TraceTypes.Sss3Min;
                        break;
                    case TraceType.Sss4Min:
                        ret = TraceTypes.Sss4Min;
                        break;
                    case TraceType.Sss5Min:
                        ret = TraceTypes.Sss5Min;
                        break;
                    case TraceType.Sss6Min:
                        ret = TraceTypes.Sss6Min;
                        break;
                    case TraceType.Sss7Min:
                        ret = TraceTypes.Sss7Min;
                        break;
                    // MnA group. The short spelling is kept on both sides.
                    case TraceType.SssMaxMnA:
                        ret = TraceTypes.SssMaxMnA;
                        break;
                    case TraceType.SssSumMnA:
                        ret = TraceTypes.SssSumMnA;
                        break;
                    case TraceType.Sss0MnA:
                        ret = TraceTypes.Sss0MnA;
                        break;
                    case TraceType.Sss1MnA:
                        ret = TraceTypes.Sss1MnA;
                        break;
                    case TraceType.Sss2MnA:
                        ret = TraceTypes.Sss2MnA;
                        break;
                    case TraceType.Sss3MnA:
                        ret = TraceTypes.Sss3MnA;
                        break;
                    case TraceType.Sss4MnA:
                        ret = TraceTypes.Sss4MnA;
                        break;
                    case TraceType.Sss5MnA:
                        ret = TraceTypes.Sss5MnA;
                        break;
                    case TraceType.Sss6MnA:
                        ret = TraceTypes.Sss6MnA;
                        break;
                    case TraceType.Sss7MnA:
                        ret = TraceTypes.Sss7MnA;
                        break;
                    // MxA group. The short spelling is kept on both sides.
                    case TraceType.SssMaxMxA:
                        ret = TraceTypes.SssMaxMxA;
                        break;
                    case TraceType.SssSumMxA:
                        ret = TraceTypes.SssSumMxA;
                        break;
                    case TraceType.Sss0MxA:
                        ret = TraceTypes.Sss0MxA;
                        break;
                    case TraceType.Sss1MxA:
                        ret = TraceTypes.Sss1MxA;
                        break;
                    case TraceType.Sss2MxA:
                        ret = TraceTypes.Sss2MxA;
                        break;
                    case TraceType.Sss3MxA:
                        ret = TraceTypes.Sss3MxA;
                        break;
                    case TraceType.Sss4MxA:
                        ret = TraceTypes.Sss4MxA;
                        break;
                    case TraceType.Sss5MxA:
                        ret = TraceTypes.Sss5MxA;
                        break;
                    case TraceType.Sss6MxA:
                        ret = TraceTypes.Sss6MxA;
                        break;
                    case TraceType.Sss7MxA:
                        ret = TraceTypes.Sss7MxA;
                        break;
                    // Std group. Sss7Std, the tenth case of this group, ends the table at 147
                    // cases.
                    case TraceType.SssMaxStd:
                        ret = TraceTypes.SssMaxStd;
                        break;
                    case TraceType.SssSumStd:
                        ret = TraceTypes.SssSumStd;
                        break;
                    case TraceType.Sss0Std:
                        ret = TraceTypes.Sss0Std;
                        break;
                    case TraceType.Sss1Std:
                        ret = TraceTypes.Sss1Std;
                        break;
                    case TraceType.Sss2Std:
                        ret = TraceTypes.Sss2Std;
                        break;
                    case TraceType.Sss3Std:
                        ret = TraceTypes.Sss3Std;
                        break;
                    case TraceType.Sss4Std:
                        ret = TraceTypes.Sss4Std;
                        break;
                    case TraceType.Sss5Std:
                        ret = TraceTypes.Sss5Std;
                        break;
                    case TraceType.Sss6Std:
                        ret = TraceTypes.Sss6Std;
                        break;
                    case TraceType.Sss7Std:
                        ret = TraceTypes.Sss7Std;
                        break;
                    // Any TraceType value without a case here, including any member of TraceType
                    // not listed in this table, leaves ret at Act.
                    default:
                        break;
                }

            }
            catch (Exception e)
            {

                // Rethrows whatever the try block raised, so the Act fallback is reached only
                // through the default branch and never through an error.
                throw e;
            }

            // For example, TraceType.Sss5Std returns TraceTypes.Sss5Std, TraceType.SAvg returns
            // TraceTypes.SpA, and an unlisted value returns TraceTypes.Act.
            return ret;
        }

    }
}
