using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter
{
    /// <summary>
    /// SI prefix combined with a unit; created only by UnitFlyweightFactory.
    /// </summary>
    [Serializable]
    public class CombinedSIUnit : ItemBase, ICombinedSIUnit
    {
        private readonly ISIPrefix _prefix;
        private readonly ISIUnit _unit;

        internal CombinedSIUnit(ISIPrefix prefix, ISIUnit unit)
        {
            _prefix = prefix;
            _unit = unit;
        }

        public ISIPrefix Prefix
        {
            get { return _prefix; }
        }

        public ISIUnit Unit
        {
            get { return _unit; }
        }

        public override string ToString()
        {
            return _prefix.ToString() + _unit.ToString();
        }
    }
}
