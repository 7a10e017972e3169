using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// How a trace is drawn: visible, colour and line width.
    /// </summary>
    public interface ITraceAttributesModel
    {
        /// <summary>
        /// Trace type
        /// </summary>
        TraceTypes TraceType { get; }

        /// <summary>
        /// The trace is drawn
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Colour as "A,R,G,B"
        /// </summary>
        string ColorAsString { get; set; }

        /// <summary>
        /// Line width
        /// </summary>
        int LineWidth { get; set; }

        /// <summary>
        /// Sets colour, visibility and width back to the defaults of the trace type
        /// </summary>
        void SetToDefaults();
    }
}
