using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views.AntennaGraphView
{
    /// <summary>
    /// Graph of the calibration points of the selected antenna over the frequency in MHz, in the
    /// antenna-factor unit, range, colour and width of the display options. A zoom with the mouse
    /// and its undo go to the presenter.
    /// </summary>
    [SmartPart]
    public partial class AntennaGraphView : UserControl, IAntennaGraphView
    {
        private AntennaGraphViewPresenter _presenter;
        private IAntenna _shownItem;

        public AntennaGraphView()
        {
            InitializeComponent();
            LocalizeView();
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view
        /// </summary>
        [CreateNew]
        public AntennaGraphViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.OnViewReady();
        }

        #region IAntennaGraphView Members

        public void ShowItem(IAntenna item, AntennaViewOptionsSettings settings)
        {
            _shownItem = item;
            _calibrationLine.Clear();
            if (item == null)
            {
                _tChart.Header.Text = String.Empty;
                _tChart.Axes.Left.Title.Caption = String.Empty;
                return;
            }
            _tChart.Header.Text = item.LongName;

            ICombinedSIUnit megaHertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);
            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            foreach (IAntennaCalibrationPointEntry entry in item.CalibrationPoints)
            {
                // Without display options every value stays in its own unit.
                double value = entry.CalValue;
                if (settings != null)
                {
                    value = value.Convert(entry.Frequency.Convert(entry.FrequencyUnit, hertz), entry.AntennaFactorUnit, settings.SelectedUnitAntennaFactor);
                }
                _calibrationLine.Add(entry.Frequency.Convert(entry.FrequencyUnit, megaHertz), value);
            }

            if (settings != null)
            {
                _tChart.Axes.Left.Title.Caption = settings.SelectedUnitAntennaFactor.ToString();
                _calibrationLine.LinePen.Color = Color.FromArgb(settings.LineColor1Argb);
                _calibrationLine.LinePen.Width = settings.LineWidth1;
            }
            GraphAxisHelper.SetScales(_tChart, settings, megaHertz);
        }

        public void ActivateMe()
        {
            Visible = true;
            BringToFront();
        }

        public void LocalizeView()
        {
            _tChart.Axes.Bottom.Title.Caption = LanguagePicker.Instance.GetValueForID("ID_Frequency") + " [MHz]";
        }

        #endregion

        /// <summary>
        /// the zoomed scales go to the presenter, which stores them in the display options
        /// </summary>
        private void _tChart_Zoomed(object sender, EventArgs e)
        {
            if (_shownItem == null)
            {
                return;
            }
            _presenter.OnGraphResize(_tChart.Axes.Bottom.Minimum, _tChart.Axes.Bottom.Maximum,
                                     _tChart.Axes.Left.Minimum, _tChart.Axes.Left.Maximum);
        }

        private void _tChart_UndoneZoom(object sender, EventArgs e)
        {
            if (_shownItem == null)
            {
                return;
            }
            _presenter.OnGraphResetToDefault();
        }
    }
}
