using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Steema.TeeChart.Styles;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Graph of the E and H field limits of the selected standard over the frequency in Hz, in
    /// the range of the display options. A zoom with the mouse and its undo go to the presenter.
    /// </summary>
    [SmartPart]
    public partial class StandardGraphView : UserControl, IStandardGraphView
    {
        private StandardGraphViewPresenter _presenter;
        private IStandard _shownItem;

        public StandardGraphView()
        {
            InitializeComponent();
            LocalizeView();
        }

        /// <summary>
        /// Creates an instance of the presenter class for the view
        /// </summary>
        [CreateNew]
        public StandardGraphViewPresenter Presenter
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

        #region IStandardGraphView Members

        public void ShowItem(IStandard item, StandardViewOptionsSettings settings)
        {
            _shownItem = item;
            _eFieldLine.Clear();
            _hFieldLine.Clear();
            if (item == null)
            {
                _tChart.Header.Text = String.Empty;
                return;
            }
            _tChart.Header.Text = item.LongName;

            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            FillFieldLine(_eFieldLine, item.EField, hertz, LanguagePicker.Instance.GetValueForID("ID_EField"));
            FillFieldLine(_hFieldLine, item.HField, hertz, LanguagePicker.Instance.GetValueForID("ID_HField"));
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
            _eFieldLine.Title = LanguagePicker.Instance.GetValueForID("ID_EField");
            _hFieldLine.Title = LanguagePicker.Instance.GetValueForID("ID_HField");
        }

        #endregion

        /// <summary>
        /// one point per limit; the legend names the field and its unit
        /// </summary>
        private static void FillFieldLine(FastLine line, IFieldPointEntryCollection points, ICombinedSIUnit hertz, string title)
        {
            line.Title = title;
            if (points == null)
            {
                return;
            }
            foreach (IFieldPointEntry entry in points)
            {
                line.Add(entry.Frequency.Convert(entry.FrequencyUnit, hertz), entry.LimitValue);
                if (entry.LimitUnit != null)
                {
                    line.Title = title + " [" + entry.LimitUnit + "]";
                }
            }
        }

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
