using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the scope table: the values of all traces at one point in time.
    /// </summary>
    public interface ITraceCollectionRowScope
    {
        float Act { get; }
        float Max { get; }
        float MxA { get; }
        float Avg { get; }
        float MnA { get; }
        float Min { get; }
        bool Overdriven { get; }
        float Std { get; }
        float I { get; }
        float Q { get; }
    }
}

