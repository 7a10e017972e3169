/*
 * N5G setup adding averaging method, centre frequency, noise suppression, Scs and sensitivity to
 * the common settings.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupN5G : ISetupCommon
  {
    IAveragingMethod AveragingMethod { get; }

    double Fcent { get; }

    INoiseSuppression NoiseSuppression { get; }

    double Scs { get; }

    Sensitivity Sensitivity { get; }
  }
}
