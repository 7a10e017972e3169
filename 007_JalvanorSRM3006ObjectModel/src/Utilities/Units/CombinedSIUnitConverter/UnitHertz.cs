/*
 * Hertz unit for SI-prefixed conversions. It holds no state of its own, and ToString returns the
 * symbol "Hz".
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter
{
    /// <summary>
    /// non SI-unit, SI-prefixed unit concrete implementation
    /// </summary>
    [Serializable]
    public class UnitHertz : ItemBase, ISIUnit
    {
        public override string ToString()
        {
            return "Hz";
        }
    }
}
