/*
 * Describes one row of the UMTS table for a single code, giving per trace type a plain value and
 * also an analog value with its noise flag and a total value, plus whether the row is selected.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the UMTS table: the values of all traces for one scrambling code.
    /// </summary>
    public interface ITraceCollectionRowUmts
    {
        float Act { get; }
        float Max { get; }
        float MxA { get; }
        float Avg { get; }
        float MnA { get; }
        float Min { get; }
        float Std { get; }
        /// <summary>
        /// The code this row belongs to, and whether the row is picked.
        /// </summary>
        short Code { get; }
        bool IsSelected { get; }
        /// <summary>
        /// From here each trace type has three values: the analog value, its noise flag and the
        /// total; only the analog values carry a noise flag.
        /// </summary>
        float ActAnalog { get; }
        NoiseFlag ActAnalogNF { get; }
        float ActTotal { get; }
        float MaxAnalog { get; }
        NoiseFlag MaxAnalogNF { get; }
        float MaxTotal { get; }
        float MxA_Analog { get; }
        NoiseFlag MxA_AnalogNF { get; }
        float MxATotal { get; }
        float AvgAnalog { get; }
        NoiseFlag AvgAnalogNF { get; }
        float AvgTotal { get; }
        float MnA_Analog { get; }
        NoiseFlag MnA_AnalogNF { get; }
        float MnATotal { get; }
        float MinAnalog { get; }
        NoiseFlag MinAnalogNF { get; }
        float MinTotal { get; }
        /// <summary>
        /// Std follows the same pattern, with its own analog noise flag.
        /// </summary>
        float StdAnalog { get; }
        NoiseFlag StdAnalogNF { get; }
        float StdTotal { get; }
    }
}

