using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// How a trace of the shown dataset is drawn.
    /// </summary>
    public interface ITraceAttributes : ITraceAttributesModel
    {
        /// <summary>
        /// Raised when an attribute changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
