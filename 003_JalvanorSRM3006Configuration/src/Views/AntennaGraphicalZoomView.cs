using System;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Shows and edits the zoom ranges of the antenna display options: the frequency limits, each
    /// with its unit, and the vertical limits. "Set" writes the entered values into the settings
    /// and raises ZoomValuesChanged.
    /// </summary>
    public partial class AntennaGraphicalZoomView : UserControl
    {
        private AntennaViewOptionsSettings _settings;

        /// <summary>
        /// raised after the entered ranges were written into the settings
        /// </summary>
        public event EventHandler ZoomValuesChanged;

        public AntennaGraphicalZoomView()
        {
            InitializeComponent();
            foreach (CombinedSIUnitKeys key in Enum.GetValues(typeof(CombinedSIUnitKeys)))
            {
                _cbFreqMinUnit.Items.Add(UnitFlyweightFactory.Instance.GetCombinedSIUnit(key));
                _cbFreqMaxUnit.Items.Add(UnitFlyweightFactory.Instance.GetCombinedSIUnit(key));
            }
            LocalizeView();
        }

        /// <summary>
        /// shows the ranges of the settings; the settings are the ones "Set" writes into
        /// </summary>
        public void FillDatas(AntennaViewOptionsSettings settings)
        {
            _settings = settings;
            if (settings == null)
            {
                return;
            }
            _tbFreqMinValue.Text = settings.FreqValMin.ToString();
            _cbFreqMinUnit.SelectedItem = settings.FreqMinUnit;
            _tbFreqMaxValue.Text = settings.FreqValMax.ToString();
            _cbFreqMaxUnit.SelectedItem = settings.FreqMaxUnit;
            _tbVertMinValue.Text = settings.VerticalValMin.ToString();
            _tbVertMaxValue.Text = settings.VerticalValMax.ToString();
        }

        public void LocalizeView()
        {
            _lblFreqMin.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMinimum");
            _lblFreqMax.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMaximum");
            _lblVertMin.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewVertMin");
            _lblVertMax.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewVertMax");
            _btnSet.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonOk");
        }

        /// <summary>
        /// Numbers are read in the current culture; one that does not parse leaves every range as
        /// it was.
        /// </summary>
        private void _btnSet_Click(object sender, EventArgs e)
        {
            if (_settings == null)
            {
                return;
            }
            double freqMin, freqMax, vertMin, vertMax;
            ICombinedSIUnit freqMinUnit = _cbFreqMinUnit.SelectedItem as ICombinedSIUnit;
            ICombinedSIUnit freqMaxUnit = _cbFreqMaxUnit.SelectedItem as ICombinedSIUnit;
            if (!Double.TryParse(_tbFreqMinValue.Text, out freqMin) || !Double.TryParse(_tbFreqMaxValue.Text, out freqMax)
                || !Double.TryParse(_tbVertMinValue.Text, out vertMin) || !Double.TryParse(_tbVertMaxValue.Text, out vertMax)
                || freqMinUnit == null || freqMaxUnit == null)
            {
                MessageBoxView view = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_InvalidValue"), LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                view.ShowDialog();
                return;
            }
            _settings.FreqValMin = freqMin;
            _settings.FreqMinUnit = freqMinUnit;
            _settings.FreqValMax = freqMax;
            _settings.FreqMaxUnit = freqMaxUnit;
            _settings.VerticalValMin = vertMin;
            _settings.VerticalValMax = vertMax;
            if (ZoomValuesChanged != null)
            {
                ZoomValuesChanged(this, EventArgs.Empty);
            }
        }
    }
}
