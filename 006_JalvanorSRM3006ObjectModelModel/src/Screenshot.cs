using System;
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A screenshot of the device's display, stored in the device memory like a dataset.
    /// </summary>
    [Serializable]
    public class Screenshot : Dataset, IScreenshot
    {
        #region fields

        private readonly bool _isScreenshotRead;
        private readonly Image _screenshotImage;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of a screenshot in hand (an image read from a file)
        /// </summary>
        /// <param name="aMeasurementFrame">frame of the screenshot</param>
        /// <param name="aDatasetInfo">information recorded with it</param>
        /// <param name="aScreenshotImage">the image</param>
        public Screenshot(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo, Image aScreenshotImage)
            : base(aMeasurementFrame, aDatasetInfo)
        {
            _isScreenshotRead = true;
            _screenshotImage = aScreenshotImage;
        }

        /// <summary>
        /// Constructor from a screenshot read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementScreenshotAlritra">screenshot read from the device memory</param>
        public Screenshot(ISubMeasurementScreenshotAlritra aSubMeasurementScreenshotAlritra)
            : base(aSubMeasurementScreenshotAlritra)
        {
            _isScreenshotRead = aSubMeasurementScreenshotAlritra.IsSubDataReadAlritra;
            _screenshotImage = aSubMeasurementScreenshotAlritra.Screenshot;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// The image has been read from the device
        /// </summary>
        public bool IsScreenshotRead
        {
            get { return _isScreenshotRead; }
        }

        /// <summary>
        /// The image of the display
        /// </summary>
        public Image ScreenshotImage
        {
            get { return _screenshotImage; }
        }

        #endregion properties
    }
}
