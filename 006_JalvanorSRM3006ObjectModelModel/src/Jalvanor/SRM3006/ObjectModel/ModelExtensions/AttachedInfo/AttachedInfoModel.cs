using System;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo
{
    /// <summary>
    /// Information attached to a dataset: note, location and images. A new model is empty.
    /// </summary>
    [Serializable]
    public class AttachedInfoModel : IAttachedInfoModel
    {
        private readonly IAttachedNoteModel _note;
        private readonly ILocationDescriptionModel _location;
        private readonly IAttachedImagesModel _images;

        /// <summary>
        /// Constructor of an empty model
        /// </summary>
        public AttachedInfoModel()
            : this(new LocationDescriptionModel())
        {
        }

        /// <summary>
        /// Constructor of a model with a location, no note and no images
        /// </summary>
        /// <param name="aLocation">where the dataset was measured</param>
        public AttachedInfoModel(ILocationDescriptionModel aLocation)
        {
            _note = new AttachedNoteModel();
            _location = aLocation;
            _images = new AttachedImagesModel();
        }

        /// <summary>
        /// The note
        /// </summary>
        public IAttachedNoteModel Note
        {
            get { return _note; }
        }

        /// <summary>
        /// The location
        /// </summary>
        public ILocationDescriptionModel Location
        {
            get { return _location; }
        }

        /// <summary>
        /// The images
        /// </summary>
        public IAttachedImagesModel Images
        {
            get { return _images; }
        }
    }
}
