/*
 * Level recorder setup adding centre frequency, RBW, VBW with its mode, RMS averaging time and
 * noise suppression to the common settings.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupLevelRecorder : ISetupCommon
  {
    double Fcent { get; }

    INoiseSuppression NoiseSuppression { get; }

    double Rbw { get; }

    double RmsAvgTime { get; }

    double Vbw { get; }

    VbwMode VbwMode { get; }
  }
}
