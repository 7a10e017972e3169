#pragma warning disable 1591

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    partial class DatabaseInfoLocationControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this._textBoxXName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._textBoxXDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this._comboBoxExMapService = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this._buttonLearn = new DevComponents.DotNetBar.ButtonX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this._labelXLatitude = new DevComponents.DotNetBar.LabelX();
            this._labelXLongitude = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._expandablePanel.SuspendLayout();
            this._expandablePanelTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            this._expandablePanel.Size = new System.Drawing.Size(333, 389);
            // 
            // 
            // 
            this._expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._expandablePanel.Style.GradientAngle = 90;
            this._expandablePanel.TabIndex = 0;
            this._expandablePanel.TitleHeight = 25;
            // 
            // 
            // 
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
            this._expandablePanelTableLayoutPanel.ColumnCount = 4;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX1, 0, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX2, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX3, 0, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._textBoxXName, 2, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._textBoxXDescription, 0, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX4, 0, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._comboBoxExMapService, 1, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX5, 1, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._buttonLearn, 3, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX6, 1, 8);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.pictureBox1, 0, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.pictureBox2, 0, 8);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXLatitude, 2, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._labelXLongitude, 2, 1);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this._expandablePanelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 9;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(333, 364);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX1, 2);
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX1.Location = new System.Drawing.Point(4, 4);
            this.labelX1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(46, 17);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX2, 2);
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX2.Location = new System.Drawing.Point(4, 25);
            this.labelX2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(46, 17);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX3, 2);
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX3.Location = new System.Drawing.Point(4, 58);
            this.labelX3.Margin = new System.Windows.Forms.Padding(4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(46, 17);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "labelX3";
            // 
            // _textBoxXName
            // 
            // 
            // 
            // 
            this._textBoxXName.Border.Class = "TextBoxBorder";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._textBoxXName, 2);
            this._textBoxXName.Dock = System.Windows.Forms.DockStyle.Top;
            this._textBoxXName.Location = new System.Drawing.Point(101, 58);
            this._textBoxXName.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxXName.Name = "_textBoxXName";
            this._textBoxXName.Size = new System.Drawing.Size(228, 22);
            this._textBoxXName.TabIndex = 3;
            this._textBoxXName.TextChanged += new System.EventHandler(this._locationInfo_TextChanged);
            // 
            // _textBoxXDescription
            // 
            // 
            // 
            // 
            this._textBoxXDescription.Border.Class = "TextBoxBorder";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._textBoxXDescription, 34);
            this._textBoxXDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBoxXDescription.Location = new System.Drawing.Point(4, 101);
            this._textBoxXDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._textBoxXDescription.Multiline = true;
            this._textBoxXDescription.Name = "_textBoxXDescription";
            this._textBoxXDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBoxXDescription.Size = new System.Drawing.Size(325, 116);
            this._textBoxXDescription.TabIndex = 4;
            this._textBoxXDescription.TextChanged += new System.EventHandler(this._locationInfo_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX4, 2);
            this.labelX4.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX4.Location = new System.Drawing.Point(4, 84);
            this.labelX4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(46, 17);
            this.labelX4.TabIndex = 5;
            this.labelX4.Text = "labelX4";
            // 
            // _comboBoxExMapService
            // 
            this._comboBoxExMapService.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this._comboBoxExMapService.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._comboBoxExMapService, 3);
            this._comboBoxExMapService.DisplayMember = "Text";
            this._comboBoxExMapService.Dock = System.Windows.Forms.DockStyle.Top;
            this._comboBoxExMapService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._comboBoxExMapService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxExMapService.FormattingEnabled = true;
            this._comboBoxExMapService.ItemHeight = 14;
            this._comboBoxExMapService.Location = new System.Drawing.Point(69, 273);
            this._comboBoxExMapService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this._comboBoxExMapService.Name = "_comboBoxExMapService";
            this._comboBoxExMapService.Size = new System.Drawing.Size(260, 20);
            this._comboBoxExMapService.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._comboBoxExMapService.TabIndex = 7;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX5, 3);
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX5.Location = new System.Drawing.Point(69, 256);
            this.labelX5.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(46, 17);
            this.labelX5.TabIndex = 6;
            this.labelX5.Text = "labelX5";
            // 
            // _buttonLearn
            // 
            this._buttonLearn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._buttonLearn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this._buttonLearn.Location = new System.Drawing.Point(229, 221);
            this._buttonLearn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this._buttonLearn.Name = "_buttonLearn";
            this._buttonLearn.Size = new System.Drawing.Size(100, 28);
            this._buttonLearn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._buttonLearn.TabIndex = 8;
            this._buttonLearn.Text = "ID_SiteLearn";
            this._buttonLearn.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this.labelX6, 3);
            this.labelX6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX6.Location = new System.Drawing.Point(69, 301);
            this.labelX6.Margin = new System.Windows.Forms.Padding(4);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(260, 59);
            this.labelX6.TabIndex = 9;
            this.labelX6.Text = "labelX6 jsk jg ksdfgj agk jak kgafjgk jakgj ajkl jakjfgh afjgh a gkajög ";
            this.labelX6.WordWrap = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.webbrowser;
            this.pictureBox1.Location = new System.Drawing.Point(4, 249);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 0, 13, 0);
            this.pictureBox1.Name = "pictureBox1";
            this._expandablePanelTableLayoutPanel.SetRowSpan(this.pictureBox1, 2);
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.warning;
            this.pictureBox2.Location = new System.Drawing.Point(4, 301);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4, 4, 13, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // _labelXLatitude
            // 
            // 
            // 
            // 
            this._labelXLatitude.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._labelXLatitude, 2);
            this._labelXLatitude.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelXLatitude.Location = new System.Drawing.Point(101, 0);
            this._labelXLatitude.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelXLatitude.Name = "_labelXLatitude";
            this._labelXLatitude.Size = new System.Drawing.Size(228, 25);
            this._labelXLatitude.TabIndex = 12;
            // 
            // _labelXLongitude
            // 
            // 
            // 
            // 
            this._labelXLongitude.BackgroundStyle.Class = "";
            this._expandablePanelTableLayoutPanel.SetColumnSpan(this._labelXLongitude, 2);
            this._labelXLongitude.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelXLongitude.Location = new System.Drawing.Point(101, 25);
            this._labelXLongitude.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this._labelXLongitude.Name = "_labelXLongitude";
            this._labelXLongitude.Size = new System.Drawing.Size(228, 25);
            this._labelXLongitude.TabIndex = 13;
            // 
            // DatabaseInfoLocationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DatabaseInfoLocationControl";
            this.Size = new System.Drawing.Size(333, 401);
            this._expandablePanel.ResumeLayout(false);
            this._expandablePanel.PerformLayout();
            this._expandablePanelTableLayoutPanel.ResumeLayout(false);
            this._expandablePanelTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _expandablePanel;
        private System.Windows.Forms.TableLayoutPanel _expandablePanelTableLayoutPanel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX _textBoxXName;
        private DevComponents.DotNetBar.Controls.TextBoxX _textBoxXDescription;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _comboBoxExMapService;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX _buttonLearn;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevComponents.DotNetBar.LabelX _labelXLatitude;
        private DevComponents.DotNetBar.LabelX _labelXLongitude;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
