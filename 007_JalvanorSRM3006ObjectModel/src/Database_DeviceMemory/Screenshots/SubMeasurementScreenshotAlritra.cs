/*
 * Holds the dataset of a screenshot entry: a single image and no traces. The image stays null
 * until TrySetScreenshot stores a non-null image, which also marks the sub-data as valid. Clone
 * copies the image so that the copy does not share the Image object with the original.
 */
using System;
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots
{
    /// <summary>
    /// The dataset of a screenshot entry; it has no traces, only the image.
    /// </summary>
    [Serializable]
    public class SubMeasurementScreenshotAlritra : SubMeasurementAlritra, ISubMeasurementScreenshotAlritra
    {
        private Image _screenshot;

        public SubMeasurementScreenshotAlritra(IndexInfoAlritra info, string deviceSerial, MeasurementTypeAlritra type)
            : base(info, deviceSerial, type)
        {
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            // Returns the type given to the constructor instead of a fixed type, so one class
            // serves every screenshot type passed in.
            get { return Type; }
        }

        public Image Screenshot
        {
            get { return _screenshot; }
        }

        /// <summary>
        /// The screenshot counts as read once an image is stored.
        /// </summary>
        public bool TrySetScreenshot(Image image)
        {
            // Null is refused with the null-item message, and IsSubDataValid is left as it was.
            if (image == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _screenshot = image;
            IsSubDataValid = true;
            return true;
        }

        /// <summary>
        /// There are no traces to clear, so the stored image is kept.
        /// </summary>
        public override void ClearTraces()
        {
        }

        protected override ISubMeasurementAlritra CreateNew()
        {
            return new SubMeasurementScreenshotAlritra(Info, DeviceSerialNumber, Type);
        }

        public override object Clone()
        {
            SubMeasurementScreenshotAlritra clonedItem = (SubMeasurementScreenshotAlritra)base.Clone();
            // Image.Clone gives an independent copy, so disposing one image does not affect the
            // other. A null image stays null in the copy.
            clonedItem._screenshot = _screenshot == null ? null : (Image)_screenshot.Clone();
            return clonedItem;
        }
    }
}
