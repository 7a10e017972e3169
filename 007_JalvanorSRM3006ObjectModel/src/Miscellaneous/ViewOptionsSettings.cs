/*
 * Holds display options: a selected unit string, a combined SI unit that starts as Hertz, a unit
 * list that subclasses fill, and vertical and frequency ranges with separate units for the
 * frequency limits. The base constructor calls the abstract FillUnitList, which for the service
 * table view only clears the list.
 */
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    [Serializable]
    public abstract class ViewOptionsSettings
    {
        #region PrivateData

        private string _selectedUnit;
        private ICombinedSIUnit _selectedCombinedSIUnit;

        /// <summary>
        /// Initialized before the constructor body runs, so the list exists when FillUnitList is
        /// called.
        /// </summary>
        private List<string> _unitList = new List<string>();
        private double _verticalValMin;
        private double _verticalValMax;
        private double _freqValMax;
        private ICombinedSIUnit _freqMaxUnit;
        private double _freqValMin;
        private ICombinedSIUnit _freqMinUnit;

        #endregion PrivateData

        #region Ctor

        protected ViewOptionsSettings()
        {
            GetSelectedCombinedSIUnit = GetDefaultCombinedSIUnit;
            // Virtual call from the base constructor: an override runs before the derived
            // constructor body, so it cannot rely on state that body sets.
            FillUnitList();
        }

        #endregion Ctor

        #region PrivateMethod

        protected abstract void FillUnitList();

        #endregion PrivateMethod

        #region PublicProperties

        public List<string> UnitList
        {
            get { return _unitList; }
            // The setter accepts any value, including null.
            set { _unitList = value; }
        }

        /// <summary>
        ///     Entsprechende Einheit (bzw. LevelReference)
        /// </summary>
        public virtual string SelectedUnit
        {
            get { return _selectedUnit; }
            set
            {
                // Null is ignored and keeps the previous value; an empty string is stored.
                if (value == null)
                {
                    return;
                }
                _selectedUnit = value;
            }
        }

        public ICombinedSIUnit GetSelectedCombinedSIUnit
        {
            get { return _selectedCombinedSIUnit; }
            set { _selectedCombinedSIUnit = value; }
        }

        /// <summary>
        /// Not cached: every read asks UnitFlyweightFactory for the Hertz unit.
        /// </summary>
        public ICombinedSIUnit GetDefaultCombinedSIUnit
        {
            get
            {
                return UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            }
        }

        /// <summary>
        /// The range values are stored as given; min and max are not compared.
        /// </summary>
        public double VerticalValMin
        {
            get { return _verticalValMin; }
            set { _verticalValMin = value; }
        }

        public double VerticalValMax
        {
            get { return _verticalValMax; }
            set { _verticalValMax = value; }
        }

        public double FreqValMax
        {
            get { return _freqValMax; }
            set { _freqValMax = value; }
        }

        public ICombinedSIUnit FreqMaxUnit
        {
            get { return _freqMaxUnit; }
            set { _freqMaxUnit = value; }
        }

        public double FreqValMin
        {
            get { return _freqValMin; }
            set { _freqValMin = value; }
        }

        public ICombinedSIUnit FreqMinUnit
        {
            get { return _freqMinUnit; }
            set { _freqMinUnit = value; }
        }

        #endregion PublicProperties
    }

    /// <summary>
    /// Options for the service table view, which fills no units.
    /// </summary>
    public class ServiceTableViewOptionsSettings : ViewOptionsSettings
    {
        #region Ctor

        public ServiceTableViewOptionsSettings()
        {
        }

        #endregion Ctor

        #region ProtectedMethod

        protected override void FillUnitList()
        {
            // Leaves the list empty, so this view offers no unit choices.
            UnitList.Clear();
        }

        #endregion
    }
}
