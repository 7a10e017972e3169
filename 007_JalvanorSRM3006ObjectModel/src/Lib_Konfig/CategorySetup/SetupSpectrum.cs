using System;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    /// <summary>
    /// Setup of the Spectrum mode.
    /// </summary>
    [Serializable]
    public class SetupSpectrum : Setup
    {
        public SetupSpectrum(string longname, string iniContent)
            : base(longname, iniContent)
        {
        }
    }
}
