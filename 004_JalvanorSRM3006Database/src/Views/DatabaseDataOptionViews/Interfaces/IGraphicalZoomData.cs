/*
 * Declares the data a graphical zoom panel reads: availability, mode, service list, zoom state,
 * button captions, zoom bounds as strings, display units and the current display range.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces
{
    public interface IGraphicalZoomData
    {
        bool Available { get; }

        string Mode { get; }

        IList<IServiceInfo> ServiceInfoList { get; }

        bool IsZoomed { get; }

        string Zoom100Button { get; }

        string ZoomUndoButton { get; }

        string ZoomXmax { get; }

        string ZoomXmin { get; }

        string ZoomYmax { get; }

        string ZoomYmin { get; }

        string XdisplayUnit { get; }

        string YdisplayUnit { get; }

        IDisplayRange CurrentDisplayRange { get; }

        /// <summary>
        /// Returns the Y maximum as a display value. Its out parameters return the unit multiplier,
        /// the list of level units and a unit index; the Y minimum counterpart below has the same
        /// shape.
        /// </summary>
        float ZoomYmaxDisplayValue(out float aUnitMultiplicator, out IList<string> aLevelUnits, out int aUnitIndex);

        float ZoomYminDisplayValue(out float aUnitMultiplicator, out IList<string> aLevelUnits, out int aUnitIndex);

        float UnitMultiplicator(int aIndex);
    }
}
