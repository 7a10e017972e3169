/*
 * Extends IntegrationModel with two values, FintCent and FintSpan, which are set once in the
 * constructor and exposed read-only.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess
{
    public class IntegrationExtendedModel : IntegrationModel
    {
        #region Fields

        private double _fintCent;
        private double _fintSpan;

        #endregion

        /// <summary>
        /// Passes on-state, trace type, minimum and maximum to the base. The two extra values are
        /// stored as given, without being derived from or checked against the minimum and maximum.
        /// </summary>
        public IntegrationExtendedModel(bool aIsOn, TraceTypes aTraceType, double aFintMin, double aFintMax, double aFintCent, double aFintSpan) : base(aIsOn, aTraceType, aFintMin, aFintMax)
        {
            _fintCent = aFintCent;
            _fintSpan = aFintSpan;
        }

        #region Properties

        public double FintCent
        {
            get { return _fintCent; }
        }

        public double FintSpan
        {
            get { return _fintSpan; }
        }

        #endregion
    }
}
