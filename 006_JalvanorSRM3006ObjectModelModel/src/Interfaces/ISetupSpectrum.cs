/*
 * Spectrum setup adding a frequency span from Fmin to Fmax, RBW, VBW with its mode, and an
 * averaging method.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupSpectrum : ISetupCommon
  {
    IAveragingMethod AveragingMethod { get; }

    double Fmax { get; }

    double Fmin { get; }

    double Rbw { get; }

    double Vbw { get; }

    VbwMode VbwMode { get; }
  }
}
