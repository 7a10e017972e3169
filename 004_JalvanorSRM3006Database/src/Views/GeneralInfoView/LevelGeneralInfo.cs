/*
 * Level variant of the trace-specific general info, adding nothing to its base.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
  public class LevelGeneralInfo : GeneralInfoTraceSpecificLevel
  {
    #region Constructor

    public LevelGeneralInfo()
    {
    }
    #endregion Constructor
  }
}
