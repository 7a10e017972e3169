/*
 * Kilo prefix with Factor 1e3; converting 300 from kilo to no prefix gives 300·1e3/1 = 300000.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter
{
    /// <summary>
    /// SI prefix: kilo.
    /// </summary>
    [Serializable]
    public class UnitKilo : ItemBase, ISIPrefix
    {
        public double Factor
        {
            get { return 1e3; }
        }

        public override string ToString()
        {
            // CombinedSIUnit.ToString places this symbol before the unit's own symbol.
            return "k";
        }
    }
}
