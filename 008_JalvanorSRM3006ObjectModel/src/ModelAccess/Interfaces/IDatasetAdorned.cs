using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A dataset's store together with its adornments (evaluation and view options).
    /// </summary>
    public interface IDatasetAdorned
    {
        /// <summary>
        /// Store holding the dataset
        /// </summary>
        IDatabaseBase Database { get; set; }

        /// <summary>
        /// Evaluation settings
        /// </summary>
        IEvaluationSetModel EvaluationSetModel { get; set; }

        /// <summary>
        /// View options
        /// </summary>
        IViewOptionsModel ViewOptionsModel { get; set; }
    }
}
