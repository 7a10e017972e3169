using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the spectrum table: the values of all traces at one frequency.
    /// </summary>
    public interface ITraceCollectionRowSpectrum
    {
        float Act { get; }
        float Max { get; }
        float MxA { get; }
        float Avg { get; }
        float MnA { get; }
        float Min { get; }
        float SpA { get; }
        float Std { get; }
    }
}

