/*
 * Scope setup adding centre frequency, RBW, VBW with its mode, and trigger settings from
 * ITriggerData.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupScope : ISetupCommon
  {
    double Fcent { get; }

    double Rbw { get; }

    double Vbw { get; }

    VbwMode VbwMode { get; }

    ITriggerData TriggerData { get; }
  }
}
