namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    partial class DatabaseResetSettingsView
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._resetSettingsExpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._resetSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._btnResetSettings = new DevComponents.DotNetBar.ButtonX();
            this._resetSettingsExpandablePanel.SuspendLayout();
            this._resetSettingsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _resetSettingsExpandablePanel
            // 
            this._resetSettingsExpandablePanel.AutoSize = true;
            this._resetSettingsExpandablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._resetSettingsExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._resetSettingsExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._resetSettingsExpandablePanel.Controls.Add(this._resetSettingsTableLayoutPanel);
            this._resetSettingsExpandablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._resetSettingsExpandablePanel.ExpandOnTitleClick = true;
            this._resetSettingsExpandablePanel.Location = new System.Drawing.Point(0, 0);
            this._resetSettingsExpandablePanel.Name = "_resetSettingsExpandablePanel";
            this._resetSettingsExpandablePanel.Size = new System.Drawing.Size(290, 46);
            this._resetSettingsExpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._resetSettingsExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._resetSettingsExpandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._resetSettingsExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._resetSettingsExpandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._resetSettingsExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._resetSettingsExpandablePanel.Style.GradientAngle = 90;
            this._resetSettingsExpandablePanel.TabIndex = 0;
            this._resetSettingsExpandablePanel.TitleHeight = 20;
            this._resetSettingsExpandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._resetSettingsExpandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._resetSettingsExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._resetSettingsExpandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._resetSettingsExpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._resetSettingsExpandablePanel.TitleStyle.GradientAngle = 90;
            this._resetSettingsExpandablePanel.TitleText = "Reset Settings";
            this._resetSettingsExpandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._resetSettingsExpandablePanel_ExpandedChanged);
            // 
            // _resetSettingsTableLayoutPanel
            // 
            this._resetSettingsTableLayoutPanel.AutoSize = true;
            this._resetSettingsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._resetSettingsTableLayoutPanel.ColumnCount = 1;
            this._resetSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._resetSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._resetSettingsTableLayoutPanel.Controls.Add(this._btnResetSettings, 0, 0);
            this._resetSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._resetSettingsTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._resetSettingsTableLayoutPanel.Name = "_resetSettingsTableLayoutPanel";
            this._resetSettingsTableLayoutPanel.RowCount = 1;
            this._resetSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._resetSettingsTableLayoutPanel.Size = new System.Drawing.Size(290, 26);
            this._resetSettingsTableLayoutPanel.TabIndex = 1;
            // 
            // _btnResetSettings
            // 
            this._btnResetSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnResetSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnResetSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this._btnResetSettings.Location = new System.Drawing.Point(20, 3);
            this._btnResetSettings.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this._btnResetSettings.Name = "_btnResetSettings";
            this._btnResetSettings.Size = new System.Drawing.Size(250, 20);
            this._btnResetSettings.TabIndex = 0;
            this._btnResetSettings.Text = "Reset Settings";
            this._btnResetSettings.Click += new System.EventHandler(this._btnResetSettings_Click);
            // 
            // DatabaseResetSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._resetSettingsExpandablePanel);
            this.Name = "DatabaseResetSettingsView";
            this.Size = new System.Drawing.Size(290, 46);
            this._resetSettingsExpandablePanel.ResumeLayout(false);
            this._resetSettingsExpandablePanel.PerformLayout();
            this._resetSettingsTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _resetSettingsExpandablePanel;
        private System.Windows.Forms.TableLayoutPanel _resetSettingsTableLayoutPanel;
        private DevComponents.DotNetBar.ButtonX _btnResetSettings;
    }
}
