/*
 * Shows one stored dataset in a tab control whose tab items all attach to the same shared panel,
 * so switching tabs only changes which tabs are offered and what the presenter is told, not which
 * panel is shown. A presenter, injected through the Presenter setter, supplies the page header,
 * info header and parameter footer data and is notified of the selected tab's Name whenever the
 * measurement or the selection changes. Layout is done by hand: the page header sits at the top,
 * the optional info header and footer follow, and the dataset workspace fills the gap. This layout
 * is recomputed on panel resize, on localization and when the global format settings change.
 * OnLoad calls SetMeasurementType, which uses the presenter without a null check, so the presenter
 * must be injected before the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Controller;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.Controls;
using Jalvanor.SRM3006.ObjectModel.Measurement.Safety.Results;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelDisplayAdornments.Implementation;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace
{
    [SmartPart]
    public partial class RegistersView : UserControl, IRegistersView, IManagedFocus, SRMInterchange.IProvideCopyToClipboardData
	{
		/// <summary>
		/// Floor for the shared panel's scroll area; the designer uses these as the initial
		/// AutoScrollMinSize and MinContentPanelSize never goes below them.
		/// </summary>
		const int _minContentPanelHeight = 430;
		const int _minContentPanelWidth = 535;

		private RegistersViewPresenter _presenter;

		[CreateNew]
		public RegistersViewPresenter Presenter
		{
			// Besides storing the presenter, this wires its back-reference to this view; the
			// [CreateNew] attribute makes the object builder create a fresh presenter per view and
			// pass it here.
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The settings object is a process-wide singleton that holds a reference to this
				// handler, so it must be removed here or the singleton would keep calling
				// ShowMeasurementParameters on a disposed view.
				SRMUserSettings.Instance.FormatSettingsChanged -= new System.EventHandler(Instance_FormatSettingsChanged);

				if (_presenter != null)
				{
					_presenter.Dispose();
				}

                if (components != null)
                {
                    components.Dispose();
                }
			}
		
			base.Dispose(disposing);
		}

		public RegistersView()
		{
			InitializeComponent();

			// Paired with the unsubscription in Dispose.
			SRMUserSettings.Instance.FormatSettingsChanged += new System.EventHandler(Instance_FormatSettingsChanged);
        }

		protected override void OnLoad(EventArgs e)
		{
			// Starting with MeasurementType.Unknown hides the tab control and the scroll panel
			// until the presenter supplies a real measurement.
			SetMeasurementType(MeasurementType.Unknown, MeasurementFrameDataType.Unknown, DisplayMode.measurementData);
			
			_presenter.OnViewReady();
    
			LocalizeThis();

			base.OnLoad(e);
		}

		public void LocalizeThis()
		{
			// Tab texts are looked up by ID at run time and replace the fixed designer texts;
			// layout is then redone because the header and footer contents may change size.
			_labelRegistersViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
           _tabLevelRecorderTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabLevelRecorderTable");
           _tabSafetyEvaluationTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabSafetyEvaluationTable");
           _tabScopeTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabScopeTable");
           _tabUmtsTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabUmtsTable");
           _tabLteTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabLteTable");

           _tabSafetyEvaluationGraph.Text = LanguagePicker.Instance.GetValueForID("ID_TabSafetyEvaluationGraph");
           _tabScopeGraph.Text = LanguagePicker.Instance.GetValueForID("ID_TabScopeGraph");
           _tabSpectrumGraph.Text = LanguagePicker.Instance.GetValueForID("ID_TabSpectrumGraph");
           _tabSpectrumTable.Text = LanguagePicker.Instance.GetValueForID("ID_TabSpectrumPeakTable");

           _tabScreenshot.Text = LanguagePicker.Instance.GetValueForID("ID_TabScreenshot");

			ShowMeasurementParameters();
		}	

		public void NothingToDisplay()
		{
			// The empty-state label is docked to fill behind the tab control, so hiding the tab
			// control reveals it.
			_tabControlDatabase.Visible = false;
		}

        private Size _minContentPanelSize;
        public Size MinContentPanelSize
        {
            get
            {
                return _minContentPanelSize;
            }
            set
            {
                // Each dimension is taken separately as the larger of the requested value and the
                // minimum; for example 600 x 300 becomes 600 x 430.
                int minScrollPanelHeight = _minContentPanelHeight;
                int minScrollPanelWidth = _minContentPanelWidth;

                if (minScrollPanelHeight < value.Height)
                {
                    minScrollPanelHeight = value.Height;
                }

                if (minScrollPanelWidth < value.Width)
                {
                    minScrollPanelWidth = value.Width;
                }

                _minContentPanelSize = new Size(minScrollPanelWidth, minScrollPanelHeight);

                _tabControlCommonPanel.AutoScrollMinSize = _minContentPanelSize;
            }
        }

        public void ShowScreenshot(MeasurementType aMeasurementType, Image aScreenshotImage)
        {
            // The screenshot layout uses only the page header: the info header and footer are
            // hidden, and the workspace runs from the header's bottom edge to the bottom of the
            // panel.
            SetMeasurementHeader(aMeasurementType, MeasurementFrameDataType.DatasetScreenshot, DisplayMode.measurementData);
            _pageHeader.Show(_presenter.PageHeaderData);
            _pageHeader.Show(_presenter.PageHeaderData);

            _infoHeader.Visible = false;
            _parameterFooter.Visible = false;

            Rectangle clientArea = _tabControlCommonPanel.Bounds;

            Rectangle pageHeaderBounds = _pageHeader.Bounds;

            int controlY = pageHeaderBounds.Y + pageHeaderBounds.Height;

            DataSetDisplayWorkspace.SetBounds(0, controlY, clientArea.Width, clientArea.Height - controlY);
        }

        public void SetMeasurementHeader(MeasurementType aMasurementType, MeasurementFrameDataType aMeasurementFrameDataType, DisplayMode aDataDisplayMode)
        {
            // Makes the tab control visible first; SetMeasurementType can hide it again when the
            // type is Unknown.
            _tabControlDatabase.Visible = true;

            SetMeasurementType(aMasurementType, aMeasurementFrameDataType, aDataDisplayMode);
        }
        
        public void ShowMeasurementParameters()
        {
          _pageHeader.Show(_presenter.PageHeaderData);
          // Positions are computed from the panel's DisplayRectangle; the footer is pinned to its
          // bottom and the workspace gets what remains between the info header and the footer.
          Rectangle clientArea  = _tabControlCommonPanel.DisplayRectangle;

          Rectangle pageHeaderBounds = _pageHeader.Bounds;

          if (_presenter.FooterHeaderAvailable)
          {
          
            Rectangle infoHeaderBounds  = _infoHeader.Bounds;
          	Rectangle parameterFooterBounds = _parameterFooter.Bounds;              

            // The info header goes directly under the page header; its bounds are read again after
            // Show because Show may resize it.
            _infoHeader.SetBounds(0, pageHeaderBounds.Y + pageHeaderBounds.Height, clientArea.Width, infoHeaderBounds.Height);
            _infoHeader.Show(_presenter.InfoHeaderData);
            infoHeaderBounds = _infoHeader.Bounds;
            _infoHeader.Visible = true;

			// Show parameters header 
			_parameterFooter.Show(_presenter.ParameterFooterData);
			parameterFooterBounds = _parameterFooter.Bounds;
			// Example: client height 435 and footer height 41 put the footer at y 394; with the
			// info header ending at y 125 the workspace gets a height of 394 - 125 = 269.
			int parameterFooterY = clientArea.Height - parameterFooterBounds.Height;
			_parameterFooter.SetBounds(0, parameterFooterY, clientArea.Width, parameterFooterBounds.Height);
			parameterFooterBounds = _parameterFooter.Bounds;
			_parameterFooter.Visible = true;

            parameterFooterBounds = _parameterFooter.Bounds;

            DataSetDisplayWorkspace.SetBounds(0, 
                                              infoHeaderBounds.Y + infoHeaderBounds.Height, 
                                              clientArea.Width, 
                                              parameterFooterBounds.Y - infoHeaderBounds.Y - infoHeaderBounds.Height);
          }
          else
          {
            _infoHeader.Visible = false;
            _parameterFooter.Visible = false;
            // The height subtracts only the page header's height, not its bottom edge, so this
            // fits as long as the header starts at y 0.
            DataSetDisplayWorkspace.SetBounds(0,
                                              pageHeaderBounds.Y + pageHeaderBounds.Height,
                                              clientArea.Width,
                                              clientArea.Height - pageHeaderBounds.Height);
          }
        }


		private void SetMeasurementType(MeasurementType type, MeasurementFrameDataType aMeasurementFrameDataType, DisplayMode aDataDisplayMode)
		{
            // Measurement type -> measurement view(graph/table)
            bool safetyGraphVisible = true;
            bool safetyTableVisible = true;
            bool spectrumGraphVisible = true;

            // Only the combined measurement-and-spectrum frame type turns on the per-measurement
            // tabs; any other frame type leaves them all hidden.
            bool isTableMode = aMeasurementFrameDataType == MeasurementFrameDataType.DatasetMeasurementAndSpectrum;

            // Fine tune visibility based on measurement type
            if (type == MeasurementType.Unknown)
            {
                _tabControlDatabase.Visible = false;
            }
            else
            {
                _tabControlDatabase.Visible = true;
            }

            // The safety graph and table tabs are offered together for both Safety and SafetyCon.
            _tabSafetyEvaluationGraph.Visible = safetyGraphVisible && 
                                                isTableMode &&
                                                (type == MeasurementType.Safety || type == MeasurementType.SafetyCon);

            _tabSafetyEvaluationTable.Visible =  isTableMode && 
                                                 (type == MeasurementType.Safety || type == MeasurementType.SafetyCon);

            // override the tab selection if more than one tabs are enabled (Table and Graph).
            if (_tabSafetyEvaluationGraph.Visible)
            {
                // Indices follow the order in which the designer adds the tabs: 0 safety graph, 1
                // safety table, 2 spectrum graph, 3 spectrum table. When no graph tab is visible,
                // the previous selection is left unchanged.
                if (aDataDisplayMode == DisplayMode.Tabular)
                {
                    _tabControlDatabase.SelectedTabIndex = 1;
                }
                else
                {
                    _tabControlDatabase.SelectedTabIndex = 0;
                }
            }

            _tabSpectrumGraph.Visible = spectrumGraphVisible &&
                                        isTableMode &&
                                         (type == MeasurementType.Spectrum);

            _tabSpectrumTable.Visible = isTableMode &&
                                         (type == MeasurementType.Spectrum);

            // override the tab selection if more than one tabs are enabled (Table and Graph).
            if (_tabSpectrumGraph.Visible)
            {
                if (aDataDisplayMode == DisplayMode.Tabular)
                {
                    // Example: a Spectrum measurement with the combined frame type in Tabular mode
                    // shows both spectrum tabs and selects index 3, the spectrum table.
                    _tabControlDatabase.SelectedTabIndex = 3;
                }
                else
                {
                    _tabControlDatabase.SelectedTabIndex = 2;
                }
            }

            _tabScopeGraph.Visible = safetyGraphVisible &&
                                    isTableMode &&
                                     (type == MeasurementType.Scope);

            _tabScopeTable.Visible = !safetyTableVisible &&
                                    isTableMode &&
                                     (type == MeasurementType.Scope);

            _tabLevelRecorderTable.Visible = isTableMode &&
                                             (type == MeasurementType.LevelRecorder);

            _tabUmtsTable.Visible = isTableMode &&
                                     (type == MeasurementType.Umts);

            _tabLteTable.Visible = isTableMode &&
                                     (type == MeasurementType.Lte);

            _tabLteTDDTable.Visible = isTableMode &&
                                      (type == MeasurementType.LteTDD);

            _tabN5GTable.Visible = isTableMode && (type == MeasurementType.N5G);    

            _tabDirectionTable.Visible = false; //Direction finding is not allowed to use on database from 3006L

            // The whole scroll panel, including the page header, is hidden when the type is
            // Unknown.
            _panelExScrollBackground.Visible = !(type == MeasurementType.Unknown);

            _infoHeader.Visible = safetyTableVisible && isTableMode && type != MeasurementType.Unknown;
			_parameterFooter.Visible = safetyTableVisible && isTableMode && type != MeasurementType.Unknown;
            // The screenshot and demodulation tabs depend only on the frame type, not on the
            // measurement type.
            _tabScreenshot.Visible = aMeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot;

            _tabDemodulationRecord.Visible = aMeasurementFrameDataType == MeasurementFrameDataType.DemodulationRecord;

            // The presenter receives the tab's Name property rather than the field name; for the
            // level recorder tab that is "_tabLevelRecorder".
            _presenter.OnRegisterChanged(_tabControlDatabase.SelectedTab.Name);
            _pageHeader.Show(_presenter.PageHeaderData);

            _infoHeader.Visible = false;
            _parameterFooter.Visible = false;

		}
		
		private void OnModeChanged(object sender, TabStripTabChangedEventArgs e)
		{
            // The selection handler is wired in InitializeComponent, which runs in the constructor
            // before any presenter can be injected.
            if (_presenter != null)
            {
                _presenter.OnRegisterChanged(_tabControlDatabase.SelectedTab.Name);
            }
		}

		public void SetFocus(bool aState)
		{
			// Passing false does nothing; focus is never actively removed.
			if (aState)
			{
				this.Focus();
			}
		}

        // Implementation of the IProvideCopyToClipboardData interface

        public SRMInterchange.CopyToClipboardData GetClipboardData()
        {
            // Returns a newly constructed clipboard data object with nothing set on it, while
            // IsClipboardDataAvailable always reports true.
            SRMInterchange.CopyToClipboardData nextClipboardData = new SRMInterchange.CopyToClipboardData();

            return nextClipboardData;
        }

        public bool IsClipboardDataAvailable
        {
            get 
            { 
                return true; 
            }
        }

        private void _tabControlCommonPanel_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is laid out until the presenter exists and has supplied page header data.
            if (_presenter != null)
            {
                if (_presenter.PageHeaderData != null)
                {
                    // The screenshot tab uses the header-only layout, here sized to the page
                    // header's width instead of the panel's width.
                    if (_tabControlDatabase.SelectedTab != _tabScreenshot)
                    {
                        ShowMeasurementParameters();
                    }
                    else
                    {
                        Rectangle clientArea = _tabControlCommonPanel.Bounds;

                        Rectangle pageHeaderBounds = _pageHeader.Bounds;

                        int controlY = pageHeaderBounds.Y + pageHeaderBounds.Height;

                        DataSetDisplayWorkspace.SetBounds(0,
                                                          controlY,
                                                          pageHeaderBounds.Width,
                                                          clientArea.Height - controlY);                        
                    }
                }
            }
        }

        private void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            // A change in format settings can alter the header and footer texts, so the whole
            // layout is recomputed.
            ShowMeasurementParameters();
        }

        private void RegistersView_VisibleChanged(object sender, EventArgs e)
        {
            // Forwards every visibility change to the presenter; unlike the other handlers this
            // one does not check the presenter for null.
            _presenter.VisibilityChanged(this.Visible);
        }
	}
}
