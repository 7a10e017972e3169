using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The images attached to the shown dataset.
    /// </summary>
    public interface IAttachedImages
    {
        /// <summary>
        /// Number of image places
        /// </summary>
        int MaxNumberOfPictures { get; }

        /// <summary>
        /// The image at a place
        /// </summary>
        IImageDescriptor Image(int aIndex);

        /// <summary>
        /// The bitmap at a place
        /// </summary>
        Image Bitmap(int aIndex);

        /// <summary>
        /// Sets the image at a place
        /// </summary>
        void SetValues(int aIndex, Image aBitmap, string aPath, string aLegend);

        /// <summary>
        /// Raised when an image changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
