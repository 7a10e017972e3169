/*
 * Declares a delegate that receives a TraceAttributesModel, for style-option callbacks.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    public delegate void StyleOptionsHandler(TraceAttributesModel aTraceAttributes);
}
