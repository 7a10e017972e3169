using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
    /// <summary>
    /// The additional result of the shown dataset; a change is told by Changed with
    /// "AdditionalResultSet".
    /// </summary>
    public class AdditionalResultSet : IAdditionalResultSet
    {
        private readonly IEvaluationSetModel _evaluationSetModel;

        /// <summary>
        /// Raised when the additional result changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aEvaluationSetModel">evaluation model of the dataset, which holds the additional result</param>
        public AdditionalResultSet(IEvaluationSetModel aEvaluationSetModel)
        {
            _evaluationSetModel = aEvaluationSetModel;
        }

        /// <summary>
        /// Kind of the additional result
        /// </summary>
        public AdditionalResult AdditionalResult
        {
            get { return _evaluationSetModel.AdditionalResultSet.AdditionalResult; }
        }

        /// <summary>
        /// The additional result is shown
        /// </summary>
        public bool IsOn
        {
            get { return _evaluationSetModel.AdditionalResultSet.IsOn; }
        }

        /// <summary>
        /// Trace the result is taken from
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _evaluationSetModel.AdditionalResultSet.TraceType; }
        }

        /// <summary>
        /// The distribution is shown
        /// </summary>
        public bool DistributionOn
        {
            get { return IsOn && AdditionalResult == AdditionalResult.Distribution; }
        }

        /// <summary>
        /// The UMTS ratio is shown
        /// </summary>
        public bool UmtsRatio
        {
            get { return IsOn && AdditionalResult == AdditionalResult.UmtsRatio; }
        }

        /// <summary>
        /// Takes over kind, state and trace
        /// </summary>
        public void SetValues(IAdditionalResultSetModel aAdditionalResultSetModel)
        {
            _evaluationSetModel.AdditionalResultSet = aAdditionalResultSetModel;
            Changed?.Invoke("AdditionalResultSet");
        }
    }
}
