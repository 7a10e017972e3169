using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the condensed safety evaluation table: the values of all traces for one group of services.
    /// </summary>
    public interface ITraceCollectionRowSafetyCon
    {
        float Act { get; }
        NoiseFlag ActNF { get; }
        string ActGroup { get; }
        float Max { get; }
        NoiseFlag MaxNF { get; }
        string MaxGroup { get; }
        float MxA { get; }
        NoiseFlag MxANF { get; }
        string MxAGroup { get; }
        float Avg { get; }
        NoiseFlag AvgNF { get; }
        string AvgGroup { get; }
        float MnA { get; }
        NoiseFlag MnANF { get; }
        string MnAGroup { get; }
        float Min { get; }
        NoiseFlag MinNF { get; }
        string MinGroup { get; }
        float SpA { get; }
        NoiseFlag SpANF { get; }
        string SpAGroup { get; }
        float Std { get; }
        string StdGroup { get; }
    }
}

