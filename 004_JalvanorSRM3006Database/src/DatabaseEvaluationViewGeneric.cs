/*
 * Hosts five evaluation sub-views (markers, integration, additional results, peak table,
 * post-processing) inside a scrolling panel and connects them to a presenter. The presenter is
 * injected through the Presenter setter, and OnLoad then asks it to prepare the view. LocalizeThis
 * pulls the presenter's data back into every sub-view. Each sub-view's settings event is forwarded
 * as a presenter call. Available shows or hides the panel, and ControlHeightChanged resizes its
 * scroll area from the sub-views' reported heights.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    [SmartPart]
    public partial class DatabaseEvaluationViewGeneric : UserControl, IDatabaseEvaluationViewGeneric, IManagedFocus
    {
        private int _minSizeWidth;

        #region helpers and member variables

        private DatabaseEvaluationViewGenericPresenter _presenter;

        private bool _available;

        #endregion

        #region construction and initialization

        /// <summary>
        /// The setter also registers this control as the presenter's View, so the presenter can
        /// call back into it. It must run before OnLoad or Dispose touch _presenter.
        /// </summary>
        [CreateNew]
        public DatabaseEvaluationViewGenericPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public DatabaseEvaluationViewGeneric()
        {
            InitializeComponent();

            _labelViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");

            // Until a sub-view reports a height change, the scroll area uses the control's own
            // designer size (300x619).
            panelEx1.AutoScrollMinSize = Size;
            // Fixes the scroll width to the marker view's designer width, which is 300, for every
            // later resize.
            _minSizeWidth = _databaseMarkerView.Size.Width;
            panelEx1.Visible = false;
            _available = false;
        }

        #endregion

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is notified before base.OnLoad, so the Load event fires only after the
            // presenter has reacted.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        #endregion

        public void LocalizeThis()
        {
            _labelViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");

            // Re-reads data from the presenter for all five sub-views, not only their captions.
            BindAll();
        }

        private void BindAll()
        {
            BindAdditionalResultsProperties();
            BindIntegrationProperties();
            BindMarkersProperties();
            BindPeakTableProperties();
            BindPostProcessingProperties();
        }

        #region IDatabaseEvaluationViewGeneric Members

        /// <summary>
        /// The setter acts only on a real change. A false value hides the scrolling panel, leaving
        /// the empty-data label as the remaining content.
        /// </summary>
        public bool Available
        {
            get { return _available; }
            set
            {
                if (value != _available)
                {
                    _available = value;
                    if (_available)
                    {
                        panelEx1.Visible = true;
                    }
                    else
                    {
                        panelEx1.Visible = false;
                    }
                }
            }
        }

        #endregion

        #region operations

        private void BindAdditionalResultsProperties()
        {
            _databaseAdditionalResultsView.Show(_presenter.AdditionalResultsData);
        }

        private void BindIntegrationProperties()
        {
            _databaseIntegrationView.Show(_presenter.IntegrationData);
        }

        private void BindMarkersProperties()
        {
            _databaseMarkerView.Show(_presenter.MarkerData);
        }

        private void BindPeakTableProperties()
        {
            _databasePeakTableView.SetPeakTableData(_presenter.GetPeakTableData());
        }

        private void BindPostProcessingProperties()
        {
            _databasePostProcessingView.SetPostProcessingData(_presenter.GetPostProcessingData());
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Wired to every sub-view's OnControlHeightChanged. It sums the five heights into the
        /// minimum scroll height. With the designer heights, 0+188+69+0+38 gives a scroll size of
        /// 300x295.
        /// </summary>
        private void ControlHeightChanged(object sender, EventArgs e)
        {
            var height = _databaseMarkerView.ControlHeight + _databaseIntegrationView.ControlHeight + _databaseAdditionalResultsView.ControlHeight +
                         _databasePeakTableView.ControlHeight + _databasePostProcessingView.ControlHeight;
            panelEx1.AutoScrollMinSize = new Size(_minSizeWidth, height);
        }

        /// <summary>
        /// Clicks whose sender is not a PeakFunction are ignored. For a PeakFunction, the marker
        /// view supplies the trace it belongs to.
        /// </summary>
        private void _databaseMarkerView_OnButtonClick(object sender, EventArgs e)
        {
            if (sender is PeakFunction)
            {
                var peakfunction = (PeakFunction) sender;
                _presenter.SetMarkerToPeak(peakfunction, _databaseMarkerView.Trace(peakfunction));
            }
        }

        private void _databaseMarkerView_OnCheckChanged(ITraceMarkerModel aMarker)
        {
            _presenter.MarkerOnOff(aMarker);
        }

        /// <summary>
        /// Trace changes go through the same MarkerOnOff call as check changes.
        /// </summary>
        private void _databaseMarkerView_OnTraceChanged(ITraceMarkerModel aMarker)
        {
            _presenter.MarkerOnOff(aMarker);
        }

        private void _databasePeakTableView_SettingsChanged(object sender, EventArgs e)
        {
            _presenter.Changed(_databasePeakTableView.CurrentSettings);
        }

        #endregion

        private void _databaseIntegrationView_SettingsChanged(object sender, EventArgs e)
        {
            _presenter.SetIntegration(_databaseIntegrationView.CurrentSettings);
        }

        private void _databaseAdditionalResultsView_SettingsChanged(object sender, EventArgs e)
        {
            _presenter.OnAdditionalResultsSettingsChanged(_databaseAdditionalResultsView.IsOn, _databaseAdditionalResultsView.SelectedTrace);
        }

        private void _databasePostProcessingView_SettingsChanged(object sender, EventArgs e)
        {
            _presenter.SetPostProcessingData(_databasePostProcessingView.IsOn, _databasePostProcessingView.ExtrapollationFactor);
        }

        #region IManagedFocus Member

        /// <summary>
        /// aFocus is ignored, and the control is selected in every case.
        /// </summary>
        public void SetFocus(bool aFocus)
        {
            Select();
        }

        #endregion
    }
}
