using System;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter
{
    /// <summary>
    /// Transfer impedance in dB(Ohm).
    /// </summary>
    [Serializable]
    public class UnitDezibelOhms : ItemBase, IUnitAntennaFactor, IObjectReference
    {
        /// <summary>
        /// A unit read from a file becomes the factory's instance again.
        /// </summary>
        public object GetRealObject(StreamingContext context)
        {
            return UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelOhms);
        }

        public override string ToString()
        {
            return "dBOhm";
        }
    }
}
