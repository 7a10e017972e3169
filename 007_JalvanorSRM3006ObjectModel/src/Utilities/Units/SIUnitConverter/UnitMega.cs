/*
 * Mega prefix with Factor 1e6; 2.5 converted from mega to kilo gives 2.5·1e6/1e3 = 2500.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter
{
    /// <summary>
    /// SI prefix: mega.
    /// </summary>
    [Serializable]
    public class UnitMega : ItemBase, ISIPrefix
    {
        public double Factor
        {
            get { return 1e6; }
        }

        public override string ToString()
        {
            // CombinedSIUnit.ToString puts this before the unit symbol, and
            // GetCombinedSIUnitFromString matches against that combined text.
            return "M";
        }
    }
}
