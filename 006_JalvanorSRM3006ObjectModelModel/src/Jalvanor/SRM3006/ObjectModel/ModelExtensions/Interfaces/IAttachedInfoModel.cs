namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces
{
    /// <summary>
    /// Information attached to a dataset: note, location and images.
    /// </summary>
    public interface IAttachedInfoModel
    {
        /// <summary>
        /// The note
        /// </summary>
        IAttachedNoteModel Note { get; }

        /// <summary>
        /// The location
        /// </summary>
        ILocationDescriptionModel Location { get; }

        /// <summary>
        /// The images
        /// </summary>
        IAttachedImagesModel Images { get; }
    }
}
