using System;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter
{
    /// <summary>
    /// SI prefix combined with a unit; created only by UnitFlyweightFactory. A unit read from a
    /// file becomes the factory's instance of its key again.
    /// </summary>
    [Serializable]
    public class CombinedSIUnit : ItemBase, ICombinedSIUnit, IObjectReference
    {
        private readonly CombinedSIUnitKeys _key;
        private readonly ISIPrefix _prefix;
        private readonly ISIUnit _unit;

        internal CombinedSIUnit(CombinedSIUnitKeys key, ISIPrefix prefix, ISIUnit unit)
        {
            _key = key;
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

        public object GetRealObject(StreamingContext context)
        {
            return UnitFlyweightFactory.Instance.GetCombinedSIUnit(_key);
        }

        public override string ToString()
        {
            return _prefix.ToString() + _unit.ToString();
        }
    }
}
