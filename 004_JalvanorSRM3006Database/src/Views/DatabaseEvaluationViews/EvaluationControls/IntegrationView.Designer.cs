namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    partial class IntegrationView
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
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._btnSetYSpan = new DevComponents.DotNetBar.ButtonX();
            this._btnSetYCent = new DevComponents.DotNetBar.ButtonX();
            this._labelFspan = new DevComponents.DotNetBar.LabelX();
            this.textBoxX4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._labelFcent = new DevComponents.DotNetBar.LabelX();
            this.textBoxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._btnSetYMaximum = new DevComponents.DotNetBar.ButtonX();
            this._btnSetYMinimum = new DevComponents.DotNetBar.ButtonX();
            this._labelXIntegrationTitle = new DevComponents.DotNetBar.LabelX();
            this._checkBoxXOnOff = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._labelXFmax = new DevComponents.DotNetBar.LabelX();
            this._labelXFmin = new DevComponents.DotNetBar.LabelX();
            this._labelXResultType = new DevComponents.DotNetBar.LabelX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
            this._expandablePanel.Margin = new System.Windows.Forms.Padding(4);
            this._expandablePanel.Name = "_expandablePanel";
            this._expandablePanel.Size = new System.Drawing.Size(259, 217);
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
            this._expandablePanel.TitleText = "ID_IntegrationTitleText";
            this._expandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._expandablePanel_ExpandedChanged);
            // 
            // _expandablePanelTableLayoutPanel
            // 
            this._expandablePanelTableLayoutPanel.AutoSize = true;
            this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanelTableLayoutPanel.ColumnCount = 3;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this._expandablePanelTableLayoutPanel.Controls.Add(this._btnSetYSpan, 2, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._btnSetYCent, 2, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelFspan, 0, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.textBoxX4, 1, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelFcent, 0, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.textBoxX3, 1, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._btnSetYMaximum, 2, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._btnSetYMinimum, 2, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXIntegrationTitle, 0, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._checkBoxXOnOff, 1, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXFmax, 0, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXFmin, 0, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXResultType, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.textBoxX2, 1, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.textBoxX1, 1, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx1, 1, 1);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this._expandablePanelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 6;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(259, 192);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // _btnSetYSpan
            // 
            this._btnSetYSpan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYSpan.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnSetYSpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYSpan.Location = new System.Drawing.Point(232, 161);
            this._btnSetYSpan.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYSpan.Name = "_btnSetYSpan";
            this._btnSetYSpan.Size = new System.Drawing.Size(26, 30);
            this._btnSetYSpan.TabIndex = 15;
            this._btnSetYSpan.TabStop = false;
            this._btnSetYSpan.Text = "...";
            this._btnSetYSpan.Click += new System.EventHandler(this._btnSetYSpan_Click);
            // 
            // _btnSetYCent
            // 
            this._btnSetYCent.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYCent.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnSetYCent.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYCent.Location = new System.Drawing.Point(232, 129);
            this._btnSetYCent.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYCent.Name = "_btnSetYCent";
            this._btnSetYCent.Size = new System.Drawing.Size(26, 30);
            this._btnSetYCent.TabIndex = 14;
            this._btnSetYCent.TabStop = false;
            this._btnSetYCent.Text = "...";
            this._btnSetYCent.Click += new System.EventHandler(this._btnSetYCent_Click);
            // 
            // _labelFspan
            // 
            this._labelFspan.AutoSize = true;
            this._labelFspan.BackgroundStyle.Class = "";
            this._labelFspan.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelFspan.Location = new System.Drawing.Point(4, 164);
            this._labelFspan.Margin = new System.Windows.Forms.Padding(4);
            this._labelFspan.Name = "_labelFspan";
            this._labelFspan.Size = new System.Drawing.Size(39, 17);
            this._labelFspan.TabIndex = 13;
            this._labelFspan.Text = "Fspan";
            this._labelFspan.WordWrap = true;
            // 
            // textBoxX4
            // 
            this.textBoxX4.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX4.Border.Class = "TextBoxBorder";
            this.textBoxX4.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxX4.Location = new System.Drawing.Point(80, 164);
            this.textBoxX4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxX4.Name = "textBoxX4";
            this.textBoxX4.ReadOnly = true;
            this.textBoxX4.Size = new System.Drawing.Size(147, 22);
            this.textBoxX4.TabIndex = 12;
            // 
            // _labelFcent
            // 
            this._labelFcent.AutoSize = true;
            this._labelFcent.BackgroundStyle.Class = "";
            this._labelFcent.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelFcent.Location = new System.Drawing.Point(4, 132);
            this._labelFcent.Margin = new System.Windows.Forms.Padding(4);
            this._labelFcent.Name = "_labelFcent";
            this._labelFcent.Size = new System.Drawing.Size(35, 17);
            this._labelFcent.TabIndex = 11;
            this._labelFcent.Text = "Fcent";
            this._labelFcent.WordWrap = true;
            // 
            // textBoxX3
            // 
            this.textBoxX3.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX3.Border.Class = "TextBoxBorder";
            this.textBoxX3.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxX3.Location = new System.Drawing.Point(80, 132);
            this.textBoxX3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxX3.Name = "textBoxX3";
            this.textBoxX3.ReadOnly = true;
            this.textBoxX3.Size = new System.Drawing.Size(147, 22);
            this.textBoxX3.TabIndex = 10;
            // 
            // _btnSetYMaximum
            // 
            this._btnSetYMaximum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYMaximum.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnSetYMaximum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYMaximum.Location = new System.Drawing.Point(232, 97);
            this._btnSetYMaximum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYMaximum.Name = "_btnSetYMaximum";
            this._btnSetYMaximum.Size = new System.Drawing.Size(26, 30);
            this._btnSetYMaximum.TabIndex = 9;
            this._btnSetYMaximum.TabStop = false;
            this._btnSetYMaximum.Text = "...";
            this._btnSetYMaximum.Click += new System.EventHandler(this._btnSetYMaximum_Click);
            // 
            // _btnSetYMinimum
            // 
            this._btnSetYMinimum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSetYMinimum.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this._btnSetYMinimum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnSetYMinimum.Location = new System.Drawing.Point(232, 65);
            this._btnSetYMinimum.Margin = new System.Windows.Forms.Padding(1);
            this._btnSetYMinimum.Name = "_btnSetYMinimum";
            this._btnSetYMinimum.Size = new System.Drawing.Size(26, 30);
            this._btnSetYMinimum.TabIndex = 8;
            this._btnSetYMinimum.TabStop = false;
            this._btnSetYMinimum.Text = "...";
            this._btnSetYMinimum.Click += new System.EventHandler(this._btnSetYMinimum_Click);
            // 
            // _labelXIntegrationTitle
            // 
            this._labelXIntegrationTitle.AutoSize = true;
            this._labelXIntegrationTitle.BackgroundStyle.Class = "";
            this._labelXIntegrationTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelXIntegrationTitle.Location = new System.Drawing.Point(4, 9);
            this._labelXIntegrationTitle.Margin = new System.Windows.Forms.Padding(4, 9, 4, 4);
            this._labelXIntegrationTitle.Name = "_labelXIntegrationTitle";
            this._labelXIntegrationTitle.Size = new System.Drawing.Size(64, 17);
            this._labelXIntegrationTitle.TabIndex = 0;
            this._labelXIntegrationTitle.Text = "Integration";
            // 
            // _checkBoxXOnOff
            // 
            this._checkBoxXOnOff.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._checkBoxXOnOff, 2);
            this._checkBoxXOnOff.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkBoxXOnOff.Location = new System.Drawing.Point(80, 4);
            this._checkBoxXOnOff.Margin = new System.Windows.Forms.Padding(4);
            this._checkBoxXOnOff.Name = "_checkBoxXOnOff";
            this._checkBoxXOnOff.Size = new System.Drawing.Size(175, 28);
            this._checkBoxXOnOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._checkBoxXOnOff.TabIndex = 1;
            this._checkBoxXOnOff.Text = "checkBoxX1";
            this._checkBoxXOnOff.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
            // 
            // _labelXFmax
            // 
            this._labelXFmax.AutoSize = true;
            this._labelXFmax.BackgroundStyle.Class = "";
            this._labelXFmax.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelXFmax.Location = new System.Drawing.Point(4, 100);
            this._labelXFmax.Margin = new System.Windows.Forms.Padding(4);
            this._labelXFmax.Name = "_labelXFmax";
            this._labelXFmax.Size = new System.Drawing.Size(35, 17);
            this._labelXFmax.TabIndex = 4;
            this._labelXFmax.Text = "Fmax";
            this._labelXFmax.WordWrap = true;
            // 
            // _labelXFmin
            // 
            this._labelXFmin.AutoSize = true;
            this._labelXFmin.BackgroundStyle.Class = "";
            this._labelXFmin.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelXFmin.Location = new System.Drawing.Point(4, 68);
            this._labelXFmin.Margin = new System.Windows.Forms.Padding(4);
            this._labelXFmin.Name = "_labelXFmin";
            this._labelXFmin.Size = new System.Drawing.Size(31, 17);
            this._labelXFmin.TabIndex = 2;
            this._labelXFmin.Text = "Fmin";
            this._labelXFmin.WordWrap = true;
            // 
            // _labelXResultType
            // 
            this._labelXResultType.AutoSize = true;
            this._labelXResultType.BackgroundStyle.Class = "";
            this._labelXResultType.Dock = System.Windows.Forms.DockStyle.Left;
            this._labelXResultType.Location = new System.Drawing.Point(4, 40);
            this._labelXResultType.Margin = new System.Windows.Forms.Padding(4);
            this._labelXResultType.Name = "_labelXResultType";
            this._labelXResultType.Size = new System.Drawing.Size(68, 17);
            this._labelXResultType.TabIndex = 6;
            this._labelXResultType.Text = "ResultType";
            // 
            // textBoxX2
            // 
            this.textBoxX2.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxX2.Location = new System.Drawing.Point(80, 100);
            this.textBoxX2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.ReadOnly = true;
            this.textBoxX2.Size = new System.Drawing.Size(147, 22);
            this.textBoxX2.TabIndex = 5;
            this.textBoxX2.Leave += new System.EventHandler(this._frequencyTextBoxX_Leave);
            this.textBoxX2.KeyDown += new System.Windows.Forms.KeyEventHandler(this._frequencyTextBoxX_KeyDown);
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxX1.Location = new System.Drawing.Point(80, 68);
            this.textBoxX1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.Size = new System.Drawing.Size(147, 22);
            this.textBoxX1.TabIndex = 3;
            this.textBoxX1.Leave += new System.EventHandler(this._frequencyTextBoxX_Leave);
            this.textBoxX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this._frequencyTextBoxX_KeyDown);
            // 
            // comboBoxEx1
            // 
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.comboBoxEx1, 2);
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 14;
            this.comboBoxEx1.Location = new System.Drawing.Point(80, 40);
            this.comboBoxEx1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.TabIndex = 7;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // IntegrationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IntegrationView";
            this.Size = new System.Drawing.Size(259, 230);
            this._expandablePanel.ResumeLayout(false);
            this._expandablePanel.PerformLayout();
            this._expandablePanelTableLayoutPanel.ResumeLayout(false);
            this._expandablePanelTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _expandablePanel;
        private System.Windows.Forms.TableLayoutPanel _expandablePanelTableLayoutPanel;
        private DevComponents.DotNetBar.LabelX _labelXIntegrationTitle;
        private DevComponents.DotNetBar.LabelX _labelXFmin;
        private DevComponents.DotNetBar.LabelX _labelXFmax;
        private DevComponents.DotNetBar.Controls.CheckBoxX _checkBoxXOnOff;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.LabelX _labelXResultType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.ButtonX _btnSetYMinimum;
        private DevComponents.DotNetBar.ButtonX _btnSetYMaximum;
        private DevComponents.DotNetBar.LabelX _labelFspan;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.LabelX _labelFcent;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private DevComponents.DotNetBar.ButtonX _btnSetYSpan;
        private DevComponents.DotNetBar.ButtonX _btnSetYCent;
    }
}
