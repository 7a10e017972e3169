using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelCsv.Interfaces
{
    /// <summary>
    /// A dataset id record of a CSV file.
    /// </summary>
    public interface IDatasetIdCsv
    {
        /// <summary>
        /// The dataset id
        /// </summary>
        IDatasetId DatasetId { get; }
    }
}
