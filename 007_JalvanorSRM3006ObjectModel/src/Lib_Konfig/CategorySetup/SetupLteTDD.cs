using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the LTE TDD mode.
    /// </summary>
    [Serializable]
    public class SetupLteTDD : Setup
    {
        public SetupLteTDD(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
