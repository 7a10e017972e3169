using System;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo
{
    /// <summary>
    /// The images attached to a dataset: a fixed number of places, empty at first.
    /// </summary>
    [Serializable]
    public class AttachedImagesModel : IAttachedImagesModel
    {
        /// <summary>
        /// Number of image places of a dataset
        /// </summary>
        public const int NumberOfPictures = 4;

        private readonly IImageDescriptor[] _images;

        /// <summary>
        /// Constructor with all places empty
        /// </summary>
        public AttachedImagesModel()
        {
            _images = new IImageDescriptor[NumberOfPictures];
            for (int i = 0; i < _images.Length; i++)
            {
                _images[i] = new ImageDescriptor();
            }
        }

        /// <summary>
        /// Number of image places
        /// </summary>
        public int MaxNumberOfPictures
        {
            get { return _images.Length; }
        }

        /// <summary>
        /// The image at a place
        /// </summary>
        public IImageDescriptor Image(int aIndex)
        {
            return _images[aIndex];
        }
    }
}
