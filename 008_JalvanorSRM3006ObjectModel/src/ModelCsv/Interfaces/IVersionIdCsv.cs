using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelCsv.Interfaces
{
    /// <summary>
    /// A version record of a CSV file.
    /// </summary>
    public interface IVersionIdCsv
    {
        /// <summary>
        /// The version
        /// </summary>
        IVersionId VersionId { get; }
    }
}
