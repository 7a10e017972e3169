/*
 * Supplies peak-table settings: availability, a title, threshold state and value (also as a
 * string), the peak count limit, trace choice and visibility, level units with their multipliers,
 * and whether negative levels are allowed.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IPeakTableData
    {
        bool Available { get; }

        string ExpandablePanelTitle { get; }

        bool IsOnThreshold { get; }

        int MaxNumberOfPeaks { get; }

        double PreakThreshold { get; }

        IList<TraceTypes> TraceList { get; }

        TraceTypes TraceType { get; }

        SRMUnit LevelUnit { get; }

        string PreakThresholdAsString { get; }

        bool NegativeLevelAllowed { get; }

        /// <summary>
        /// The only member that takes data in, as a whole peak-table descriptor.
        /// </summary>
        void SetPeakTableData(IPeakTableDescriptorModel aPeakTableDescriptor);

        bool IsTraceVisible(TraceTypes aTrace);

        IList<string> LevelUnits { get; }

        float UnitMultiplicator(int aIndex);
    }
}
