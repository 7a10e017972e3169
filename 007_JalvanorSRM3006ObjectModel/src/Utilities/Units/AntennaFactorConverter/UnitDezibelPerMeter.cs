using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter
{
    /// <summary>
    /// Electric antenna factor in dB(1/m).
    /// </summary>
    [Serializable]
    public class UnitDezibelPerMeter : ItemBase, IUnitAntennaFactor
    {
        public override string ToString()
        {
            return "dB/m";
        }
    }
}
