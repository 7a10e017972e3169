using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionSafetyCon : ITraceCollection
  {
    /// <summary>
    /// Maps a group name to its index; getGroupName does the reverse.
    /// </summary>
    int getGroupIndex(string aGroupName);

    string getGroupName(int aGroupIndex);
    //
    // Zusammenfassung:
    //     Returns a trace of the collection.
    //
    // Parameter:
    //   aTraceType:
    //     The trace type of the returned trace.
    //
    // Gibt zurück:
    //     A trace of the trace collection.
    new ITraceSafetyCon GetTrace(TraceTypes aTraceType);

    /// <summary>
    /// Overloads by name and by index, so the same group can be reached through either key.
    /// </summary>
    IList<IServiceInfoOfServiceWithinGroup> getServices(string aGroupName);

    IList<IServiceInfoOfServiceWithinGroup> getServices(int aGroupIndex);

    /// <summary>
    /// Whether the OthersValuesSticky values can be used.
    /// </summary>
    bool IsOthersValueValid { get; }

    IList<ITraceValueSafetyCon> OthersValuesSticky { get; set; }

    ITraceCollectionParamsSafetyCon TraceCollectionParamsSafetyCon { get; }
  }
}
