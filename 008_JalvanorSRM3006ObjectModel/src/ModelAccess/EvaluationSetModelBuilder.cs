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
        /// and peak table on its first trace, markers at the start of its x axis, the
        /// integration range over the whole axis and the additional result of its type.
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

            IEvaluationSetModel evaluationSetModel = new EvaluationSetModel(traceList, displayViewFrameInfo.StartX, displayViewFrameInfo.StopX);
            evaluationSetModel.AdditionalResultSet = new AdditionalResultSetModel(GetAdditionalResult(aSubMeasurement.DatasetHeader.MeasurementType), false);
            evaluationSetModel.AdditionalResultSet.TraceType = traceList.Count > 0 ? traceList[0] : TraceTypes.Act;
            return evaluationSetModel;
        }

        /// <summary>
        /// The additional result a measurement type offers (as the evaluation panel sets it)
        /// </summary>
        private static AdditionalResult GetAdditionalResult(MeasurementType aMeasurementType)
        {
            switch (aMeasurementType)
            {
                case MeasurementType.Spectrum:
                case MeasurementType.LevelRecorder:
                    return AdditionalResult.DutyCycle;
                case MeasurementType.Safety:
                    return AdditionalResult.Distribution;
                case MeasurementType.Umts:
                    return AdditionalResult.UmtsRatio;
                default:
                    return AdditionalResult.Off;
            }
        }
    }
}
