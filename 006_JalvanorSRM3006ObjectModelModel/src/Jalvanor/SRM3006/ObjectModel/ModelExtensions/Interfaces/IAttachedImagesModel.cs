namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces
{
    /// <summary>
    /// The images attached to a dataset.
    /// </summary>
    public interface IAttachedImagesModel
    {
        /// <summary>
        /// Number of image places
        /// </summary>
        int MaxNumberOfPictures { get; }

        /// <summary>
        /// The image at a place
        /// </summary>
        IImageDescriptor Image(int aIndex);
    }
}
