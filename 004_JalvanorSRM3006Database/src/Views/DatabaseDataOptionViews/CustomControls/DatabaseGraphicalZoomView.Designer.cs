#pragma warning disable CS0108 // The new hiding member is usually required, so ignore this.
namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    partial class DatabaseGraphicalZoomView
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ///<summary>
        ///InitializeComponent()
        ///
        ///Summary:
        ///The InitializeComponent function initializes the components of the graphical zoom view,
        ///such as the expandable panel, text boxes and buttons, and sets their properties.
        ///
        ///Returns:
        ///No return values
        ///
        ///Parameters:
        ///No parameters
        ///</summary>
        private void InitializeComponent()
        {
            this._graphicalZoomExpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._graphicalZoomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._graphicalZoomButtonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._btnZoom100 = new DevComponents.DotNetBar.ButtonX();
            this._btnZoomOut = new DevComponents.DotNetBar.ButtonX();
            this._txtYMinimumText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtYMinimumValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._btnSetYMinimum = new DevComponents.DotNetBar.ButtonX();
            this._txtYMaximumText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtYMaximumValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._btnSetYMaximum = new DevComponents.DotNetBar.ButtonX();
            this._txtXMinimumText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtXMinimumValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._btnSetXMinimum = new DevComponents.DotNetBar.ButtonX();
            this._txtXMaximumText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtXMaximumValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._btnSetXMaximum = new DevComponents.DotNetBar.ButtonX();
            this._graphicalZoomExpandablePanel.SuspendLayout();
            this._graphicalZoomTableLayoutPanel.SuspendLayout();
            this._graphicalZoomButtonsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _graphicalZoomExpandablePanel
            // 
            this._graphicalZoomExpandablePanel.AutoSize = true;
            this._graphicalZoomExpandablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._graphicalZoomExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._graphicalZoomExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._graphicalZoomExpandablePanel.Controls.Add(this._graphicalZoomTableLayoutPanel);
            this._graphicalZoomExpandablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._graphicalZoomExpandablePanel.ExpandOnTitleClick = true;
            this._graphicalZoomExpandablePanel.Location = new System.Drawing.Point(0, 0);
            this._graphicalZoomExpandablePanel.Margin = new System.Windows.Forms.Padding(0);
            this._graphicalZoomExpandablePanel.Name = "_graphicalZoomExpandablePanel";
            this._graphicalZoomExpandablePanel.Size = new System.Drawing.Size(205, 128);
            this._graphicalZoomExpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._graphicalZoomExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._graphicalZoomExpandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._graphicalZoomExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._graphicalZoomExpandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._graphicalZoomExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._graphicalZoomExpandablePanel.Style.GradientAngle = 90;
            this._graphicalZoomExpandablePanel.TabIndex = 0;
            this._graphicalZoomExpandablePanel.TitleHeight = 20;
            this._graphicalZoomExpandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._graphicalZoomExpandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._graphicalZoomExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._graphicalZoomExpandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._graphicalZoomExpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._graphicalZoomExpandablePanel.TitleStyle.GradientAngle = 90;
            this._graphicalZoomExpandablePanel.TitleText = "Graphical Zoom";
            this._graphicalZoomExpandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._graphicalZoomExpandablePanel_ExpandedChanged);
            // 
            // _graphicalZoomTableLayoutPanel
            // 
            this._graphicalZoomTableLayoutPanel.AutoSize = true;
            this._graphicalZoomTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._graphicalZoomTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this._graphicalZoomTableLayoutPanel.ColumnCount = 3;
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._graphicalZoomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._graphicalZoomButtonsTableLayoutPanel, 0, 4);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtYMinimumText, 0, 0);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtYMinimumValue, 1, 0);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._btnSetYMinimum, 2, 0);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtYMaximumText, 0, 1);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtYMaximumValue, 1, 1);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._btnSetYMaximum, 2, 1);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtXMinimumText, 0, 2);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtXMinimumValue, 1, 2);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._btnSetXMinimum, 2, 2);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtXMaximumText, 0, 3);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._txtXMaximumValue, 1, 3);
            this._graphicalZoomTableLayoutPanel.Controls.Add(this._btnSetXMaximum, 2, 3);
            this._graphicalZoomTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._graphicalZoomTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._graphicalZoomTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._graphicalZoomTableLayoutPanel.Name = "_graphicalZoomTableLayoutPanel";
            this._graphicalZoomTableLayoutPanel.RowCount = 4;
            this._graphicalZoomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomTableLayoutPanel.Size = new System.Drawing.Size(205, 108);
            this._graphicalZoomTableLayoutPanel.TabIndex = 1;
            // 
            // _graphicalZoomButtonsTableLayoutPanel
            // 
            this._graphicalZoomButtonsTableLayoutPanel.AutoSize = true;
            this._graphicalZoomButtonsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._graphicalZoomButtonsTableLayoutPanel.ColumnCount = 3;
            this._graphicalZoomTableLayoutPanel.SetColumnSpan(this._graphicalZoomButtonsTableLayoutPanel, 3);
            this._graphicalZoomButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._graphicalZoomButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._graphicalZoomButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._graphicalZoomButtonsTableLayoutPanel.Controls.Add(this._btnZoom100, 2, 0);
            this._graphicalZoomButtonsTableLayoutPanel.Controls.Add(this._btnZoomOut, 1, 0);
            this._graphicalZoomButtonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._graphicalZoomButtonsTableLayoutPanel.Location = new System.Drawing.Point(3, 83);
            this._graphicalZoomButtonsTableLayoutPanel.Name = "_graphicalZoomButtonsTableLayoutPanel";
            this._graphicalZoomButtonsTableLayoutPanel.RowCount = 1;
            this._graphicalZoomButtonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._graphicalZoomButtonsTableLayoutPanel.Size = new System.Drawing.Size(199, 22);
            this._graphicalZoomButtonsTableLayoutPanel.TabIndex = 14;
            // 
            // _btnZoom100
            // 
            this._btnZoom100.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnZoom100.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._btnZoom100.AutoSize = true;
            this._btnZoom100.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnZoom100.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnZoom100.Location = new System.Drawing.Point(87, 0);
            this._btnZoom100.Margin = new System.Windows.Forms.Padding(0);
            this._btnZoom100.Name = "_btnZoom100";
            this._btnZoom100.Size = new System.Drawing.Size(112, 22);
            this._btnZoom100.TabIndex = 6;
            this._btnZoom100.Text = "ID_ResetZoomTo100";
            this._btnZoom100.Click += new System.EventHandler(this._btnZoom100_Click);
            // 
            // _btnZoomOut
            // 
            this._btnZoomOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._btnZoomOut.AutoSize = true;
            this._btnZoomOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnZoomOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnZoomOut.Location = new System.Drawing.Point(10, 0);
            this._btnZoomOut.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this._btnZoomOut.Name = "_btnZoomOut";
            this._btnZoomOut.Size = new System.Drawing.Size(69, 22);
            this._btnZoomOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._btnZoomOut.TabIndex = 5;
            this._btnZoomOut.Text = "ID_ZoomOut";
            this._btnZoomOut.Click += new System.EventHandler(this._btnZoomOut_Click);
            // 
            // _txtYMinimumText
            // 
            // 
            // 
            // 
            this._txtYMinimumText.Border.Class = "TextBoxBorder";
            this._txtYMinimumText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtYMinimumText.Location = new System.Drawing.Point(0, 0);
            this._txtYMinimumText.Margin = new System.Windows.Forms.Padding(0);
            this._txtYMinimumText.Name = "_txtYMinimumText";
            this._txtYMinimumText.ReadOnly = true;
            this._txtYMinimumText.Size = new System.Drawing.Size(75, 20);
            this._txtYMinimumText.TabIndex = 0;
            this._txtYMinimumText.TabStop = false;
            // 
            // _txtYMinimumValue
            // 
            this._txtYMinimumValue.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this._txtYMinimumValue.Border.Class = "TextBoxBorder";
            this._txtYMinimumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtYMinimumValue.Location = new System.Drawing.Point(75, 0);
            this._txtYMinimumValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtYMinimumValue.Name = "_txtYMinimumValue";
            this._txtYMinimumValue.ReadOnly = true;
            this._txtYMinimumValue.Size = new System.Drawing.Size(114, 20);
            this._txtYMinimumValue.TabIndex = 1;
            this._txtYMinimumValue.TabStop = false;
            // 
            // _btnSetYMinimum
            // 
            this._btnSetYMinimum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYMinimum.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnSetYMinimum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYMinimum.Location = new System.Drawing.Point(190, 1);
            this._btnSetYMinimum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYMinimum.Name = "_btnSetYMinimum";
            this._btnSetYMinimum.Size = new System.Drawing.Size(14, 18);
            this._btnSetYMinimum.TabIndex = 4;
            this._btnSetYMinimum.Text = "...";
            this._btnSetYMinimum.Click += new System.EventHandler(this._btnSetYMinimum_Click);
            // 
            // _txtYMaximumText
            // 
            // 
            // 
            // 
            this._txtYMaximumText.Border.Class = "TextBoxBorder";
            this._txtYMaximumText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtYMaximumText.Location = new System.Drawing.Point(0, 20);
            this._txtYMaximumText.Margin = new System.Windows.Forms.Padding(0);
            this._txtYMaximumText.Name = "_txtYMaximumText";
            this._txtYMaximumText.ReadOnly = true;
            this._txtYMaximumText.Size = new System.Drawing.Size(75, 20);
            this._txtYMaximumText.TabIndex = 2;
            this._txtYMaximumText.TabStop = false;
            // 
            // _txtYMaximumValue
            // 
            this._txtYMaximumValue.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this._txtYMaximumValue.Border.Class = "TextBoxBorder";
            this._txtYMaximumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtYMaximumValue.Location = new System.Drawing.Point(75, 20);
            this._txtYMaximumValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtYMaximumValue.Name = "_txtYMaximumValue";
            this._txtYMaximumValue.ReadOnly = true;
            this._txtYMaximumValue.Size = new System.Drawing.Size(114, 20);
            this._txtYMaximumValue.TabIndex = 2;
            this._txtYMaximumValue.TabStop = false;
            // 
            // _btnSetYMaximum
            // 
            this._btnSetYMaximum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYMaximum.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnSetYMaximum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYMaximum.Location = new System.Drawing.Point(190, 21);
            this._btnSetYMaximum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYMaximum.Name = "_btnSetYMaximum";
            this._btnSetYMaximum.Size = new System.Drawing.Size(14, 18);
            this._btnSetYMaximum.TabIndex = 5;
            this._btnSetYMaximum.Text = "...";
            this._btnSetYMaximum.Click += new System.EventHandler(this._btnSetYMaximum_Click);
            // 
            // _txtXMinimumText
            // 
            // 
            // 
            // 
            this._txtXMinimumText.Border.Class = "TextBoxBorder";
            this._txtXMinimumText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtXMinimumText.Location = new System.Drawing.Point(0, 40);
            this._txtXMinimumText.Margin = new System.Windows.Forms.Padding(0);
            this._txtXMinimumText.Name = "_txtXMinimumText";
            this._txtXMinimumText.ReadOnly = true;
            this._txtXMinimumText.Size = new System.Drawing.Size(75, 20);
            this._txtXMinimumText.TabIndex = 6;
            this._txtXMinimumText.TabStop = false;
            // 
            // _txtXMinimumValue
            // 
            this._txtXMinimumValue.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this._txtXMinimumValue.Border.Class = "TextBoxBorder";
            this._txtXMinimumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtXMinimumValue.Location = new System.Drawing.Point(75, 40);
            this._txtXMinimumValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtXMinimumValue.Name = "_txtXMinimumValue";
            this._txtXMinimumValue.ReadOnly = true;
            this._txtXMinimumValue.Size = new System.Drawing.Size(114, 20);
            this._txtXMinimumValue.TabIndex = 3;
            this._txtXMinimumValue.TabStop = false;
            // 
            // _btnSetXMinimum
            // 
            this._btnSetXMinimum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetXMinimum.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnSetXMinimum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetXMinimum.Location = new System.Drawing.Point(190, 41);
            this._btnSetXMinimum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetXMinimum.Name = "_btnSetXMinimum";
            this._btnSetXMinimum.Size = new System.Drawing.Size(14, 18);
            this._btnSetXMinimum.TabIndex = 8;
            this._btnSetXMinimum.Text = "...";
            this._btnSetXMinimum.Click += new System.EventHandler(this._btnSetXMinimum_Click);
            // 
            // _txtXMaximumText
            // 
            // 
            // 
            // 
            this._txtXMaximumText.Border.Class = "TextBoxBorder";
            this._txtXMaximumText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtXMaximumText.Location = new System.Drawing.Point(0, 60);
            this._txtXMaximumText.Margin = new System.Windows.Forms.Padding(0);
            this._txtXMaximumText.Name = "_txtXMaximumText";
            this._txtXMaximumText.ReadOnly = true;
            this._txtXMaximumText.Size = new System.Drawing.Size(75, 20);
            this._txtXMaximumText.TabIndex = 9;
            this._txtXMaximumText.TabStop = false;
            // 
            // _txtXMaximumValue
            // 
            this._txtXMaximumValue.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this._txtXMaximumValue.Border.Class = "TextBoxBorder";
            this._txtXMaximumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtXMaximumValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._txtXMaximumValue.Location = new System.Drawing.Point(75, 60);
            this._txtXMaximumValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtXMaximumValue.Name = "_txtXMaximumValue";
            this._txtXMaximumValue.ReadOnly = true;
            this._txtXMaximumValue.Size = new System.Drawing.Size(114, 20);
            this._txtXMaximumValue.TabIndex = 4;
            this._txtXMaximumValue.TabStop = false;
            // 
            // _btnSetXMaximum
            // 
            this._btnSetXMaximum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetXMaximum.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnSetXMaximum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetXMaximum.Location = new System.Drawing.Point(190, 61);
            this._btnSetXMaximum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetXMaximum.Name = "_btnSetXMaximum";
            this._btnSetXMaximum.Size = new System.Drawing.Size(14, 18);
            this._btnSetXMaximum.TabIndex = 11;
            this._btnSetXMaximum.Text = "...";
            this._btnSetXMaximum.Click += new System.EventHandler(this._btnSetXMaximum_Click);
            // 
            // DatabaseGraphicalZoomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._graphicalZoomExpandablePanel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DatabaseGraphicalZoomView";
            this.Size = new System.Drawing.Size(205, 129);
            this._graphicalZoomExpandablePanel.ResumeLayout(false);
            this._graphicalZoomExpandablePanel.PerformLayout();
            this._graphicalZoomTableLayoutPanel.ResumeLayout(false);
            this._graphicalZoomTableLayoutPanel.PerformLayout();
            this._graphicalZoomButtonsTableLayoutPanel.ResumeLayout(false);
            this._graphicalZoomButtonsTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _graphicalZoomExpandablePanel;
        private System.Windows.Forms.TableLayoutPanel _graphicalZoomTableLayoutPanel;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtYMinimumText;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtYMinimumValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtYMaximumText;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtYMaximumValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtXMinimumText;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtXMinimumValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtXMaximumText;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtXMaximumValue;
        private DevComponents.DotNetBar.ButtonX _btnZoom100;
        private DevComponents.DotNetBar.ButtonX _btnZoomOut;
        private DevComponents.DotNetBar.ButtonX _btnSetYMinimum;
        private DevComponents.DotNetBar.ButtonX _btnSetYMaximum;
        private DevComponents.DotNetBar.ButtonX _btnSetXMinimum;
        private DevComponents.DotNetBar.ButtonX _btnSetXMaximum;
        private System.Windows.Forms.TableLayoutPanel _graphicalZoomButtonsTableLayoutPanel;
    }
}
#pragma warning restore CS0108 // The new hiding member is usually required, so ignore this.
