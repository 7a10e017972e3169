/*
 * Turns the text of a setup INI file into a typed setup object. GetSetup reads the long name from
 * the Info section's LName key and the measurement mode from the Common section's MeasMode key.
 * CreateSetup then picks the setup class by that mode and passes it the long name and the whole
 * INI text.
 */
using System;
using Alritra.Logging;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup
{
    public static class SetupFactory
    {
        private const string InfoSection = "Info";
        private const string LNameKey = "LName";

        public static ISetup GetSetup(string iniContent)
        {
            IniMemoryReader iniMemoryReader = new IniMemoryReader(iniContent);

            string longname = iniMemoryReader.GetValueFromIni(InfoSection, LNameKey);
            string measMode = iniMemoryReader.GetValueFromIni("Common", "MeasMode");          

            return CreateSetup(longname, measMode, iniContent);
        }

        private static ISetup CreateSetup(string longname, string measMode, string iniContent)
        {
            try
            {
                // The mode is upper-cased before each comparison, so "spectrum" and "Spectrum"
                // both give SetupSpectrum.
                if (measMode.ToUpper() == "SPECTRUM")
                {
                    return new SetupSpectrum(longname, iniContent);
                }
                else if (measMode.ToUpper() == "SAFETY")
                {
                    return new SetupSafety(longname, iniContent);
                }
                else if (measMode.ToUpper() == "UMTS")
                {
                    return new SetupUmts(longname, iniContent);
                }
                else if (measMode.ToUpper() == "LEVEL")
                {
                    return new SetupLevel(longname, iniContent);
                }
                else if (measMode.ToUpper() == "SCOPE")
                {
                    return new SetupScope(longname, iniContent);
                }
                else if (measMode.ToUpper() == "LTE")
                {
                    return new SetupLte(longname, iniContent);
                }
                else if (measMode.ToUpper() == "LTE_TDD")
                {
                    // Each mode is compared as a whole string, so "LTE_TDD" never matches the LTE
                    // branch.
                    return new SetupLteTDD(longname, iniContent);
                }
                else if (measMode.ToUpper() == "N5G")
                {
                    return new SetupN5G(longname, iniContent);
                }
                else
                {
                    // A mode outside the listed ones yields null rather than a default setup.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // A null mode makes ToUpper throw, and exceptions from setup constructors also
                // land here. Both are logged and return null, so callers must handle a null setup.
                Logger.WriteException(ex);
                return null;
            }
        }
    }
}
