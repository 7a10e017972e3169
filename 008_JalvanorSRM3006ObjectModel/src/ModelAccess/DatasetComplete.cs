using System;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// A dataset with all that belongs to it: its frame, its store with the adornments, and the
    /// attached information. The dataset itself is the one the store holds under the frame's
    /// header: a measurement dataset, or a screenshot (kept under subindex 1 of its measurement).
    /// </summary>
    [Serializable]
    public class DatasetComplete : IDatasetComplete
    {
        /// <summary>
        /// Subindex of the screenshot within its measurement
        /// </summary>
        private const int ScreenshotSubIndex = 1;

        private IMeasurementFrame _measurementFrame;
        private readonly IDatasetAdorned _datasetAdorned;
        private IAttachedInfoModel _attachedInfoModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aMeasurementFrame">frame of the dataset</param>
        /// <param name="aDatasetAdorned">store and adornments</param>
        /// <param name="aAttachedInfoModel">attached information</param>
        public DatasetComplete(IMeasurementFrame aMeasurementFrame, IDatasetAdorned aDatasetAdorned, IAttachedInfoModel aAttachedInfoModel)
        {
            _measurementFrame = aMeasurementFrame;
            _datasetAdorned = aDatasetAdorned;
            _attachedInfoModel = aAttachedInfoModel;
        }

        /// <summary>
        /// Frame of the dataset
        /// </summary>
        public IMeasurementFrame MeasurementFrame
        {
            get { return _measurementFrame; }
            set { _measurementFrame = value; }
        }

        /// <summary>
        /// The dataset, taken from the store by the frame's header; null if the store does not
        /// hold it
        /// </summary>
        public IDataset Dataset
        {
            get
            {
                IDatabaseBase database = _datasetAdorned == null ? null : _datasetAdorned.Database;
                if (_measurementFrame == null || database == null)
                {
                    return null;
                }

                IDatasetHeader datasetHeader = _measurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader;
                switch (_measurementFrame.MeasurementFrameDataType)
                {
                    case MeasurementFrameDataType.DatasetMeasurementAndSpectrum:
                        ISubMeasurement subMeasurement;
                        return database.SubMeasurements.TryGetValue(datasetHeader, out subMeasurement) ? subMeasurement : null;

                    case MeasurementFrameDataType.DatasetScreenshot:
                        IScreenshot screenshot;
                        if (database.Screenshots.TryGetValue(datasetHeader, out screenshot))
                        {
                            return screenshot;
                        }

                        return database.Screenshots.TryGetValue(GetScreenshotHeader(datasetHeader), out screenshot) ? screenshot : null;

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Store and adornments
        /// </summary>
        public IDatasetAdorned DatasetAdorned
        {
            get { return _datasetAdorned; }
        }

        /// <summary>
        /// Attached information
        /// </summary>
        public IAttachedInfoModel AttachedInfoModel
        {
            get { return _attachedInfoModel; }
            set { _attachedInfoModel = value; }
        }

        /// <summary>
        /// The header a screenshot is held under in its store: the measurement's header with the
        /// screenshot's subindex
        /// </summary>
        internal static IDatasetHeader GetScreenshotHeader(IDatasetHeader aDatasetHeader)
        {
            return new DatasetHeader(new DatasetId(aDatasetHeader.DatasetId.Index, ScreenshotSubIndex),
                aDatasetHeader.DeviceInfo, aDatasetHeader.MeasurementType, aDatasetHeader.NumberOfSubindices,
                aDatasetHeader.StoringDate, aDatasetHeader.StoringMode, aDatasetHeader.VoiceCommentAvailable);
        }

        /// <summary>
        /// Copy: the frame is copied, store and models are shared
        /// </summary>
        public IDatasetComplete copy()
        {
            IDatasetAdorned datasetAdorned = _datasetAdorned == null
                ? null
                : new DatasetAdorned(_datasetAdorned.Database, _datasetAdorned.EvaluationSetModel, _datasetAdorned.ViewOptionsModel);
            return new DatasetComplete(_measurementFrame == null ? null : _measurementFrame.copy(), datasetAdorned, _attachedInfoModel);
        }
    }
}
