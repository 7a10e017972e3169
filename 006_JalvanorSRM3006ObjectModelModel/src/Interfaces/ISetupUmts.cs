/*
 * UMTS setup adding averaging, display type, centre frequency, noise suppression and power
 * correction; unlike LTE, it has no RBW.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupUmts : ISetupCommon
  {
    IAveragingMethod AveragingMethod { get; }

    DisplayType DisplayType { get; }

    double Fcent { get; }

    INoiseSuppression NoiseSuppression { get; }

    IPowerCorrection PowerCorrection { get; }
  }
}
