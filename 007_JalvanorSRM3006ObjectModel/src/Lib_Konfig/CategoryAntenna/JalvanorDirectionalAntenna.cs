using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna
{
    /// <summary>
    /// Jalvanor directional antenna; the device tells these apart by their coding, which must be
    /// unique within a configuration.
    /// </summary>
    [Serializable]
    public class JalvanorDirectionalAntenna : Antenna
    {
        public JalvanorDirectionalAntenna(string longname, FieldType property, int coding)
            : base(longname, property, coding)
        {
        }
    }
}
