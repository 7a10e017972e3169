using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The information attached to the shown dataset: note, location and images.
    /// </summary>
    public interface IAttachedInfo
    {
        /// <summary>
        /// The note
        /// </summary>
        IAttachedNote Note { get; }

        /// <summary>
        /// The location
        /// </summary>
        ILocationDescription Location { get; }

        /// <summary>
        /// The images
        /// </summary>
        IAttachedImages Images { get; }

        /// <summary>
        /// Raised when any part changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
