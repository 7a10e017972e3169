/*
 * Lists four demodulation modes, each pinned to an explicit integer code from 0 to 3.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum DemodMode
  {
    DEMOD_LSB=0,
    DEMOD_USB=1,
    DEMOD_AM=2,
    DEMOD_FM=3
  };
}
