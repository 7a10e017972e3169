/*
 * Power correction factor together with whether that correction is switched on.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IPowerCorrection
  {
    float CorrectionFactor { get; }

    bool isCorrectionOn { get; }
  }
}
