/*
 * Declares one show method per general-info type. The types are spectrum, safety evaluation and
 * its condensed form, UMTS, level, scope, LTE, LTE TDD and N5G. The view also provides
 * localization and clearing.
 */
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;

namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IGeneralInfoView : Interfaces.IManagedFocus
    {
        void ShowSpectrumGeneralInfo(SpectrumGeneralInfo info);

        void ShowSafetyEvaluationGeneralInfo(SafetyEvaluationGeneralInfo info);

        void ShowUmtsGeneralInfo(UmtsGeneralInfo info);

        void ShowLevelGeneralInfo(LevelGeneralInfo info);

        void ShowScopeGeneralInfo(ScopeGeneralInfo info);

        void ShowSafetyEvaluationCondensedGeneralInfo(SafetyEvaluationCondensedGeneralInfo info);

        void ShowLteGeneralInfo(LteGeneralInfo info);

        void ShowLteTDDGeneralInfo(LteTDDGeneralInfo info);

        void ShowN5GGeneralInfo(N5GGeneralInfo info);
        void LocalizeView();

        void Clear();
    }
}
