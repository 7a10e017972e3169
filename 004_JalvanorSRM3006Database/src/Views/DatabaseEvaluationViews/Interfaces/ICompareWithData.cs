/*
 * Supplies only the title text for an expandable panel.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface ICompareWithData
    {
        string ExpandablePanelTitle { get; }
    }
}
