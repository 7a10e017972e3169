using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the Level Recorder mode.
    /// </summary>
    [Serializable]
    public class SetupLevel : Setup
    {
        public SetupLevel(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
