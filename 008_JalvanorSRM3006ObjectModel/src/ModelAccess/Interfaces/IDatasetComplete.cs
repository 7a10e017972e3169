using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A dataset with all that belongs to it: frame, store and adornments, attached information.
    /// </summary>
    public interface IDatasetComplete
    {
        /// <summary>
        /// Frame of the dataset
        /// </summary>
        IMeasurementFrame MeasurementFrame { get; set; }

        /// <summary>
        /// The dataset (measurement data or screenshot), taken from the store by the frame's header; null if the store does not hold it
        /// </summary>
        IDataset Dataset { get; }

        /// <summary>
        /// Store and adornments
        /// </summary>
        IDatasetAdorned DatasetAdorned { get; }

        /// <summary>
        /// Attached information
        /// </summary>
        IAttachedInfoModel AttachedInfoModel { get; set; }

        /// <summary>
        /// Copy (frame copied, store and models shared)
        /// </summary>
        IDatasetComplete copy();
    }
}
