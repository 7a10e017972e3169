/*
 * Plots the attenuation of each calibration point of a cable against its frequency, converted to
 * Hz, as one chart line titled with the cable's long name and scaled by the display settings. The
 * presenter is injected through the write-only property and must be set before the control loads,
 * since OnLoad calls it. ShowItem records the shown cable, and the zoom handlers check that record
 * before reporting axis ranges or a reset to the presenter.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Graph of the attenuation of the selected cable over the frequency in Hz, in the range of
    /// the display options. A zoom with the mouse and its undo go to the presenter.
    /// </summary>
    [SmartPart]
    public partial class CableGraphView : UserControl, ICableGraphView
    {
        private CableGraphViewPresenter _presenter;
        private ICable _shownItem;

        public CableGraphView()
        {
            InitializeComponent();
            LocalizeView();
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view
        /// </summary>
        [CreateNew]
        public CableGraphViewPresenter Presenter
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

        #region ICableGraphView Members

        public void ShowItem(ICable item, CableViewOptionsSettings settings)
        {
            _shownItem = item;
            // Points are cleared before the null check, so a null cable leaves an empty chart with
            // a blank header and axis caption.
            _attenuationLine.Clear();
            if (item == null)
            {
                _tChart.Header.Text = String.Empty;
                _tChart.Axes.Left.Title.Caption = String.Empty;
                return;
            }
            _tChart.Header.Text = item.LongName;

            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            foreach (ICableCalibrationPointEntry entry in item.CalibrationPoints)
            {
                // Each frequency is converted from the entry's own unit to Hz so that every point
                // fits the bottom axis, which is captioned in Hz; a point at 2 MHz is plotted at 2
                // 000 000.
                _attenuationLine.Add(entry.Frequency.Convert(entry.FrequencyUnit, hertz), entry.Attenuation);
                // The caption takes the unit of the last entry that has one; if no entry has a
                // unit, the caption set by an earlier call stays.
                if (entry.AttenuationUnit != null)
                {
                    _tChart.Axes.Left.Title.Caption = entry.AttenuationUnit.ToString();
                }
            }
            GraphAxisHelper.SetScales(_tChart, settings, hertz);
        }

        public void ActivateMe()
        {
            Visible = true;
            BringToFront();
        }

        public void LocalizeView()
        {
            _tChart.Axes.Bottom.Title.Caption = LanguagePicker.Instance.GetValueForID("ID_Frequency") + " [Hz]";
        }

        #endregion

        /// <summary>
        /// the zoomed scales go to the presenter, which stores them in the display options
        /// </summary>
        private void _tChart_Zoomed(object sender, EventArgs e)
        {
            // With no cable shown, zooms and their undo are not reported, so the stored range is
            // left alone.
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
