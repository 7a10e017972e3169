using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the UMTS mode.
    /// </summary>
    [Serializable]
    public class SetupUmts : Setup
    {
        public SetupUmts(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
