/*
 * Giga prefix with Factor 1e9; SIUnitConverter multiplies by the source factor and divides by the
 * target's, so 2 giga becomes 2·1e9/1e6 = 2000 mega.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter
{
    /// <summary>
    /// SI prefix: giga.
    /// </summary>
    [Serializable]
    public class UnitGiga : ItemBase, ISIPrefix
    {
        public double Factor
        {
            get { return 1e9; }
        }

        public override string ToString()
        {
            return "G";
        }
    }
}
