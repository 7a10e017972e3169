/*
 * LTE TDD setup adding an uplink/downlink configuration string; ISetupCommon is already inherited
 * through ISetupLte.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISetupLteTDD : ISetupLte, ISetupCommon
  { 
    string UpDownLinkConfig { get; }
  }
}
