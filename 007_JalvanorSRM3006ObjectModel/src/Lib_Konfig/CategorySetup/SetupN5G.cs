using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the 5G NR mode.
    /// </summary>
    [Serializable]
    public class SetupN5G : Setup
    {
        public SetupN5G(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
