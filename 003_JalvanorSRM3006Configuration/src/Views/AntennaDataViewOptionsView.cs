using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Display options of the antenna graph: the antenna-factor unit, the colour and width of the
    /// line, the zoom ranges and the way back to the default settings. Every change goes to the
    /// presenter, which publishes the settings for the graph.
    /// </summary>
    [SmartPart]
    public partial class AntennaDataViewOptionsView : UserControl, IAntennaDataViewOptionsView
    {
        private AntennaDataViewOptionsViewPresenter _presenter;
        private IAntenna _shownAntenna;
        private AntennaViewOptionsSettings _settings;

        /// <summary>
        /// set while the controls are filled, so their change events are not taken for the user's
        /// </summary>
        private bool _isFilling;

        public AntennaDataViewOptionsView()
        {
            InitializeComponent();
            for (byte width = 1; width <= 5; width++)
            {
                _cbLineWidth.Items.Add(width);
            }
            LocalizeView();
            _tableLayoutPanel.Enabled = false;
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view
        /// </summary>
        [CreateNew]
        public AntennaDataViewOptionsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// the ranges part of the options
        /// </summary>
        public AntennaGraphicalZoomView GraphicalZoomOption
        {
            get { return _graphicalZoomOption; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _presenter.OnViewReady();
        }

        #region AntennaDVOShowItemEventArgs

        /// <summary>
        /// Eventargs to provide the antenna to show and the calibration point that changed, if any
        /// </summary>
        public class AntennaDVOShowItemEventArgs : EventArgs
        {
            private IAntenna _item;
            private IAntennaCalibrationPointEntry _changedEntry;

            public AntennaDVOShowItemEventArgs(IAntenna item, IAntennaCalibrationPointEntry changedEntry)
            {
                _item = item;
                _changedEntry = changedEntry;
            }

            public IAntenna Item
            {
                get { return _item; }
            }

            public IAntennaCalibrationPointEntry ChangedEntry
            {
                get { return _changedEntry; }
            }
        }

        #endregion

        #region IAntennaDataViewOptionsView Members

        /// <summary>
        /// Fills the controls from the settings and publishes them, so the graph shows the antenna
        /// with the same options.
        /// </summary>
        public void ShowItem(IAntenna item, AntennaViewOptionsSettings settings)
        {
            _shownAntenna = item;
            _settings = settings;
            _tableLayoutPanel.Enabled = item != null && settings != null;
            _presenter.EnableCopyToClipboardButton(item != null);
            if (item == null || settings == null)
            {
                return;
            }
            FillControls();
            _presenter.GraphicalZoomUnitChanged(item);
        }

        public void ActivateMe()
        {
            Visible = true;
            BringToFront();
        }

        public void DisableMinimumSize()
        {
            MinimumSize = Size.Empty;
        }

        public void LocalizeView()
        {
            _lblUnit.Text = LanguagePicker.Instance.GetValueForID("ID_AntennaOptionsUnit");
            _lblLineColor.Text = LanguagePicker.Instance.GetValueForID("ID_StyleTraceColor");
            _lblLineWidth.Text = LanguagePicker.Instance.GetValueForID("ID_StyleTraceWidth");
            _lblGraphicalZoom.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomTitle");
            _btnDefault.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonResetSettings");
            _graphicalZoomOption.LocalizeView();
        }

        #endregion

        private void FillControls()
        {
            _isFilling = true;
            _cbUnit.Items.Clear();
            foreach (string unit in _settings.UnitList)
            {
                _cbUnit.Items.Add(unit);
            }
            _cbUnit.SelectedItem = _settings.SelectedUnit;
            _cpLineColor.SelectedColor = Color.FromArgb(_settings.LineColor1Argb);
            _cbLineWidth.SelectedItem = _settings.LineWidth1;
            _graphicalZoomOption.FillDatas(_settings);
            _isFilling = false;
        }

        /// <summary>
        /// another unit brings its own vertical range
        /// </summary>
        private void _cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFilling || _cbUnit.SelectedItem == null)
            {
                return;
            }
            _presenter.SetSelectedUnit(_cbUnit.SelectedItem.ToString());
            _graphicalZoomOption.FillDatas(_settings);
            _presenter.GraphicalZoomUnitChanged(_shownAntenna);
        }

        private void _cpLineColor_SelectedColorChanged(object sender, EventArgs e)
        {
            if (_isFilling)
            {
                return;
            }
            _presenter.SetLineColor1(_cpLineColor.SelectedColor.ToArgb());
        }

        private void _cbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFilling || _cbLineWidth.SelectedItem == null)
            {
                return;
            }
            _presenter.SetLineWidth1((byte)_cbLineWidth.SelectedItem);
        }

        private void _graphicalZoomOption_ZoomValuesChanged(object sender, EventArgs e)
        {
            _presenter.SetChangedZoomPointValue();
        }

        private void _btnDefault_Click(object sender, EventArgs e)
        {
            _presenter.SetDefaultSettings();
            FillControls();
        }
    }
}
