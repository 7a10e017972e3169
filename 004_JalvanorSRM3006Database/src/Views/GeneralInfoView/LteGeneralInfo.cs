namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Adds no members; the general info of an LTE (FDD) measurement holds the same setup,
    /// common-trace and trace-specific parts as LTE TDD, only its up/down link configuration stays
    /// empty.
    /// </summary>
    public class LteGeneralInfo : GeneralInfoTraceSpecificLteTDD
    {
    }
}
