/*
 * Holds one value of type Y per trace type, all settable, so that a table row can be filled trace
 * by trace while it is built and read back afterwards.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The values of all traces at one index, for a table being built.
    /// </summary>
    public interface ITraceCollectionRowTmp<Y>
    {
        Y ActValue { get; set; }
        Y AvgValue { get; set; }
        Y MaxValue { get; set; }
        Y MaxAvgValue { get; set; }
        Y MaxPeakValue { get; set; }
        Y MaxRmsValue { get; set; }
        Y MinValue { get; set; }
        Y MinAvgValue { get; set; }
        Y PeakValue { get; set; }
        Y RmsValue { get; set; }
        Y SavgValue { get; set; }
        Y StdValue { get; set; }
        /// <summary>
        /// Besides the trace types, the row keeps an Others and a Total value.
        /// </summary>
        Y OthersValue { get; set; }
        Y TotalValue { get; set; }
        /// <summary>
        /// Reads or writes by trace type, so a loop over trace types can fill the row without
        /// naming each property.
        /// </summary>
        Y getValue(TraceTypes aTraceType);
        void setValue(TraceTypes aTraceType, Y aValue);
    }
}

