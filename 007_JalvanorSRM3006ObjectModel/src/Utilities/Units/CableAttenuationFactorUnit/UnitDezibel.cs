using System;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit
{
    /// <summary>
    /// Cable attenuation in dB.
    /// </summary>
    [Serializable]
    public class UnitDezibel : ItemBase, IUnitCableAttenuationFactor, IObjectReference
    {
        /// <summary>
        /// A unit read from a file becomes the factory's instance again.
        /// </summary>
        public object GetRealObject(StreamingContext context)
        {
            return UnitFlyweightFactory.Instance.GetCableAttenuationUnit(CableFactorUnitKeys.Dezibel);
        }

        public override string ToString()
        {
            return "dB";
        }
    }
}
