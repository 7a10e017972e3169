using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter
{
    /// <summary>
    /// Transfer impedance in dB(Ohm).
    /// </summary>
    [Serializable]
    public class UnitDezibelOhms : ItemBase, IUnitAntennaFactor
    {
        public override string ToString()
        {
            return "dBOhm";
        }
    }
}
