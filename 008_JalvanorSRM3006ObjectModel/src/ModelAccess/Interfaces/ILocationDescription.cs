using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The location attached to the shown dataset; SetValues writes through to the dataset's
    /// location model and raises Changed.
    /// </summary>
    public interface ILocationDescription : ILocationDescriptionModel
    {
        /// <summary>
        /// Raised when the location changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
