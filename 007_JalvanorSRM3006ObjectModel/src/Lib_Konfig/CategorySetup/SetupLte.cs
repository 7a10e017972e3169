using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the LTE mode.
    /// </summary>
    [Serializable]
    public class SetupLte : Setup
    {
        public SetupLte(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
