/*
 * Supplies an evaluation result as text: availability, a title, four parameter names each paired
 * with a value string, and the result string.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    public interface IEvaluationResultData
    {
        bool Available { get; }
        string EvaluationResultTitle { get; }
        string EvaluationParam1Name { get; }
        string EvaluationParam2Name { get; }
        string EvaluationParam3Name { get; }
        string EvaluationParam4Name { get; }
        /// <summary>
        /// Each EvaluationParamNName pairs with EvaluationParamN of the same number, and all values
        /// are preformatted strings, not numbers.
        /// </summary>
        string EvaluationParam1 { get; }
        string EvaluationParam2 { get; }
        string EvaluationParam3 { get; }
        string EvaluationParam4 { get; }
        string EvaluationResult { get; }
    }
}
