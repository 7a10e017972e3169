using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;
using Steema.TeeChart;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    /// <summary>
    /// Interface des GraphWrappers.
    /// </summary>
    public interface IGenericGraph
    {
        #region methods
        /// <summary>
        /// Removes every trace from the chart.
        /// </summary>
        void ClearTraces();
        void LocalizeThis();

        /// <summary>
        /// wird für updates und refresh aufgerufen um das Bild im TChart mit den aktuellen Daten neu auf zu bauen.
        /// </summary>
        void ShowDataset(IGenericGraphData aGenericGraphData, IMarkerTextFieldData aMarkerTextFieldData, IEvaluationResultData aEvaluationResultData);

        /// <summary>
        /// Applies the current display range to the chart axes.
        /// </summary>
        void UpdateDisplayRange();

        /// <summary>
        /// Redraws the markers from the current marker set.
        /// </summary>
        void UpdateMarkerSet();

        void UpdateTraceAttributes();
        #endregion // methods
    } // interface
} // namespace
