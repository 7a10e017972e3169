using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.AttachedInfo
{
    /// <summary>
    /// The information attached to the shown dataset: note, location and images. Every change is
    /// written to the attached info model and told by Changed with "AttachedInfo." and the part
    /// changed.
    /// </summary>
    public class AttachedInfo : IAttachedInfo
    {
        private const string Prefix = "AttachedInfo.";

        private readonly AttachedNote _note;
        private readonly LocationDescription _location;
        private readonly AttachedImages _images;

        /// <summary>
        /// Raised when any part changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aAttachedInfoModel">attached info model of the dataset</param>
        public AttachedInfo(IAttachedInfoModel aAttachedInfoModel)
        {
            _note = new AttachedNote(aAttachedInfoModel.Note);
            _note.Changed += OnPartChanged;
            _location = new LocationDescription(aAttachedInfoModel.Location);
            _location.Changed += OnPartChanged;
            _images = new AttachedImages(aAttachedInfoModel.Images);
            _images.Changed += OnPartChanged;
        }

        /// <summary>
        /// The note
        /// </summary>
        public IAttachedNote Note
        {
            get { return _note; }
        }

        /// <summary>
        /// The location
        /// </summary>
        public ILocationDescription Location
        {
            get { return _location; }
        }

        /// <summary>
        /// The images
        /// </summary>
        public IAttachedImages Images
        {
            get { return _images; }
        }

        /// <summary>
        /// Tells of the change of a part
        /// </summary>
        private void OnPartChanged(string aChange)
        {
            Changed?.Invoke(Prefix + aChange);
        }
    }
}
