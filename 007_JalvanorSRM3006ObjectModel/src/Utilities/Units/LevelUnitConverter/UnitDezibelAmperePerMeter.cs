/*
 * Defines a serializable level unit whose only own member returns the unit's symbol text from
 * ToString.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter
{
    [Serializable()]
    public class UnitDezibelAmperePerMeter : LevelUnit, ILevelUnit
    {
        public override string ToString()
        {
            return "dBA/m";
        }
    }
}
