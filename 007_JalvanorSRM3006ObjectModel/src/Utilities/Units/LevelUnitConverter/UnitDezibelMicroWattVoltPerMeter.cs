/*
 * Level unit whose ToString gives the symbol dBuV/m, written with a plain u in place of the micro
 * sign.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter
{
    [Serializable]
    public class UnitDezibelMicroWattVoltPerMeter : LevelUnit, ILevelUnit
    {
        public override string ToString()
        {
            return "dBuV/m";
        }
    }
}
