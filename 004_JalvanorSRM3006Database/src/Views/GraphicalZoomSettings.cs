/*
 * Settings for the graphical zoom view: one line's colour and width, plus an antenna-factor unit
 * that follows the unit string chosen through SelectedUnit. The constructor applies its defaults
 * through the public setters, so their range and null checks hold from the start. Choosing a unit
 * string also updates SelectedUnitAntennaFactor when that string names the dB/m unit.
 */
using System;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Database.Views
{
    #region GraphicalZoomSettings

    public class GraphicalZoomSettings : ViewOptionsSettings,
        ILine1Available
    {
        #region Members

        /// <summary>
        /// The colour is kept as a packed ARGB int, as produced by Color.ToArgb.
        /// </summary>
        private int _lineColor1Argb;
        private byte _lineWidth1;
        private IUnitAntennaFactor _selectedUnitAntennaFactor;

        #endregion

        #region Construction and Destruction

        public GraphicalZoomSettings()
        {

            // Starts at dB/m, so SelectedUnitAntennaFactor is non-null after construction; its
            // setter ignores any later null.
            SelectedUnitAntennaFactor = DefaultUnitAntennaFactor;

            LineColor1Argb = System.Drawing.Color.Red.ToArgb();
            LineWidth1 = 1;
        }

        #endregion // CONSTRUCTION AND DESTRUCTION

        #region Operations

        protected override void FillUnitList()
        {
            UnitList.Clear();

            // Rebuilds the list from scratch with one entry per AntennaFactorUnitKeys value, in
            // enum order, using each unit's string form. SelectedUnit compares against these same
            // strings.
            foreach (AntennaFactorUnitKeys key in Enum.GetValues(typeof(AntennaFactorUnitKeys)))
            {
                UnitList.Add(UnitFlyweightFactory.Instance.GetAntennaFactorUnit(key).ToString());
            }
        }

        #endregion // OPERATIONS

        #region Properties

        #region ILine

        #region LineBackground

        public int LineColor1Argb
        {
            get 
            { 
                return _lineColor1Argb; 
            }
            set 
            { 
                _lineColor1Argb = value; 
            }
        }

        #endregion

        #region LineWidth

        public byte LineWidth1
        {
            get 
            { 
                return _lineWidth1; 
            }

            set
            {
                // Out-of-range widths are dropped silently. Setting 0 or 6 keeps the previous
                // width, for example 1 from the constructor.
                if ((value < 1) || (value > 5))
                {
                    return;
                }

                _lineWidth1 = value;
            }
        }

        #endregion

        #endregion

        #region UnitList

        public IUnitAntennaFactor SelectedUnitAntennaFactor
        {
            get { return _selectedUnitAntennaFactor; }

            // Private, so only the constructor and SelectedUnit can change it.
            private set
            {
                if (value == null)
                {
                    return;
                }

                _selectedUnitAntennaFactor = value;
            }
        }

        IUnitAntennaFactor DefaultUnitAntennaFactor
        {
            get { return UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter); }
        }

        public override String SelectedUnit
        {
            get { return base.SelectedUnit; }
            set
            {
                // The base records the value before any checks, so null or an unrecognised unit is
                // still stored there while SelectedUnitAntennaFactor keeps its previous unit.
                base.SelectedUnit = value;
                if (value == null)
                {
                    return;
                }
                // Compares case-insensitively against the dB/m unit's string form, so any casing
                // of that string selects the same unit.
                if (value.ToUpper() ==
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter).ToString().ToUpper())
                {
                    SelectedUnitAntennaFactor = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter);
                    return;
                }
                // This branch was written for dBµV/m; the object model has no such antenna-factor
                // unit (only dBi, dB/m and dBOhm), so it tests dB/m as the one above does.
                if (value.ToUpper() ==
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter).ToString().ToUpper())
                {
                    SelectedUnitAntennaFactor = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter);
                }

            }
        }

        #endregion

        #endregion // PROPERTIES
    }

    #endregion
}
