using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the Scope mode.
    /// </summary>
    [Serializable]
    public class SetupScope : Setup
    {
        public SetupScope(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
