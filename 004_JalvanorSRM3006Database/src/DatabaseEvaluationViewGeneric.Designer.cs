namespace Jalvanor.SRM3006.Database
{
    partial class DatabaseEvaluationViewGeneric
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) { _presenter.Dispose(); }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this._labelViewEmpty = new System.Windows.Forms.Label();
            this._databaseMarkerView = new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.MarkersView();
            this._databaseIntegrationView = new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.IntegrationView();
            this._databaseAdditionalResultsView = new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.AdditionalResultsView();
            this._databasePeakTableView = new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.PeakTableView();
            this._databasePostProcessingView = new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.PostProcessingView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._databaseMarkerView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._databaseIntegrationView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._databaseAdditionalResultsView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._databasePeakTableView, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._databasePostProcessingView, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 651);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.AutoScroll = true;
            this.panelEx1.AutoScrollMinSize = new System.Drawing.Size(300, 424);
            this.panelEx1.AutoSize = true;
            this.panelEx1.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 619);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // _labelViewEmpty
            // 
            this._labelViewEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelViewEmpty.Location = new System.Drawing.Point(0, 0);
            this._labelViewEmpty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelViewEmpty.Name = "_labelViewEmpty";
            this._labelViewEmpty.Size = new System.Drawing.Size(300, 619);
            this._labelViewEmpty.TabIndex = 3;
            this._labelViewEmpty.Text = "Nothing to display!";
            this._labelViewEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _databaseMarkerView
            // 
            this._databaseMarkerView.Available = false;
            this._databaseMarkerView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._databaseMarkerView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databaseMarkerView.ControlHeight = 0;
            this._databaseMarkerView.Dock = System.Windows.Forms.DockStyle.Top;
            this._databaseMarkerView.Location = new System.Drawing.Point(0, 0);
            this._databaseMarkerView.Margin = new System.Windows.Forms.Padding(0);
            this._databaseMarkerView.MinimumSize = new System.Drawing.Size(300, 2);
            this._databaseMarkerView.Name = "_databaseMarkerView";
            this._databaseMarkerView.Size = new System.Drawing.Size(300, 214);
            this._databaseMarkerView.TabIndex = 0;
            this._databaseMarkerView.OnControlHeightChanged += new System.EventHandler(this.ControlHeightChanged);
            this._databaseMarkerView.OnCheckChanged += new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.MarkerChange(this._databaseMarkerView_OnCheckChanged);
            this._databaseMarkerView.OnTraceChanged += new Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls.MarkerChange(this._databaseMarkerView_OnTraceChanged);
            this._databaseMarkerView.OnButtonClick += new System.EventHandler(this._databaseMarkerView_OnButtonClick);
            // 
            // _databaseIntegrationView
            // 
            this._databaseIntegrationView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._databaseIntegrationView.Available = false;
            this._databaseIntegrationView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._databaseIntegrationView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databaseIntegrationView.ControlHeight = 188;
            this._databaseIntegrationView.Dock = System.Windows.Forms.DockStyle.Top;
            this._databaseIntegrationView.Location = new System.Drawing.Point(0, 214);
            this._databaseIntegrationView.Margin = new System.Windows.Forms.Padding(0);
            this._databaseIntegrationView.Name = "_databaseIntegrationView";
            this._databaseIntegrationView.Size = new System.Drawing.Size(300, 188);
            this._databaseIntegrationView.TabIndex = 0;
            this._databaseIntegrationView.OnControlHeightChanged += new System.EventHandler(this.ControlHeightChanged);
            this._databaseIntegrationView.SettingsChanged += new System.EventHandler(this._databaseIntegrationView_SettingsChanged);
            // 
            // _databaseAdditionalResultsView
            // 
            this._databaseAdditionalResultsView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._databaseAdditionalResultsView.Available = false;
            this._databaseAdditionalResultsView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._databaseAdditionalResultsView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databaseAdditionalResultsView.ControlHeight = 69;
            this._databaseAdditionalResultsView.Dock = System.Windows.Forms.DockStyle.Top;
            this._databaseAdditionalResultsView.Location = new System.Drawing.Point(0, 402);
            this._databaseAdditionalResultsView.Margin = new System.Windows.Forms.Padding(0);
            this._databaseAdditionalResultsView.Name = "_databaseAdditionalResultsView";
            this._databaseAdditionalResultsView.Size = new System.Drawing.Size(300, 69);
            this._databaseAdditionalResultsView.TabIndex = 0;
            this._databaseAdditionalResultsView.OnControlHeightChanged += new System.EventHandler(this.ControlHeightChanged);
            this._databaseAdditionalResultsView.SettingsChanged += new System.EventHandler(this._databaseAdditionalResultsView_SettingsChanged);
            // 
            // _databasePeakTableView
            // 
            this._databasePeakTableView.Available = false;
            this._databasePeakTableView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._databasePeakTableView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databasePeakTableView.ControlHeight = 0;
            this._databasePeakTableView.Dock = System.Windows.Forms.DockStyle.Top;
            this._databasePeakTableView.Location = new System.Drawing.Point(0, 471);
            this._databasePeakTableView.Margin = new System.Windows.Forms.Padding(0);
            this._databasePeakTableView.Name = "_databasePeakTableView";
            this._databasePeakTableView.Size = new System.Drawing.Size(300, 103);
            this._databasePeakTableView.TabIndex = 2;
            this._databasePeakTableView.OnControlHeightChanged += new System.EventHandler(this.ControlHeightChanged);
            this._databasePeakTableView.SettingsChanged += new System.EventHandler(this._databasePeakTableView_SettingsChanged);
            // 
            // _databasePostProcessingView
            // 
            this._databasePostProcessingView.AutoSize = true;
            this._databasePostProcessingView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._databasePostProcessingView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._databasePostProcessingView.ControlHeight = 38;
            this._databasePostProcessingView.Dock = System.Windows.Forms.DockStyle.Top;
            this._databasePostProcessingView.Location = new System.Drawing.Point(0, 574);
            this._databasePostProcessingView.Margin = new System.Windows.Forms.Padding(0);
            this._databasePostProcessingView.Name = "_databasePostProcessingView";
            this._databasePostProcessingView.Size = new System.Drawing.Size(300, 77);
            this._databasePostProcessingView.TabIndex = 3;
            this._databasePostProcessingView.OnControlHeightChanged += new System.EventHandler(this.ControlHeightChanged);
            this._databasePostProcessingView.SettingsChanged += new System.EventHandler(this._databasePostProcessingView_SettingsChanged);
            // 
            // DatabaseEvaluationViewGeneric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this._labelViewEmpty);
            this.Name = "DatabaseEvaluationViewGeneric";
            this.Size = new System.Drawing.Size(300, 619);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Views.DatabaseEvaluationViews.EvaluationControls.AdditionalResultsView _databaseAdditionalResultsView;
        private Views.DatabaseEvaluationViews.EvaluationControls.MarkersView _databaseMarkerView;
        private Views.DatabaseEvaluationViews.EvaluationControls.IntegrationView _databaseIntegrationView;
        private Views.DatabaseEvaluationViews.EvaluationControls.PeakTableView _databasePeakTableView;
        private Views.DatabaseEvaluationViews.EvaluationControls.PostProcessingView _databasePostProcessingView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label _labelViewEmpty;
    }
}
