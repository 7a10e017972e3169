/*
 * Empty prefix with Factor 1, used for the plain Hertz key; converting to it multiplies only by
 * the source prefix factor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter
{
    /// <summary>
    /// SI prefix: unprefixed unit.
    /// </summary>
    [Serializable]
    public class UnitNoPrefix : ItemBase, ISIPrefix
    {
        public double Factor
        {
            get { return 1; }
        }

        public override string ToString()
        {
            // Empty, so CombinedSIUnit.ToString yields just the unit symbol.
            return "";
        }
    }
}
