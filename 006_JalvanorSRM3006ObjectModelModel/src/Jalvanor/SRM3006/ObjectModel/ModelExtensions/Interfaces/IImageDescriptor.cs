using System.Drawing;

namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces
{
    /// <summary>
    /// An image attached to a dataset: bitmap, file path and legend.
    /// </summary>
    public interface IImageDescriptor
    {
        /// <summary>
        /// The image
        /// </summary>
        Image Bitmap { get; }

        /// <summary>
        /// File the image was taken from
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Legend of the image
        /// </summary>
        string Legend { get; }

        /// <summary>
        /// Sets all values
        /// </summary>
        void SetValues(Image aBitmap, string aPath, string aLegend);
    }
}
