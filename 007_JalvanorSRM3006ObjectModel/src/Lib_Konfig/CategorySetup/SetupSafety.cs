using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the Safety Evaluation mode.
    /// </summary>
    [Serializable]
    public class SetupSafety : Setup
    {
        public SetupSafety(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
