/*
 * Noise check result of a value, where Unchecked is 0 and the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum NoiseFlag
  {
    Unchecked,
    Low,
    Ok
  }
}
