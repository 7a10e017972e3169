using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Builds the evaluation settings a dataset is first shown with.
    /// </summary>
    public static class EvaluationSetModelBuilder
    {
        /// <summary>
        /// The evaluation settings of a dataset shown for the first time: everything off, markers
        /// and peak table on its first trace, markers at the start of its x axis and the
        /// integration range over the whole axis.
        /// </summary>
        /// <param name="aSubMeasurement">the dataset</param>
        public static IEvaluationSetModel GetInitializedEvaluationSetModel(ISubMeasurement aSubMeasurement)
        {
            DisplayViewFrameInfo displayViewFrameInfo = new DisplayViewFrameInfo(aSubMeasurement);
            IList<TraceTypes> traceList = new List<TraceTypes>();
            foreach (ITraceAsValues trace in aSubMeasurement.TraceCollection)
            {
                traceList.Add(trace.TraceParams.Tracetype);
            }

            return new EvaluationSetModel(traceList, displayViewFrameInfo.StartX, displayViewFrameInfo.StopX);
        }
    }
}
