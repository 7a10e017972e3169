namespace Jalvanor.SRM3006.Configuration.Views
{
    partial class AntennaDataViewOptionsView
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
                if (_presenter != null && _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
                }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lblUnit = new System.Windows.Forms.Label();
            this._cbUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._lblLineColor = new System.Windows.Forms.Label();
            this._cpLineColor = new DevComponents.DotNetBar.ColorPickerButton();
            this._lblLineWidth = new System.Windows.Forms.Label();
            this._cbLineWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._lblGraphicalZoom = new System.Windows.Forms.Label();
            this._graphicalZoomOption = new Jalvanor.SRM3006.Configuration.Views.AntennaGraphicalZoomView();
            this._btnDefault = new DevComponents.DotNetBar.ButtonX();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._lblUnit, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._cbUnit, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._lblLineColor, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._cpLineColor, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._lblLineWidth, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._cbLineWidth, 1, 2);
            this._tableLayoutPanel.Controls.Add(this._lblGraphicalZoom, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._graphicalZoomOption, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._btnDefault, 1, 5);
            this._tableLayoutPanel.SetColumnSpan(this._lblGraphicalZoom, 2);
            this._tableLayoutPanel.SetColumnSpan(this._graphicalZoomOption, 2);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this._tableLayoutPanel.RowCount = 6;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(250, 290);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _lblUnit
            // 
            this._lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblUnit.AutoSize = true;
            this._lblUnit.Name = "_lblUnit";
            this._lblUnit.TabIndex = 0;
            this._lblUnit.Text = "unit";
            // 
            // _cbUnit
            // 
            this._cbUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbUnit.FocusCuesEnabled = false;
            this._cbUnit.FormattingEnabled = true;
            this._cbUnit.Name = "_cbUnit";
            this._cbUnit.TabIndex = 1;
            this._cbUnit.SelectedIndexChanged += new System.EventHandler(this._cbUnit_SelectedIndexChanged);
            // 
            // _lblLineColor
            // 
            this._lblLineColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblLineColor.AutoSize = true;
            this._lblLineColor.Name = "_lblLineColor";
            this._lblLineColor.TabIndex = 2;
            this._lblLineColor.Text = "lineColor";
            // 
            // _cpLineColor
            // 
            this._cpLineColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._cpLineColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._cpLineColor.Name = "_cpLineColor";
            this._cpLineColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this._cpLineColor.Size = new System.Drawing.Size(37, 23);
            this._cpLineColor.TabIndex = 3;
            this._cpLineColor.SelectedColorChanged += new System.EventHandler(this._cpLineColor_SelectedColorChanged);
            // 
            // _lblLineWidth
            // 
            this._lblLineWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblLineWidth.AutoSize = true;
            this._lblLineWidth.Name = "_lblLineWidth";
            this._lblLineWidth.TabIndex = 4;
            this._lblLineWidth.Text = "lineWidth";
            // 
            // _cbLineWidth
            // 
            this._cbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLineWidth.FocusCuesEnabled = false;
            this._cbLineWidth.FormattingEnabled = true;
            this._cbLineWidth.Name = "_cbLineWidth";
            this._cbLineWidth.Size = new System.Drawing.Size(50, 21);
            this._cbLineWidth.TabIndex = 5;
            this._cbLineWidth.SelectedIndexChanged += new System.EventHandler(this._cbLineWidth_SelectedIndexChanged);
            // 
            // _lblGraphicalZoom
            // 
            this._lblGraphicalZoom.AutoSize = true;
            this._lblGraphicalZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lblGraphicalZoom.Name = "_lblGraphicalZoom";
            this._lblGraphicalZoom.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this._lblGraphicalZoom.TabIndex = 6;
            this._lblGraphicalZoom.Text = "graphicalZoom";
            // 
            // _graphicalZoomOption
            // 
            this._graphicalZoomOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this._graphicalZoomOption.Name = "_graphicalZoomOption";
            this._graphicalZoomOption.TabIndex = 7;
            this._graphicalZoomOption.ZoomValuesChanged += new System.EventHandler(this._graphicalZoomOption_ZoomValuesChanged);
            // 
            // _btnDefault
            // 
            this._btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnDefault.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnDefault.AutoSize = true;
            this._btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnDefault.Name = "_btnDefault";
            this._btnDefault.Size = new System.Drawing.Size(90, 23);
            this._btnDefault.TabIndex = 8;
            this._btnDefault.Text = "_btnDefault";
            this._btnDefault.Click += new System.EventHandler(this._btnDefault_Click);
            // 
            // AntennaDataViewOptionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(250, 290);
            this.Name = "AntennaDataViewOptionsView";
            this.Size = new System.Drawing.Size(250, 290);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Label _lblUnit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _cbUnit;
        private System.Windows.Forms.Label _lblLineColor;
        private DevComponents.DotNetBar.ColorPickerButton _cpLineColor;
        private System.Windows.Forms.Label _lblLineWidth;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _cbLineWidth;
        private System.Windows.Forms.Label _lblGraphicalZoom;
        private AntennaGraphicalZoomView _graphicalZoomOption;
        private DevComponents.DotNetBar.ButtonX _btnDefault;
    }
}
