/*
 * Declares only the MarkerChange delegate, which takes a single ITraceMarkerModel argument and
 * returns nothing.
 */
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

using Jalvanor.SRM3006.ObjectModel.ModelExtensions;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    /// <summary>
    /// Handlers receive the marker itself rather than old and new values, so they read its current
    /// state.
    /// </summary>
    public delegate void MarkerChange(ITraceMarkerModel aMarker);
}
