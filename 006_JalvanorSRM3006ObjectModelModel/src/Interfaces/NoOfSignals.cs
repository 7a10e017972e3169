/*
 * Number of signal types: 9 in general and 10 for N5G.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public static class NoOfSignals
  {
    public const int NoOfSignalsTypes = 9;
    public const int NoOfSignalsTypesN5G = 10;
  };
}
