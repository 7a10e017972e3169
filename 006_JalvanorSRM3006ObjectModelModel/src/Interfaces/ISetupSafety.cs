/*
 * Safety setup adding averaging, display type, detail or condensed resolution, noise suppression,
 * and RBW with its manual, individual or auto mode.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupSafety : ISetupCommon
  {
    IAveragingMethod AveragingMethod { get; }

    DisplayType DisplayType { get; }

    MeasurementResolution MeasurementResolution { get; }

    INoiseSuppression NoiseSuppression { get; }

    double Rbw { get; }

    RbwMode RbwMode { get; }
  }
}
