/*
 * An empty subclass that gives the three-level chain of LTE TDD info strings a single concrete
 * name.
 */
namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    #region using
    #endregion using

    public class LteTDDGeneralInfo : GeneralInfoTraceSpecificLteTDD
    {
    }
}
