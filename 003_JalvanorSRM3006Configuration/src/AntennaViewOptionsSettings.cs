using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Display options of the antenna graph: the antenna-factor unit (chosen by its text through
    /// SelectedUnit), the zoom ranges and the colour and width of the line.
    /// </summary>
    public class AntennaViewOptionsSettings : ViewOptionsSettings
    {
        private int _lineColor1Argb;
        private byte _lineWidth1;
        private IUnitAntennaFactor _selectedUnitAntennaFactor;

        public AntennaViewOptionsSettings()
        {
            // The unit is never null, since the options presenter reads its text at once; it starts
            // at the first unit of the list, the gain.
            _selectedUnitAntennaFactor = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelIsotropic);
            base.SelectedUnit = _selectedUnitAntennaFactor.ToString();
            _lineColor1Argb = Color.Red.ToArgb();
            _lineWidth1 = 1;
        }

        /// <summary>
        /// The options presenter fills the list per antenna before the view reads it, so it starts
        /// empty.
        /// </summary>
        protected override void FillUnitList()
        {
            UnitList.Clear();
        }

        public int LineColor1Argb
        {
            get { return _lineColor1Argb; }
            set { _lineColor1Argb = value; }
        }

        public byte LineWidth1
        {
            get { return _lineWidth1; }
            set { _lineWidth1 = value; }
        }

        /// <summary>
        /// the unit the calibration values are shown in; null is ignored
        /// </summary>
        public IUnitAntennaFactor SelectedUnitAntennaFactor
        {
            get { return _selectedUnitAntennaFactor; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _selectedUnitAntennaFactor = value;
            }
        }

        /// <summary>
        /// The text is kept as given; a text that names an antenna-factor unit also selects that
        /// unit.
        /// </summary>
        public override string SelectedUnit
        {
            get { return base.SelectedUnit; }
            set
            {
                base.SelectedUnit = value;
                IUnitAntennaFactor unit = UnitFlyweightFactory.Instance.GetAntennaFactorUnitFromString(value);
                if (unit != null)
                {
                    _selectedUnitAntennaFactor = unit;
                }
            }
        }
    }
}
