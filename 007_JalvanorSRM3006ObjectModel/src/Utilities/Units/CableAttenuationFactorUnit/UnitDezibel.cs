using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit
{
    /// <summary>
    /// Cable attenuation in dB.
    /// </summary>
    [Serializable]
    public class UnitDezibel : ItemBase, IUnitCableAttenuationFactor
    {
        public override string ToString()
        {
            return "dB";
        }
    }
}
