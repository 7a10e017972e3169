namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    partial class DatabaseInfoNoteControl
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

        private void InitializeComponent()
        {
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this._expandablePanel.SuspendLayout();
            this._expandablePanelTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _expandablePanel
            // 
            this._expandablePanel.AutoSize = true;
            this._expandablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._expandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._expandablePanel.Controls.Add(this._expandablePanelTableLayoutPanel);
            this._expandablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanel.ExpandOnTitleClick = true;
            this._expandablePanel.Location = new System.Drawing.Point(0, 0);
            this._expandablePanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._expandablePanel.Name = "_expandablePanel";
            this._expandablePanel.Size = new System.Drawing.Size(333, 195);
            this._expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._expandablePanel.Style.GradientAngle = 90;
            this._expandablePanel.TabIndex = 0;
            this._expandablePanel.TitleHeight = 25;
            this._expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._expandablePanel.TitleStyle.GradientAngle = 90;
            this._expandablePanel.TitleText = "Custom Expandable Panel";
            this._expandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._expandablePanel_ExpandedChanged);
            // 
            // _expandablePanelTableLayoutPanel
            // 
            this._expandablePanelTableLayoutPanel.AutoSize = true;
            this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanelTableLayoutPanel.ColumnCount = 3;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.Controls.Add(this.buttonX1, 1, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.buttonX2, 2, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.textBoxX1, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX1, 0, 0);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this._expandablePanelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 3;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(333, 170);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(121, 138);
            this.buttonX1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(100, 28);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 0;
            this.buttonX1.Text = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(229, 138);
            this.buttonX2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(100, 28);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 1;
            this.buttonX2.Text = "buttonX2";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.textBoxX1, 3);
            this.textBoxX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxX1.Location = new System.Drawing.Point(4, 37);
            this.textBoxX1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 0);
            this.textBoxX1.Multiline = true;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxX1.Size = new System.Drawing.Size(325, 97);
            this.textBoxX1.TabIndex = 2;
            this.textBoxX1.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX1, 3);
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Location = new System.Drawing.Point(4, 4);
            this.labelX1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(325, 28);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "labelX1";
            this.labelX1.Visible = false;
            // 
            // DatabaseInfoNoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DatabaseInfoNoteControl";
            this.Size = new System.Drawing.Size(333, 195);
            this._expandablePanel.ResumeLayout(false);
            this._expandablePanel.PerformLayout();
            this._expandablePanelTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _expandablePanel;
        private System.Windows.Forms.TableLayoutPanel _expandablePanelTableLayoutPanel;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
