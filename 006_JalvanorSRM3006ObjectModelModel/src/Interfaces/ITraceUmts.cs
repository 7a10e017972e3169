/*
 * A value trace with UMTS parameters and additional analog and total values.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceUmts : ITraceAsValues
  {
    ITraceParamsUmts TraceParamsUmts { get; }

    IValuesUmtsAdditional ValuesUmtsAdditional { get; }
  }
}
