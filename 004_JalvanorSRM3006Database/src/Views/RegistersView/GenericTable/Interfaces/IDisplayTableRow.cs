/*
 * Describes one row of a display table as read-only strings, each value already formatted by the
 * implementer. Besides Index and Identifier, a first block carries Fmin, Fmax, Rbw, the statistics
 * Act, Max, MxA, Avg, MnA, Min, SpA and Std, then Rel and NoOfAnt. Nineteen further blocks repeat
 * seven statistics each (Act, Max, MxA, Avg, MnA, Min, Std) under the prefixes Pss, Rs0 to Rs3,
 * RsAvg, RsMax, RsSum, Sss, SssMax, SssSum and Sss0 to Sss7, making 148 getters in all. Nothing
 * here is numeric, so ordering or comparing rows through this interface is by text.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces
{
    /// <summary>
    /// Interface for one row of the Display table.
    /// </summary>
    public interface IDisplayTableRow
    {
        /// <summary>
        /// Index is a string like every other member, so a caller that wants numeric order must
        /// parse it first.
        /// </summary>
        string Index { get; }
        string Identifier { get; }

        /// <summary>
        /// Fmin, Fmax and Rbw open the first block, which is the only block with SpA, Rel and
        /// NoOfAnt.
        /// </summary>
        string FminFormatted { get; }
        string FmaxFormatted { get; }
        string RbwFormatted { get; }
        string ActFormatted { get; }
        string MaxFormatted { get; }
        string MxAFormatted { get; }
        string AvgFormatted { get; }
        string MnAFormatted { get; }
        string MinFormatted { get; }
        string SpAFormatted { get; }
        string StdFormatted { get; }
        string RelFormatted { get; }
        string NoOfAntFormatted { get; }

        /// <summary>
        /// The Pss block sets the seven-statistic order (Act, Max, MxA, Avg, MnA, Min, Std) that
        /// every later block keeps.
        /// </summary>
        string PssActFormatted { get; }
        string PssMaxFormatted { get; }
        string PssMxAFormatted { get; }
        string PssAvgFormatted { get; }
        string PssMnAFormatted { get; }
        string PssMinFormatted { get; }
        string PssStdFormatted { get; }

        /// <summary>
        /// Rs0 to Rs3 are four numbered blocks; adding a fifth would need seven new members here
        /// and in every implementer of the interface.
        /// </summary>
        string Rs0ActFormatted { get; }
        string Rs0MaxFormatted { get; }
        string Rs0MxAFormatted { get; }
        string Rs0AvgFormatted { get; }
        string Rs0MnAFormatted { get; }
        string Rs0MinFormatted { get; }
        string Rs0StdFormatted { get; }

        string Rs1ActFormatted { get; }
        string Rs1MaxFormatted { get; }
        string Rs1MxAFormatted { get; }
        string Rs1AvgFormatted { get; }
        string Rs1MnAFormatted { get; }
        string Rs1MinFormatted { get; }
        string Rs1StdFormatted { get; }

        string Rs2ActFormatted { get; }
        string Rs2MaxFormatted { get; }
        string Rs2MxAFormatted { get; }
        string Rs2AvgFormatted { get; }
        string Rs2MnAFormatted { get; }
        string Rs2MinFormatted { get; }
        string Rs2StdFormatted { get; }

        string Rs3ActFormatted { get; }
        string Rs3MaxFormatted { get; }
        string Rs3MxAFormatted { get; }
        string Rs3AvgFormatted { get; }
        string Rs3MnAFormatted { get; }
        string Rs3MinFormatted { get; }
        string Rs3StdFormatted { get; }

        /// <summary>
        /// RsAvg, RsMax and RsSum are whole blocks of their own, each with its own Max, Avg and so
        /// on, which gives names such as RsAvgMaxFormatted and RsMaxAvgFormatted that differ only
        /// in order.
        /// </summary>
        string RsAvgActFormatted { get; }
        string RsAvgMaxFormatted { get; }
        string RsAvgMxAFormatted { get; }
        string RsAvgAvgFormatted { get; }
        string RsAvgMnAFormatted { get; }
        string RsAvgMinFormatted { get; }
        string RsAvgStdFormatted { get; }
        
        string RsMaxActFormatted { get; }
        string RsMaxMaxFormatted { get; }
        string RsMaxMxAFormatted { get; }
        string RsMaxAvgFormatted { get; }
        string RsMaxMnAFormatted { get; }
        string RsMaxMinFormatted { get; }
        string RsMaxStdFormatted { get; }

        string RsSumActFormatted { get; }
        string RsSumMaxFormatted { get; }
        string RsSumMxAFormatted { get; }
        string RsSumAvgFormatted { get; }
        string RsSumMnAFormatted { get; }
        string RsSumMinFormatted { get; }
        string RsSumStdFormatted { get; }

        /// <summary>
        /// The plain Sss block comes first, followed by the SssMax and SssSum blocks, which are
        /// laid out like the Rs aggregate blocks.
        /// </summary>
        string SssActFormatted { get; }
        string SssMaxFormatted { get; }
        string SssMxAFormatted { get; }
        string SssAvgFormatted { get; }
        string SssMnAFormatted { get; }
        string SssMinFormatted { get; }
        string SssStdFormatted { get; }

        string SssMaxActFormatted { get; }
        string SssMaxMaxFormatted { get; }
        string SssMaxMxAFormatted { get; }
        string SssMaxAvgFormatted { get; }
        string SssMaxMnAFormatted { get; }
        string SssMaxMinFormatted { get; }
        string SssMaxStdFormatted { get; }

        string SssSumActFormatted { get; }
        string SssSumMaxFormatted { get; }
        string SssSumMxAFormatted { get; }
        string SssSumAvgFormatted { get; }
        string SssSumMnAFormatted { get; }
        string SssSumMinFormatted { get; }
        string SssSumStdFormatted { get; }

        /// <summary>
        /// Sss0 to Sss7 are eight numbered blocks, twice as many as the numbered Rs blocks.
        /// </summary>
        string Sss0ActFormatted { get; }
        string Sss0MaxFormatted { get; }
        string Sss0MxAFormatted { get; }
        string Sss0AvgFormatted { get; }
        string Sss0MnAFormatted { get; }
        string Sss0MinFormatted { get; }
        string Sss0StdFormatted { get; }

        string Sss1ActFormatted { get; }
        string Sss1MaxFormatted { get; }
        string Sss1MxAFormatted { get; }
        string Sss1AvgFormatted { get; }
        string Sss1MnAFormatted { get; }
        string Sss1MinFormatted { get; }
        string Sss1StdFormatted { get; }

        string Sss2ActFormatted { get; }
        string Sss2MaxFormatted { get; }
        string Sss2MxAFormatted { get; }
        string Sss2AvgFormatted { get; }
        string Sss2MnAFormatted { get; }
        string Sss2MinFormatted { get; }
        string Sss2StdFormatted { get; }

        string Sss3ActFormatted { get; }
        string Sss3MaxFormatted { get; }
        string Sss3MxAFormatted { get; }
        string Sss3AvgFormatted { get; }
        string Sss3MnAFormatted { get; }
        string Sss3MinFormatted { get; }
        string Sss3StdFormatted { get; }

        /// <summary>
        /// Sss4 to Sss7 continue the same member pattern, so code that builds a name from a prefix
        /// plus a statistic covers all eight numbered blocks alike.
        /// </summary>
        string Sss4ActFormatted { get; }
        string Sss4MaxFormatted { get; }
        string Sss4MxAFormatted { get; }
        string Sss4AvgFormatted { get; }
        string Sss4MnAFormatted { get; }
        string Sss4MinFormatted { get; }
        string Sss4StdFormatted { get; }

        string Sss5ActFormatted { get; }
        string Sss5MaxFormatted { get; }
        string Sss5MxAFormatted { get; }
        string Sss5AvgFormatted { get; }
        string Sss5MnAFormatted { get; }
        string Sss5MinFormatted { get; }
        string Sss5StdFormatted { get; }

        string Sss6ActFormatted { get; }
        string Sss6MaxFormatted { get; }
        string Sss6MxAFormatted { get; }
        string Sss6AvgFormatted { get; }
        string Sss6MnAFormatted { get; }
        string Sss6MinFormatted { get; }
        string Sss6StdFormatted { get; }

        string Sss7ActFormatted { get; }
        string Sss7MaxFormatted { get; }
        string Sss7MxAFormatted { get; }
        string Sss7AvgFormatted { get; }
        string Sss7MnAFormatted { get; }
        string Sss7MinFormatted { get; }
        string Sss7StdFormatted { get; }
    }
}
