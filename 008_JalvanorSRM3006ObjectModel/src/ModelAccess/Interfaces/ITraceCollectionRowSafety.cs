using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the safety evaluation table: the values of all traces for one service.
    /// </summary>
    public interface ITraceCollectionRowSafety
    {
        float Act { get; }
        NoiseFlag ActNF { get; }
        float Max { get; }
        NoiseFlag MaxNF { get; }
        float MxA { get; }
        NoiseFlag MxANF { get; }
        float Avg { get; }
        NoiseFlag AvgNF { get; }
        float MnA { get; }
        NoiseFlag MnANF { get; }
        float Min { get; }
        NoiseFlag MinNF { get; }
        float SpA { get; }
        NoiseFlag SpANF { get; }
        string Service { get; }
        double Fmin { get; }
        double Fmax { get; }
        double Rbw { get; }
        float Std { get; }
    }
}

