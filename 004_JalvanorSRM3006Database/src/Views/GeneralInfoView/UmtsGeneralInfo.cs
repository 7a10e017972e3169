namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    #region using
    using SRMUserControls;
    #endregion using

    /// <summary>
    /// The general info of a UMTS measurement: its setup and common trace parameters
    /// (GeneralInfoTraceCommonUmts) and the result types of its traces.
    /// </summary>
    public class UmtsGeneralInfo : GeneralInfoTraceCommonUmts
    {
        private string _resultType;

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }
    }
}
