/*
 * Exposes one LTE trace row as read-only properties: a cell identifier, a selection state, an
 * antenna count and then a fixed grid of float measurements. The grid has seven statistic groups
 * in this order: Act, Avg, Max, Min, MnA, MxA and Std. Each group lists the same nine signals in
 * the same order: Pss, Rs0, Rs1, Rs2, Rs3, RsAvg, RsMax, RsSum and Sss. Every signal in every
 * group has four members, so the grid holds 7 × 9 × 4 = 252 properties after the three leading
 * ones. With only getters, readers of a row cannot change it through this interface.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Adding a statistic or a signal means adding a full block of four members in each group, so
    /// that every name can still be built as signal, statistic, suffix.
    /// </summary>
    public interface ITraceCollectionRowLte
    {
        /// <summary>
        /// Stored as a short, so any cell number must fit the range −32768 to 32767.
        /// </summary>
        short CellId { get; }
        /// <summary>
        /// This is the only bool on the row; the interface itself says nothing of who sets it or
        /// when.
        /// </summary>
        bool IsSelected { get; }
        /// <summary>
        /// A short, like CellId. The interface does not tie this count to which of the Rs0 to Rs3
        /// members carry values, so callers must not assume unused ports read as zero.
        /// </summary>
        short NoOfAntennas { get; }
        /// <summary>
        /// The first block of four shows the pattern for the whole grid: the bare value, its Analog
        /// variant, a NoiseFlag for that Analog variant, and a Total.
        /// </summary>
        float PssAct { get; }
        float PssActAnalog { get; }
        /// <summary>
        /// The NoiseFlag type comes from the Model interfaces namespace imported above. Each flag
        /// pairs with the Analog float just before it, never with the bare value or the Total.
        /// </summary>
        NoiseFlag PssActAnalogNF { get; }
        /// <summary>
        /// Total is a separate property, not worked out here, so it need not equal any mix of
        /// PssAct and PssActAnalog.
        /// </summary>
        float PssActTotal { get; }
        float Rs0Act { get; }
        float Rs0ActAnalog { get; }
        NoiseFlag Rs0ActAnalogNF { get; }
        float Rs0ActTotal { get; }
        float Rs1Act { get; }
        float Rs1ActAnalog { get; }
        NoiseFlag Rs1ActAnalogNF { get; }
        float Rs1ActTotal { get; }
        float Rs2Act { get; }
        float Rs2ActAnalog { get; }
        NoiseFlag Rs2ActAnalogNF { get; }
        float Rs2ActTotal { get; }
        float Rs3Act { get; }
        float Rs3ActAnalog { get; }
        NoiseFlag Rs3ActAnalogNF { get; }
        float Rs3ActTotal { get; }
        float RsAvgAct { get; }
        float RsAvgActAnalog { get; }
        NoiseFlag RsAvgActAnalogNF { get; }
        float RsAvgActTotal { get; }
        float RsMaxAct { get; }
        float RsMaxActAnalog { get; }
        NoiseFlag RsMaxActAnalogNF { get; }
        float RsMaxActTotal { get; }
        float RsSumAct { get; }
        float RsSumActAnalog { get; }
        NoiseFlag RsSumActAnalogNF { get; }
        float RsSumActTotal { get; }
        float SssAct { get; }
        float SssActAnalog { get; }
        NoiseFlag SssActAnalogNF { get; }
        float SssActTotal { get; }
        /// <summary>
        /// The Avg group starts here and repeats the Act layout exactly, for example Rs2Avg,
        /// Rs2AvgAnalog, Rs2AvgAnalogNF and Rs2AvgTotal.
        /// </summary>
        float PssAvg { get; }
        float PssAvgAnalog { get; }
        NoiseFlag PssAvgAnalogNF { get; }
        float PssAvgTotal { get; }
        float Rs0Avg { get; }
        float Rs0AvgAnalog { get; }
        NoiseFlag Rs0AvgAnalogNF { get; }
        float Rs0AvgTotal { get; }
        float Rs1Avg { get; }
        float Rs1AvgAnalog { get; }
        NoiseFlag Rs1AvgAnalogNF { get; }
        float Rs1AvgTotal { get; }
        float Rs2Avg { get; }
        float Rs2AvgAnalog { get; }
        NoiseFlag Rs2AvgAnalogNF { get; }
        float Rs2AvgTotal { get; }
        float Rs3Avg { get; }
        float Rs3AvgAnalog { get; }
        NoiseFlag Rs3AvgAnalogNF { get; }
        float Rs3AvgTotal { get; }
        float RsAvgAvg { get; }
        float RsAvgAvgAnalog { get; }
        NoiseFlag RsAvgAvgAnalogNF { get; }
        float RsAvgAvgTotal { get; }
        float RsMaxAvg { get; }
        float RsMaxAvgAnalog { get; }
        NoiseFlag RsMaxAvgAnalogNF { get; }
        float RsMaxAvgTotal { get; }
        float RsSumAvg { get; }
        float RsSumAvgAnalog { get; }
        NoiseFlag RsSumAvgAnalogNF { get; }
        float RsSumAvgTotal { get; }
        float SssAvg { get; }
        float SssAvgAnalog { get; }
        NoiseFlag SssAvgAnalogNF { get; }
        float SssAvgTotal { get; }
        /// <summary>
        /// Max group. Within this and every other group, RsAvg, RsMax and RsSum come after Rs3 and
        /// before Sss.
        /// </summary>
        float PssMax { get; }
        float PssMaxAnalog { get; }
        NoiseFlag PssMaxAnalogNF { get; }
        float PssMaxTotal { get; }
        float Rs0Max { get; }
        float Rs0MaxAnalog { get; }
        NoiseFlag Rs0MaxAnalogNF { get; }
        float Rs0MaxTotal { get; }
        float Rs1Max { get; }
        float Rs1MaxAnalog { get; }
        NoiseFlag Rs1MaxAnalogNF { get; }
        float Rs1MaxTotal { get; }
        float Rs2Max { get; }
        float Rs2MaxAnalog { get; }
        NoiseFlag Rs2MaxAnalogNF { get; }
        float Rs2MaxTotal { get; }
        float Rs3Max { get; }
        float Rs3MaxAnalog { get; }
        NoiseFlag Rs3MaxAnalogNF { get; }
        float Rs3MaxTotal { get; }
        float RsAvgMax { get; }
        float RsAvgMaxAnalog { get; }
        NoiseFlag RsAvgMaxAnalogNF { get; }
        float RsAvgMaxTotal { get; }
        float RsMaxMax { get; }
        float RsMaxMaxAnalog { get; }
        NoiseFlag RsMaxMaxAnalogNF { get; }
        float RsMaxMaxTotal { get; }
        float RsSumMax { get; }
        float RsSumMaxAnalog { get; }
        NoiseFlag RsSumMaxAnalogNF { get; }
        float RsSumMaxTotal { get; }
        float SssMax { get; }
        float SssMaxAnalog { get; }
        NoiseFlag SssMaxAnalogNF { get; }
        float SssMaxTotal { get; }
        /// <summary>
        /// Min group, in the same nine-signal order as Max.
        /// </summary>
        float PssMin { get; }
        float PssMinAnalog { get; }
        NoiseFlag PssMinAnalogNF { get; }
        float PssMinTotal { get; }
        float Rs0Min { get; }
        float Rs0MinAnalog { get; }
        NoiseFlag Rs0MinAnalogNF { get; }
        float Rs0MinTotal { get; }
        float Rs1Min { get; }
        float Rs1MinAnalog { get; }
        NoiseFlag Rs1MinAnalogNF { get; }
        float Rs1MinTotal { get; }
        float Rs2Min { get; }
        float Rs2MinAnalog { get; }
        NoiseFlag Rs2MinAnalogNF { get; }
        float Rs2MinTotal { get; }
        float Rs3Min { get; }
        float Rs3MinAnalog { get; }
        NoiseFlag Rs3MinAnalogNF { get; }
        float Rs3MinTotal { get; }
        float RsAvgMin { get; }
        float RsAvgMinAnalog { get; }
        NoiseFlag RsAvgMinAnalogNF { get; }
        float RsAvgMinTotal { get; }
        float RsMaxMin { get; }
        float RsMaxMinAnalog { get; }
        NoiseFlag RsMaxMinAnalogNF { get; }
        float RsMaxMinTotal { get; }
        float RsSumMin { get; }
        float RsSumMinAnalog { get; }
        NoiseFlag RsSumMinAnalogNF { get; }
        float RsSumMinTotal { get; }
        float SssMin { get; }
        float SssMinAnalog { get; }
        NoiseFlag SssMinAnalogNF { get; }
        float SssMinTotal { get; }
        /// <summary>
        /// From here, MnA and MxA spell their analog members with an underscore, as PssMnA_Analog
        /// and PssMnA_AnalogNF. The matching Total has no underscore: PssMnATotal. Code that builds
        /// member names from text must handle both spellings.
        /// </summary>
        float PssMnA { get; }
        float PssMnA_Analog { get; }
        NoiseFlag PssMnA_AnalogNF { get; }
        /// <summary>
        /// This member keeps the no-underscore form even inside the underscore-spelled group.
        /// </summary>
        float PssMnATotal { get; }
        float Rs0MnA { get; }
        float Rs0MnA_Analog { get; }
        NoiseFlag Rs0MnA_AnalogNF { get; }
        float Rs0MnATotal { get; }
        float Rs1MnA { get; }
        float Rs1MnA_Analog { get; }
        NoiseFlag Rs1MnA_AnalogNF { get; }
        float Rs1MnATotal { get; }
        float Rs2MnA { get; }
        float Rs2MnA_Analog { get; }
        NoiseFlag Rs2MnA_AnalogNF { get; }
        float Rs2MnATotal { get; }
        float Rs3MnA { get; }
        float Rs3MnA_Analog { get; }
        NoiseFlag Rs3MnA_AnalogNF { get; }
        float Rs3MnATotal { get; }
        float RsAvgMnA { get; }
        float RsAvgMnA_Analog { get; }
        NoiseFlag RsAvgMnA_AnalogNF { get; }
        float RsAvgMnATotal { get; }
        float RsMaxMnA { get; }
        float RsMaxMnA_Analog { get; }
        NoiseFlag RsMaxMnA_AnalogNF { get; }
        float RsMaxMnATotal { get; }
        float RsSumMnA { get; }
        float RsSumMnA_Analog { get; }
        NoiseFlag RsSumMnA_AnalogNF { get; }
        float RsSumMnATotal { get; }
        float SssMnA { get; }
        float SssMnA_Analog { get; }
        NoiseFlag SssMnA_AnalogNF { get; }
        float SssMnATotal { get; }
        /// <summary>
        /// MxA group, with the same underscore spelling for its Analog and AnalogNF members as MnA.
        /// </summary>
        float PssMxA { get; }
        float PssMxA_Analog { get; }
        NoiseFlag PssMxA_AnalogNF { get; }
        float PssMxATotal { get; }
        float Rs0MxA { get; }
        float Rs0MxA_Analog { get; }
        NoiseFlag Rs0MxA_AnalogNF { get; }
        float Rs0MxATotal { get; }
        float Rs1MxA { get; }
        float Rs1MxA_Analog { get; }
        NoiseFlag Rs1MxA_AnalogNF { get; }
        float Rs1MxATotal { get; }
        float Rs2MxA { get; }
        float Rs2MxA_Analog { get; }
        NoiseFlag Rs2MxA_AnalogNF { get; }
        float Rs2MxATotal { get; }
        float Rs3MxA { get; }
        float Rs3MxA_Analog { get; }
        NoiseFlag Rs3MxA_AnalogNF { get; }
        float Rs3MxATotal { get; }
        float RsAvgMxA { get; }
        float RsAvgMxA_Analog { get; }
        NoiseFlag RsAvgMxA_AnalogNF { get; }
        float RsAvgMxATotal { get; }
        float RsMaxMxA { get; }
        float RsMaxMxA_Analog { get; }
        NoiseFlag RsMaxMxA_AnalogNF { get; }
        float RsMaxMxATotal { get; }
        float RsSumMxA { get; }
        float RsSumMxA_Analog { get; }
        NoiseFlag RsSumMxA_AnalogNF { get; }
        float RsSumMxATotal { get; }
        float SssMxA { get; }
        float SssMxA_Analog { get; }
        NoiseFlag SssMxA_AnalogNF { get; }
        float SssMxATotal { get; }
        /// <summary>
        /// The Std group is the last one and goes back to the plain spelling without an underscore,
        /// as in PssStdAnalog.
        /// </summary>
        float PssStd { get; }
        float PssStdAnalog { get; }
        NoiseFlag PssStdAnalogNF { get; }
        float PssStdTotal { get; }
        float Rs0Std { get; }
        float Rs0StdAnalog { get; }
        NoiseFlag Rs0StdAnalogNF { get; }
        float Rs0StdTotal { get; }
        float Rs1Std { get; }
        float Rs1StdAnalog { get; }
        NoiseFlag Rs1StdAnalogNF { get; }
        float Rs1StdTotal { get; }
        float Rs2Std { get; }
        float Rs2StdAnalog { get; }
        NoiseFlag Rs2StdAnalogNF { get; }
        float Rs2StdTotal { get; }
        float Rs3Std { get; }
        float Rs3StdAnalog { get; }
        NoiseFlag Rs3StdAnalogNF { get; }
        float Rs3StdTotal { get; }
        float RsAvgStd { get; }
        float RsAvgStdAnalog { get; }
        NoiseFlag RsAvgStdAnalogNF { get; }
        float RsAvgStdTotal { get; }
        float RsMaxStd { get; }
        float RsMaxStdAnalog { get; }
        NoiseFlag RsMaxStdAnalogNF { get; }
        float RsMaxStdTotal { get; }
        float RsSumStd { get; }
        float RsSumStdAnalog { get; }
        NoiseFlag RsSumStdAnalogNF { get; }
        float RsSumStdTotal { get; }
        float SssStd { get; }
        float SssStdAnalog { get; }
        NoiseFlag SssStdAnalogNF { get; }
        /// <summary>
        /// This is the last of the 252 grid members. Any code that walks the grid in declaration
        /// order ends at the Sss member of the Std group.
        /// </summary>
        float SssStdTotal { get; }
    }
}
