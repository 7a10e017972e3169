using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna
{
    /// <summary>
    /// Antenna made by Jalvanor; the device recognises it, so setups may name it without it being
    /// in the library.
    /// </summary>
    [Serializable]
    public class JalvanorAntenna : Antenna
    {
        public JalvanorAntenna(string longname, FieldType property)
            : base(longname, property, 0)
        {
        }
    }
}
