/*
 * Detail or condensed resolution used by ISetupSafety, where Detail is 0 and the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum MeasurementResolution
  {
    Detail,
    Condensed
  }
}
