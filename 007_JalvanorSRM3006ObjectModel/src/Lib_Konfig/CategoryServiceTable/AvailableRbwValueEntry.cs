/*
 * Holds one resolution bandwidth as a value with its unit, fixed at construction.
 * AvailableRbwValueList builds these for the device's steps and for an inserted automatic RBW.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable
{
    /// <summary>
    /// One RBW value the device offers; ToString gives the text shown in the choice lists
    /// ("300 kHz").
    /// </summary>
    [Serializable]
    public class AvailableRbwValueEntry
    {
        /// <summary>
        /// Kept in the unit given, not in Hz, so compare entries through SrmUnitConverter.ToHertz,
        /// as the list does.
        /// </summary>
        private readonly double _rbwValue;
        private readonly ICombinedSIUnit _rbwUnit;

        public AvailableRbwValueEntry(double rbwValue, ICombinedSIUnit rbwUnit)
        {
            _rbwValue = rbwValue;
            _rbwUnit = rbwUnit;
        }

        public double RbwValue
        {
            get { return _rbwValue; }
        }

        public ICombinedSIUnit RbwUnit
        {
            get { return _rbwUnit; }
        }

        public override string ToString()
        {
            // The number is formatted with the current culture, so its decimal separator can
            // differ between machines.
            return _rbwValue + " " + _rbwUnit;
        }
    }
}
