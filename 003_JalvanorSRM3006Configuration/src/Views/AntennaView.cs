using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Configuration.Views.AntennaCalibrationPointView;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// View of the selected antenna: its name in the header grid and its calibration points in the
    /// values grid, each value in the unit of the display options. New points are entered in the
    /// calibration point dialog.
    /// </summary>
    [SmartPart]
    public partial class AntennaView : UserControl, IAntennaView
    {
        private const int RowLongName = 0;

        private AntennaViewPresenter _presenter;
        private CategoryHelper<AntennaViewPresenter, IAntennaView> _categoryHelper;
        private IAntenna _shownAntenna;
        private IUnitAntennaFactor _shownAntUnit;

        public AntennaView()
        {
            InitializeComponent();
            _headerGrid.Rows.Add();
            LocalizeView();
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view; the category buttons follow
        /// the grids from then on.
        /// </summary>
        [CreateNew]
        public AntennaViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
                _categoryHelper = new CategoryHelper<AntennaViewPresenter, IAntennaView>(_presenter, _headerGrid, _valuesGrid, null);
                _categoryHelper.Register();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.OnViewReady();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && _categoryHelper != null)
            {
                _categoryHelper.VisibleChanged();
            }
        }

        #region IAntennaView Members

        public void ShowItem(IAntenna item, IUnitAntennaFactor shownAntUnit)
        {
            _shownAntenna = item;
            _shownAntUnit = shownAntUnit;
            _valuesGrid.Rows.Clear();
            _headerGrid.Rows[RowLongName].Cells[1].Value = item != null ? item.LongName : String.Empty;
            if (item == null)
            {
                return;
            }
            foreach (IAntennaCalibrationPointEntry entry in item.CalibrationPoints)
            {
                IUnitAntennaFactor unit = shownAntUnit ?? entry.AntennaFactorUnit;
                int index = _valuesGrid.Rows.Add(
                    ShownEntryHelper.Instance.ShownFreqValueWithUnit(entry.Frequency, entry.FrequencyUnit),
                    ShownEntryHelper.Instance.ShownAntennaFactorValue(entry.Frequency, entry.FrequencyUnit, entry.CalValue, entry.AntennaFactorUnit, unit) + " " + unit);
                _valuesGrid.Rows[index].Tag = entry;
            }
        }

        /// <summary>
        /// The dialog adds the points to the antenna itself; the view shows them when the antenna
        /// tells of the change.
        /// </summary>
        public void AddNewEntryPoint()
        {
            if (_shownAntenna == null)
            {
                return;
            }
            using (AntennaCalibrationPointViewAdd dialog = new AntennaCalibrationPointViewAdd(null, _shownAntenna, _shownAntUnit))
            {
                dialog.ShowDialog(FindForm());
            }
        }

        public void LocalizeView()
        {
            _headerGrid.Rows[RowLongName].Cells[0].Value = LanguagePicker.Instance.GetValueForID("ID_AntennaText");
            _colFrequency.HeaderText = LanguagePicker.Instance.GetValueForID("ID_Frequency");
            _colCalValue.HeaderText = LanguagePicker.Instance.GetValueForID("ID_Factor");
        }

        #endregion
    }
}
