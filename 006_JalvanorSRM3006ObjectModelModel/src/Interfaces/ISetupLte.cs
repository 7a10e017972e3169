/*
 * LTE setup adding averaging, noise suppression, power correction, centre frequency and RBW;
 * unlike the other setup values, CellSync and CpLength are settable.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupLte : ISetupCommon
  {
    IAveragingMethod AveragingMethod { get; }

    CellSync CellSync { get; set; }

    CpLength CpLength { get; set; }

    double Fcent { get; }

    INoiseSuppression NoiseSuppression { get; }

    IPowerCorrection PowerCorrection { get; }

    double Rbw { get; }
  }
}
