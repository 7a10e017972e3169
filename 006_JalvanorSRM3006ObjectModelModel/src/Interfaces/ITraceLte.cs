/*
 * An LTE value trace with signal type, selection flag, LTE parameters and additional analog and
 * total values.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceLte
    : ITraceAsValues
  {
    bool SignalSelected { get; }

    SignalTypes SignalType { get; }

    ITraceParamsLte TraceParamsLte { get; }

    IValuesLteAdditional ValuesLteAdditional { get; }
  }
}
