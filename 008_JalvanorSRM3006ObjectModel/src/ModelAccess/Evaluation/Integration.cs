using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
    /// <summary>
    /// Integration of a trace of the shown dataset over a frequency range; a change is told by
    /// Changed with "Integration".
    /// </summary>
    public class Integration : IIntegration
    {
        private readonly IIntegrationModel _integrationModel;

        /// <summary>
        /// Raised when the integration changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aIntegrationModel">integration model of the dataset</param>
        public Integration(IIntegrationModel aIntegrationModel)
        {
            _integrationModel = aIntegrationModel;
        }

        /// <summary>
        /// The integration is shown
        /// </summary>
        public bool IsOn
        {
            get { return _integrationModel.IsOn; }
        }

        /// <summary>
        /// Trace integrated
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _integrationModel.TraceType; }
        }

        /// <summary>
        /// Lower end of the range
        /// </summary>
        public double FintMin
        {
            get { return _integrationModel.FintMin; }
        }

        /// <summary>
        /// Upper end of the range
        /// </summary>
        public double FintMax
        {
            get { return _integrationModel.FintMax; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(bool aIsOn, TraceTypes aTraceType, double aFintMin, double aFintMax)
        {
            if (_integrationModel.IsOn != aIsOn || _integrationModel.TraceType != aTraceType ||
                _integrationModel.FintMin != aFintMin || _integrationModel.FintMax != aFintMax)
            {
                _integrationModel.SetValues(aIsOn, aTraceType, aFintMin, aFintMax);
                Changed?.Invoke("Integration");
            }
        }
    }
}
