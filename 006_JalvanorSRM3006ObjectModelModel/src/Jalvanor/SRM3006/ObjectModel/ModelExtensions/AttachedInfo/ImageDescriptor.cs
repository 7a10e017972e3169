using System;
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo
{
    /// <summary>
    /// An image attached to a dataset: bitmap, file path and legend. An empty place has no bitmap.
    /// </summary>
    [Serializable]
    public class ImageDescriptor : IImageDescriptor
    {
        private Image _bitmap;
        private string _path;
        private string _legend;

        /// <summary>
        /// Constructor of an empty place
        /// </summary>
        public ImageDescriptor()
        {
            SetValues(null, string.Empty, string.Empty);
        }

        /// <summary>
        /// The image, null for an empty place
        /// </summary>
        public Image Bitmap
        {
            get { return _bitmap; }
        }

        /// <summary>
        /// File the image was taken from
        /// </summary>
        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Legend of the image
        /// </summary>
        public string Legend
        {
            get { return _legend; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(Image aBitmap, string aPath, string aLegend)
        {
            _bitmap = aBitmap;
            _path = aPath;
            _legend = aLegend;
        }
    }
}
