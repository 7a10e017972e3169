using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Builds the information a dataset is first attached with.
    /// </summary>
    public static class AttachedInfoModelBuilder
    {
        /// <summary>
        /// The attached information of a dataset shown for the first time: no note and no images;
        /// the location is the GPS position the device recorded, if it had one.
        /// </summary>
        /// <param name="aSubMeasurement">the dataset</param>
        public static IAttachedInfoModel GetInitializedAttachedInfoModel(ISubMeasurement aSubMeasurement)
        {
            IDatasetInfo datasetInfo = aSubMeasurement.DatasetInfo;
            if (datasetInfo == null || !datasetInfo.GpsDataAvailable || datasetInfo.Gps == null)
            {
                return new AttachedInfoModel();
            }

            return new AttachedInfoModel(new LocationDescriptionModel(string.Empty, string.Empty, datasetInfo.Gps.GpsLatitude,
                datasetInfo.Gps.GpsLongitude, string.Empty));
        }
    }
}
