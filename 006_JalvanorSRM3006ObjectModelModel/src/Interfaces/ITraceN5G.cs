/*
 * An N5G value trace with signal type, selection flag, N5G parameters and additional analog and
 * total values.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceN5G
     : ITraceAsValues
  {
    bool SignalSelected { get; }

    SignalTypes SignalType { get; }

    ITraceParamsN5G TraceParamsN5G { get; }

    IValuesAdditionalN5G ValuesN5GAdditional { get; }
  }
}
