/*
 * Hosts a graph view built from three stacked child controls (a marker text field, an evaluation
 * result strip and the graph itself) and forwards the graph's user events to a presenter. The
 * Presenter setter receives the presenter and hands it this view. OnLoad then sizes the control
 * and calls OnViewReady. The presenter drives the view back through ShowDataset and the Update
 * methods, and the marker and evaluation data given to ShowDataset are kept so later updates can
 * push them to the child controls again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using System.Runtime.CompilerServices;

namespace Jalvanor.SRM3006.Database
{
  [SmartPart]
  public class GenericGraph : UserControl, IGenericGraph
  {
    #region Member variables
    private GenericGraphPresenter _presenter = null;
    private IMarkerTextFieldData _markerTextFieldData;
    private IEvaluationResultData _evaluationResultData;
    #endregion Member variables

    #region Controls
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private DevComponents.DotNetBar.PanelEx panelEx1;
    private Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.MarkerTextField _markerTextField;
    private Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.EvaluationResult _evaluationResult;
    private Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.GenericGraphControl _genericGraphControl;
    #endregion Controls

    #region Presenter
    /// <summary>
    /// The attribute asks the object builder for a new presenter, and the setter links presenter
    /// and view both ways, so it must run before OnLoad calls into the presenter.
    /// </summary>
    [CreateNew]
    public GenericGraphPresenter Presenter
    {
      set
      {
        _presenter = value;
        _presenter.View = this;
      }
    }
    #endregion Presenter

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Presenter and designer components are released only on an explicit dispose; the base
      // dispose runs in both cases.
      if (disposing)
      {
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

    #region Component Designer generated code

    /// <summary>
    /// Builds a one-column table with the marker text in row 0 and the evaluation result in row 1,
    /// both sized to content, and the graph in row 2 taking the remaining height. The styled panel
    /// is added after the transparent table, so it lies behind it as the background.
    /// </summary>
    private void InitializeComponent()
    {
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this._markerTextField = new Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.MarkerTextField();
      this._genericGraphControl = new Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.GenericGraphControl();
      this._evaluationResult = new Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.EvaluationResult();
      this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this._markerTextField, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this._genericGraphControl, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this._evaluationResult, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(530, 387);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // _markerTextField
      // 
      this._markerTextField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._markerTextField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._markerTextField.BackColor = System.Drawing.Color.Transparent;
      this._markerTextField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this._markerTextField.Location = new System.Drawing.Point(0, 0);
      this._markerTextField.Margin = new System.Windows.Forms.Padding(0);
      this._markerTextField.Name = "_markerTextField";
      this._markerTextField.Size = new System.Drawing.Size(530, 1);
      this._markerTextField.TabIndex = 2;
      // 
      // _genericGraphControl
      // 
      this._genericGraphControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._genericGraphControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._genericGraphControl.BackColor = System.Drawing.SystemColors.Control;
      this._genericGraphControl.Location = new System.Drawing.Point(3, 5);
      this._genericGraphControl.Name = "_genericGraphControl";
      this._genericGraphControl.Size = new System.Drawing.Size(524, 379);
      this._genericGraphControl.TabIndex = 3;
      this._genericGraphControl.OnMarkerMoved += new Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.GraphicalMarkerChangeHandler(this._genericGraphControl_OnMarkerMoved);
      this._genericGraphControl.OnMouseZoomUndone += new System.EventHandler(this._genericGraphControl_OnMouseZoomUndone);
      this._genericGraphControl.OnLimitsChanged += new System.EventHandler(this._genericGraphControl_OnLimitsChanged);
      this._genericGraphControl.OnChartScrolled += new System.EventHandler(this._genericGraphControl_OnChartScrolled);
      this._genericGraphControl.OnMouseZoomed += new System.EventHandler(this._genericGraphControl_OnMouseZoomed);
      // 
      // _evaluationResult
      // 
      this._evaluationResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._evaluationResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._evaluationResult.Location = new System.Drawing.Point(0, 1);
      this._evaluationResult.Margin = new System.Windows.Forms.Padding(0);
      this._evaluationResult.Name = "_evaluationResult";
      this._evaluationResult.Size = new System.Drawing.Size(530, 1);
      this._evaluationResult.TabIndex = 4;
      // 
      // panelEx1
      // 
      this.panelEx1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEx1.Location = new System.Drawing.Point(0, 0);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new System.Drawing.Size(530, 387);
      this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      this.panelEx1.TabIndex = 3;
      this.panelEx1.Text = "panelEx1";
      // 
      // GenericGraph
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.panelEx1);
      this.Name = "GenericGraph";
      this.Size = new System.Drawing.Size(530, 387);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    #region Constructor

    public GenericGraph()
    {
      InitializeComponent();
    }
    #endregion Constructor

    #region Protected methods
    /// <summary>
    /// The size is set to the parent's width and height before the presenter is told the view is
    /// ready.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      Rectangle bounds = this.Parent.Bounds;

      this.SetBounds(0, 0, bounds.Width, bounds.Height);

      _presenter.OnViewReady();

      base.OnLoad(e);
    }
    #endregion
    #region Public methods
    public void LocalizeThis()
    {
      _markerTextField.LocalizeThis();
      _genericGraphControl.LocalizeThis();
    }

    /// <summary>
    /// The stored data fields are kept, so a later UpdateDisplayRange refills the text from them.
    /// </summary>
    public void ClearTraces()
    {
      _genericGraphControl.ClearTraces();
      _markerTextField.Clear();
    }

    /// <summary>
    /// Shows the data.
    /// </summary>
    /// <param name="aGenericGraphData">The graph data.</param>
    /// <param name="aMarkerTextFieldData">The marker text field data.</param>
    /// <param name="aEvaluationResultData">The evaluation result data.</param>
    public void ShowDataset(IGenericGraphData aGenericGraphData, IMarkerTextFieldData aMarkerTextFieldData, IEvaluationResultData aEvaluationResultData)
    {
      // Kept so UpdateDisplayRange and UpdateMarkerSet can send them again without new arguments.
      _markerTextFieldData = aMarkerTextFieldData;
      _evaluationResultData = aEvaluationResultData;

      _markerTextField.SetMarkerField(_markerTextFieldData);
      _evaluationResult.SetEvaluationResult(_evaluationResultData);

      _genericGraphControl.Show(aGenericGraphData);

      // Events are switched on last, after the graph holds the dataset, so events raised
      // afterwards refer to the new data.
      _genericGraphControl.EnableEvents(true);
    }


    /// <summary>
    /// Updates the display ranges
    /// </summary>
    public void UpdateDisplayRange()
    {
      // Redraws the range first, then refreshes both text areas from the data last stored by
      // ShowDataset; before its first call that data is null.
      _genericGraphControl.UpdateDisplayRange();
      _markerTextField.SetMarkerField(_markerTextFieldData);
      _evaluationResult.SetEvaluationResult(_evaluationResultData);
    }

    /// <summary>
    /// Updates the marker set
    /// </summary>
    public void UpdateMarkerSet()
    {
      // Only the markers and the marker text are refreshed; the evaluation result is left as it
      // is.
      _genericGraphControl.UpdateMarkerSet();
      _markerTextField.SetMarkerField(_markerTextFieldData);
    }
    /// <summary>
    /// Updates the trace attributes
    /// </summary>
    public void UpdateTraceAttributes()
    {
      _genericGraphControl.UpdateTraceAttributes();
    }


    #endregion Methods
    private void _genericGraphControl_OnMarkerMoved(object sender, GraphicalMarkerChangeEventArgs e)
    {
      _presenter.OnMarkerMoved(e.Name, e.Xvalue, e.Yvalue, e.YSecondaryValue);
    }

    public void SaveAsImage(string aFilePathAndName, int aWidth, int aHeight, bool aGrayScale)
    {
      _genericGraphControl.SaveAsPngFile(aFilePathAndName, aGrayScale);
    }

    /// <summary>
    /// Scrolling moves the visible window, so it reports the new x and y range through the same
    /// presenter call as a mouse zoom.
    /// </summary>
    private void _genericGraphControl_OnChartScrolled(object sender, EventArgs e)
    {
      _presenter.OnMouseZoomed(_genericGraphControl.Xstart, _genericGraphControl.Xstop, _genericGraphControl.Ystart, _genericGraphControl.Ystop);
    }

    /// <summary>
    /// The graph's lower and upper limits are reported to the presenter as integration settings.
    /// </summary>
    private void _genericGraphControl_OnLimitsChanged(object sender, EventArgs e)
    {
      _presenter.OnIntegrationSettingsChanged(_genericGraphControl.LowerLimit, _genericGraphControl.UpperLimit);
    }

    private void _genericGraphControl_OnMouseZoomed(object sender, EventArgs e)
    {
      _presenter.OnMouseZoomed(_genericGraphControl.Xstart, _genericGraphControl.Xstop, _genericGraphControl.Ystart, _genericGraphControl.Ystop);
    }

    private void _genericGraphControl_OnMouseZoomUndone(object sender, EventArgs e)
    {
      _presenter.OnMouseZoomUndone();
    }

    private void _genericGraphControl_MouseClick(object sender, MouseEventArgs e)
    {

    }
  }
}
