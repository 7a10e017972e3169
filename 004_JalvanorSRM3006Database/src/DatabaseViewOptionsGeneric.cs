/*
 * A WinForms user control, marked as a SmartPart, that hosts four option sub-views (reset
 * settings, graphical zoom, unit and style) in a single-column table inside a scrolling panel.
 * User actions in the sub-views are forwarded to an injected presenter. Data flows the other way
 * through BindAll, which pulls each sub-view's data from the presenter and pushes it in. BindAll
 * runs on load, on localization, on Update and when Available turns true. The scroll height is
 * recomputed whenever a sub-view reports a new height. Until Available becomes true the panel
 * stays hidden and the fill-docked empty label shows instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
	#region DatabaseViewOptionsGeneric
	[SmartPart]
	public class DatabaseViewOptionsGeneric : UserControl, IDatabaseViewOptionsGeneric, IManagedFocus
	{
		#region private data members
		/// <summary>
		/// Set only through the Presenter setter. Every handler and bind method uses it without a
		/// null check, so injection must happen before OnLoad or any sub-view event.
		/// </summary>
		private DatabaseViewOptionsGenericPresenter _presenter;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel _graphTableLayoutPanel;
		private DatabaseResetSettingsView _databaseResetSettingsView;
		private DatabaseGraphicalZoomView _databaseGraphicalZoomView;
		private DatabaseUnitView _databaseUnitView;
		private DatabaseStyleView _databaseStyleView;
		private PanelEx _panelGenericDataViewOptions;
		private Label _labelViewEmpty;
		/// <summary>
		/// Panel width captured once in the constructor (250 from the designer) and reused as the
		/// fixed scroll width when heights change.
		/// </summary>
		private int _minSizeWidth;
		/// <summary>
		/// Starts false and guards the Available setter, so a rebind happens only on a
		/// false-to-true transition.
		/// </summary>
		private bool _available;
		#endregion private data members

		#region Dispose
		/// <summary>
		/// Removes this view from the presenter's WorkItem before disposing the presenter, because
		/// the WorkItem is reached through the presenter. The base class is disposed last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing == true)
			{
				if(null != _presenter && null != _presenter.WorkItem)
				{
					_presenter.WorkItem.Items.Remove(this);
				}
				if(null != _presenter)
				{
					_presenter.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Disposed

		#region InitializeComponent
		/// <summary>
		/// Designer layout with six auto rows plus an extra absolute 20 px row style. The sub-views
		/// sit in rows 0, 3, 4 and 5, so rows 1 and 2 stay empty. The panel and the empty label are
		/// both docked Fill, and the panel's visibility decides which of them is seen.
		/// </summary>
		private void InitializeComponent()
		{
			this._graphTableLayoutPanel = new TableLayoutPanel();
			this._panelGenericDataViewOptions = new PanelEx();
			this._labelViewEmpty = new Label();
			this._databaseResetSettingsView = new DatabaseResetSettingsView();
			this._databaseGraphicalZoomView = new DatabaseGraphicalZoomView();
			this._databaseUnitView = new DatabaseUnitView();
			this._databaseStyleView = new DatabaseStyleView();
			this._graphTableLayoutPanel.SuspendLayout();
			this._panelGenericDataViewOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// _graphTableLayoutPanel
			// 
			this._graphTableLayoutPanel.AutoSize = true;
			this._graphTableLayoutPanel.BackColor = Color.Transparent;
			this._graphTableLayoutPanel.ColumnCount = 1;
			this._graphTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this._graphTableLayoutPanel.Controls.Add(this._databaseResetSettingsView, 0, 0);
			this._graphTableLayoutPanel.Controls.Add(this._databaseGraphicalZoomView, 0, 3);
			this._graphTableLayoutPanel.Controls.Add(this._databaseUnitView, 0, 4);
			this._graphTableLayoutPanel.Controls.Add(this._databaseStyleView, 0, 5);
			this._graphTableLayoutPanel.Dock = DockStyle.Top;
			this._graphTableLayoutPanel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._graphTableLayoutPanel.ForeColor = SystemColors.ControlText;
			this._graphTableLayoutPanel.Location = new Point(0, 0);
			this._graphTableLayoutPanel.Margin = new Padding(0);
			this._graphTableLayoutPanel.Name = "_graphTableLayoutPanel";
			this._graphTableLayoutPanel.RowCount = 6;
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._graphTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this._graphTableLayoutPanel.Size = new Size(250, 250);
			this._graphTableLayoutPanel.TabIndex = 3;
			// 
			// _panelGenericDataViewOptions
			// 
			this._panelGenericDataViewOptions.AutoScroll = true;
			this._panelGenericDataViewOptions.AutoScrollMinSize = new Size(250, 302);
			this._panelGenericDataViewOptions.AutoSize = true;
			this._panelGenericDataViewOptions.CanvasColor = Color.Transparent;
			this._panelGenericDataViewOptions.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this._panelGenericDataViewOptions.Controls.Add(this._graphTableLayoutPanel);
			this._panelGenericDataViewOptions.Dock = DockStyle.Fill;
			this._panelGenericDataViewOptions.Location = new Point(0, 0);
			this._panelGenericDataViewOptions.Name = "_panelGenericDataViewOptions";
			this._panelGenericDataViewOptions.Size = new Size(250, 302);
			this._panelGenericDataViewOptions.Style.Alignment = StringAlignment.Center;
			this._panelGenericDataViewOptions.Style.BackColor1.Color = Color.FromArgb(247, 247, 247);
			this._panelGenericDataViewOptions.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this._panelGenericDataViewOptions.Style.Border = eBorderType.SingleLine;
			this._panelGenericDataViewOptions.Style.BorderColor.Color = Color.FromArgb(247, 247, 247);
			this._panelGenericDataViewOptions.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this._panelGenericDataViewOptions.Style.GradientAngle = 90;
			this._panelGenericDataViewOptions.TabIndex = 4;
			// 
			// _labelViewEmpty
			// 
			this._labelViewEmpty.Dock = DockStyle.Fill;
			this._labelViewEmpty.Location = new Point(0, 0);
			this._labelViewEmpty.Margin = new Padding(4, 0, 4, 0);
			this._labelViewEmpty.Name = "_labelViewEmpty";
			this._labelViewEmpty.Size = new Size(250, 302);
			this._labelViewEmpty.TabIndex = 5;
			this._labelViewEmpty.Text = "Nothing to display!";
			this._labelViewEmpty.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// _databaseResetSettingsView
			// 
			this._databaseResetSettingsView.AutoSize = true;
			this._databaseResetSettingsView.BackColor = Color.FromArgb(247, 247, 247);
			this._databaseResetSettingsView.BorderStyle = BorderStyle.FixedSingle;
			this._databaseResetSettingsView.ControlHeight = 40;
			this._databaseResetSettingsView.Dock = DockStyle.Fill;
			this._databaseResetSettingsView.Location = new Point(0, 0);
			this._databaseResetSettingsView.Margin = new Padding(0);
			this._databaseResetSettingsView.Name = "_databaseResetSettingsView";
			this._databaseResetSettingsView.Size = new Size(250, 48);
			this._databaseResetSettingsView.TabIndex = 0;
			this._databaseResetSettingsView.OnResetSettings += new EventHandler(this._databaseResetSettingsView_OnResetSettings);
			// 
			// _databaseGraphicalZoomView
			// 
			this._databaseGraphicalZoomView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this._databaseGraphicalZoomView.Available = false;
			this._databaseGraphicalZoomView.BackColor = Color.FromArgb(247, 247, 247);
			this._databaseGraphicalZoomView.BorderStyle = BorderStyle.FixedSingle;
			this._databaseGraphicalZoomView.ControlHeight = 127;
			this._databaseGraphicalZoomView.Dock = DockStyle.Fill;
			this._databaseGraphicalZoomView.Location = new Point(0, 48);
			this._databaseGraphicalZoomView.Margin = new Padding(0);
			this._databaseGraphicalZoomView.Name = "_databaseGraphicalZoomView";
			this._databaseGraphicalZoomView.Size = new Size(250, 127);
			this._databaseGraphicalZoomView.TabIndex = 3;
			this._databaseGraphicalZoomView.xMaximum = "";
			this._databaseGraphicalZoomView.xMinimum = "";
			this._databaseGraphicalZoomView.yMaximum = "";
			this._databaseGraphicalZoomView.yMinimum = "";
			this._databaseGraphicalZoomView.ZoomRangeChanged += new DatabaseGraphicalZoomView.OnZoomRangeChanged(this._databaseGraphicalZoomView_ZoomRangeChanged);
			this._databaseGraphicalZoomView.OnZoomReset += new EventHandler(this._databaseGraphicalZoomView_OnZoomReset);
			this._databaseGraphicalZoomView.OnZoomOut += new EventHandler(this._databaseGraphicalZoomView_OnZoomOut);
			// 
			// _databaseUnitView
			// 
			this._databaseUnitView.AutoSize = true;
			this._databaseUnitView.BackColor = Color.FromArgb(247, 247, 247);
			this._databaseUnitView.BorderStyle = BorderStyle.FixedSingle;
			this._databaseUnitView.ControlHeight = 60;
			this._databaseUnitView.Dock = DockStyle.Fill;
			this._databaseUnitView.Location = new Point(0, 175);
			this._databaseUnitView.Margin = new Padding(0);
			this._databaseUnitView.Name = "_databaseUnitView";
			this._databaseUnitView.Size = new Size(250, 44);
			this._databaseUnitView.TabIndex = 4;
			this._databaseUnitView.OnUnitChanged += new EventHandler(this.DatabaseUnitView_OnUnitChanged);
			// 
			// _databaseStyleView
			// 
			this._databaseStyleView.AutoSize = true;
			this._databaseStyleView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this._databaseStyleView.BackColor = Color.FromArgb(247, 247, 247);
			this._databaseStyleView.BorderStyle = BorderStyle.FixedSingle;
			this._databaseStyleView.ControlHeight = 29;
			this._databaseStyleView.Dock = DockStyle.Fill;
			this._databaseStyleView.Location = new Point(0, 219);
			this._databaseStyleView.Margin = new Padding(0);
			this._databaseStyleView.Name = "_databaseStyleView";
			this._databaseStyleView.Size = new Size(250, 31);
			this._databaseStyleView.TabIndex = 5;
			// 
			// DatabaseViewOptionsGeneric
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this._panelGenericDataViewOptions);
			this.Controls.Add(this._labelViewEmpty);
			this.Name = "DatabaseViewOptionsGeneric";
			this.Size = new Size(250, 302);
			this._graphTableLayoutPanel.ResumeLayout(false);
			this._graphTableLayoutPanel.PerformLayout();
			this._panelGenericDataViewOptions.ResumeLayout(false);
			this._panelGenericDataViewOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion InitializeComponent

		#region Constructors
		public DatabaseViewOptionsGeneric()
		{
			this.InitializeComponent();
			// Replaces the designer's literal label text with the localized text for this ID.
			this._labelViewEmpty.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
			#region BackgroundColor
			this.BackColor = Globals.ControlBackgroundColor;
			this._graphTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
			#endregion BackgroundColor

			// Height-change events are wired here rather than in the designer, and all four route
			// to the same ControlHeightChanged recompute.
			this._databaseResetSettingsView.OnControlHeightChanged += new EventHandler (_databaseResetSettingsView_OnControlHeightChanged);
			this._databaseGraphicalZoomView.OnControlHeightChanged += new EventHandler (_databaseGraphicalZoomView_OnControlHeightChanged);
			this._databaseUnitView.OnControlHeightChanged += new EventHandler (_databaseUnitView_OnControlHeightChanged);
			this._databaseStyleView.OnControlHeightChanged += new EventHandler (_databaseStyleView_OnControlHeightChanged);
			this._databaseStyleView.OnAttributesChanged							+= new Database.Views.DatabaseDataOptionViews.CustomControls.StyleOptionsHandler(_databaseStyleView_OnAttributesChanged);
			this._databaseStyleView.OnSignalsChanged							+= new Database.Views.DatabaseDataOptionViews.CustomControls.StyleOptionsHandler(_databaseStyleView_OnSignalsChanged);

			// Sets the scroll minimum to the control's designer size (250x302) until the first
			// height change replaces it.
			this._panelGenericDataViewOptions.AutoScrollMinSize = this.Size;
			this._panelGenericDataViewOptions.AutoScrollMinSize = this.Size;
			this._minSizeWidth = this._panelGenericDataViewOptions.Size.Width;
			_available = false;
			// Hidden at start so the empty label is what the user sees while no data is available.
			this._panelGenericDataViewOptions.Visible = false;
		}
		#endregion Constructors
		#region Methods
		/*!
		 * The framework will call OnLoad method of SmartPart 
		 *  after constructor and all [InjectionConstructor]  methods get called.
		 */
		protected override void OnLoad(EventArgs e)
		{
			// The presenter is readied before base.OnLoad raises Load, and BindAll runs last so
			// the sub-views read the presenter's data after it is ready.
			this._presenter.OnViewReady();
			base.OnLoad(e);
			this.BindAll();
		}
		public void LocalizeThis()
		{
			// Re-reads the label text in the current language, then rebinds so the sub-views
			// receive fresh data.
			this._labelViewEmpty.Text = Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
			this.BindAll();
		}
		/// <summary>
		/// function defines bindings
		/// </summary>
		public void Update (string aChangeDescription)
		{
			// The change description is ignored, so every change rebinds all four sub-views.
			this.BindAll();
		}
		/// <summary>
		/// Each Bind method pulls its data from the presenter and pushes it into one sub-view, in
		/// the order reset, zoom, unit, style.
		/// </summary>
		private void BindAll()
		{
			this.BindResetSettingsProperties();
			this.BindGraphicalZoomProperties();
			this.BindUnitProperties();
			this.BindStyleProperties();
		}
		private void _databaseUnitView_OnControlHeightChanged (object sender, EventArgs e)
		{
			this.ControlHeightChanged(sender, e);
		}
		private void _databaseResetSettingsView_OnControlHeightChanged(object sender, EventArgs e)
		{
			this.ControlHeightChanged(sender, e);
		}
		private void _databaseGraphicalZoomView_OnControlHeightChanged(object sender, EventArgs e)
		{
			this.ControlHeightChanged(sender, e);
		}
		private void _databaseStyleView_OnControlHeightChanged(object sender, EventArgs e)
		{
			this.ControlHeightChanged(sender, e);
		}
		/// <summary>
		/// Ignores the sender and sums all four current heights. With the designer heights this
		/// gives 29+127+40+60 = 256, so the scroll minimum becomes 250x256.
		/// </summary>
		private void ControlHeightChanged(object sender, EventArgs e)
		{
			int newHeight = this._databaseStyleView.ControlHeight
				+ this._databaseGraphicalZoomView.ControlHeight
				+ this._databaseResetSettingsView.ControlHeight
				+ this._databaseUnitView.ControlHeight;
			this._panelGenericDataViewOptions.AutoScrollMinSize = new Size (this._minSizeWidth, newHeight);
		}
		private void BindStyleProperties()
		{
			// Style and zoom receive presenter properties through Show, whereas reset and unit
			// receive data through setter methods fed by Get calls.
			this._databaseStyleView.Show(this._presenter.StyleData);
		}
		private void BindResetSettingsProperties()
		{
			this._databaseResetSettingsView.SetResetSettingsData(this._presenter.GetResetSettingsData());
		}
		private void BindUnitProperties()
		{
			this._databaseUnitView.SetUnitInfoData(this._presenter.GetUnitInfoData());
		}
		private void BindGraphicalZoomProperties()
		{
			this._databaseGraphicalZoomView.Show(this._presenter.GraphicalZoomData);
		}

		/// <summary>
		/// occurrs if the zoom out button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _databaseGraphicalZoomView_OnZoomOut(object sender, EventArgs e)
		{
			this._presenter.ZoomOut();
		}
		/// <summary>
		/// occurrs if one of zoom reset button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _databaseGraphicalZoomView_OnZoomReset(object sender, EventArgs e)
		{
			this._presenter.ZoomReset();
		}
		/// <summary>
		/// occurrs if a new zoom factor is entered within the combobox
		/// </summary>
		private void _databaseGraphicalZoomView_ZoomRangeChanged()
		{
			// Takes no arguments, to match the zoom view's OnZoomRangeChanged delegate, so it
			// reads the current range from the view at event time.
			this._presenter.SetZoomRange(this._databaseGraphicalZoomView.GetCurrentRange);
		}
		private void DatabaseUnitView_OnUnitChanged(object sender, EventArgs e)
		{
			// SelectedUnit is read when the event fires, so the presenter always gets the unit
			// shown at that moment.
			this._presenter.SetDisplayUnit(_databaseUnitView.SelectedUnit);
		}
		private void _databaseResetSettingsView_OnResetSettings (object sender, EventArgs e)
		{
			this._presenter.ResetSettings ();
		}
		/// <summary>
		/// Both style events carry a TraceAttributesModel, and attribute changes and signal changes
		/// go to different presenter methods.
		/// </summary>
		private void _databaseStyleView_OnAttributesChanged (Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions.TraceAttributesModel aTraceAttributes)
		{
			_presenter.SetAttributes(aTraceAttributes);
		}
		private void _databaseStyleView_OnSignalsChanged (Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions.TraceAttributesModel aTraceAttributes)
		{
			_presenter.SetSignals(aTraceAttributes);
		}
		/// <summary>
		/// The aFocus flag is ignored, so the control is always selected.
		/// </summary>
		public void SetFocus(bool aFocus) { this.Select(); }
		#endregion

		#region Properties
		/// <summary>
		/// CreateNew makes ObjectBuilder inject a fresh presenter, and the setter links it back by
		/// assigning View. There is no getter.
		/// </summary>
		[CreateNew]
		public DatabaseViewOptionsGenericPresenter Presenter
		{
			set {
				_presenter = value;
				_presenter.View= this;
				}
		}
		/// <summary>
		/// The setter acts only on a real change: true shows the panel and rebinds, false hides the
		/// panel so the empty label shows.
		/// </summary>
		public bool Available
		{
			get { return _available; }
			set
			{
				if(value != _available)
				{
					_available = value;
					if( _available )
					{
						this._panelGenericDataViewOptions.Visible = true;
						this.BindAll();
					}
					else
					{
						this._panelGenericDataViewOptions.Visible = false;
					}
				}
			}
		}
		#endregion Properties
	}
	#endregion DatabaseViewOptionsGeneric
}
