using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable
{
    /// <summary>
    /// One channel bandwidth the device offers; ToString gives the text shown in the choice lists
    /// ("5 MHz").
    /// </summary>
    [Serializable]
    public class AvailableCbwValueEntry
    {
        private readonly double _cbwValue;
        private readonly ICombinedSIUnit _cbwUnit;

        public AvailableCbwValueEntry(double cbwValue, ICombinedSIUnit cbwUnit)
        {
            _cbwValue = cbwValue;
            _cbwUnit = cbwUnit;
        }

        public double CbwValue
        {
            get { return _cbwValue; }
        }

        public ICombinedSIUnit CbwUnit
        {
            get { return _cbwUnit; }
        }

        public override string ToString()
        {
            return _cbwValue + " " + _cbwUnit;
        }
    }
}
