/*
 * A trace whose items are ITraceValue, together with that trace's parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceAsValues
    : ITrace<ITraceValue>
  {
    ITraceParams TraceParams { get; }
  }
}
