/*
 * Event payload that pairs the antenna to display with the antenna-factor unit it should be shown
 * in; both can be replaced after construction through their setters.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Eventargs to provide antenna data and the shown unit for changing selected antenna item
    /// </summary>
    class AntennaShowItemEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given, with no null checks.
        /// </summary>
        public AntennaShowItemEventArgs(IAntenna actualItem, IUnitAntennaFactor shownAntUnit)
        {
            this._antenna = actualItem;
            this._shownAntUnit = shownAntUnit;
        }

        private IAntenna _antenna;

        public IAntenna ActualItem
        {
            get { return _antenna; }
            set { _antenna = value; }
        }

        private IUnitAntennaFactor _shownAntUnit;

        public IUnitAntennaFactor ShownAntUnit
        {
            get { return _shownAntUnit; }
            set { _shownAntUnit = value; }
        }
    }
}
