/*
 * Makes GeneralInfoTraceSpecificSafetyEvaluation available as a type in this namespace; its
 * parameterless constructor only calls the base one and adds no members.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Primitive;
using Jalvanor.SRM3006.Windows.Forms.Wizard.Interfaces;
using Jalvanor.SRM3006.Windows.Forms.Wizard.Library.Extended;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    public class SafetyEvaluationGeneralInfo : GeneralInfoTraceSpecificSafetyEvaluation
    {
        public SafetyEvaluationGeneralInfo()
            : base()
        {
        }
    }
}
