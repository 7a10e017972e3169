namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    partial class DatabaseStyleView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseStyleView));
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.colorPickerButton1 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton2 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton3 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton4 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton5 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton6 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton7 = new DevComponents.DotNetBar.ColorPickerButton();
            this.comboBoxEx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._lblTitleResultType = new DevComponents.DotNetBar.LabelX();
            this._lblTitleOnOff = new DevComponents.DotNetBar.LabelX();
            this._lblTitleColor = new DevComponents.DotNetBar.LabelX();
            this._lblTitleLineWidth = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal1 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal2 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal3 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal4 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal5 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal6 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal7 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal8 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal9 = new DevComponents.DotNetBar.LabelX();
            this.labelXSignal10 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXSignal1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal8 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal9 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSignal10 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._lblTitleSignal = new DevComponents.DotNetBar.LabelX();
            this._lblTitleSignalOnOff = new DevComponents.DotNetBar.LabelX();
            this.colorPickerButton9 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerButton8 = new DevComponents.DotNetBar.ColorPickerButton();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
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
            this._expandablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._expandablePanel.ExpandOnTitleClick = true;
            this._expandablePanel.Location = new System.Drawing.Point(0, 0);
            this._expandablePanel.Name = "_expandablePanel";
            this._expandablePanel.Size = new System.Drawing.Size(453, 302);
            this._expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._expandablePanel.Style.GradientAngle = 90;
            this._expandablePanel.TabIndex = 0;
            this._expandablePanel.TitleHeight = 20;
            this._expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._expandablePanel.TitleStyle.GradientAngle = 90;
            this._expandablePanel.TitleText = "Style";
            this._expandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._expandablePanel_ExpandedChanged);
            // 
            // _expandablePanelTableLayoutPanel
            // 
            this._expandablePanelTableLayoutPanel.AutoSize = true;
            this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanelTableLayoutPanel.ColumnCount = 9;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX1, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX2, 0, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX3, 0, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX4, 0, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX5, 0, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX6, 0, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelX7, 0, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX1, 2, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX2, 2, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX3, 2, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX4, 2, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX5, 2, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX6, 2, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxX7, 2, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton1, 3, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton2, 3, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton3, 3, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton4, 3, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton5, 3, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton6, 3, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton7, 3, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx1, 4, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx2, 4, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx3, 4, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx4, 4, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx5, 4, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx6, 4, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBoxEx7, 4, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleResultType, 0, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleOnOff, 2, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleColor, 3, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleLineWidth, 4, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal1, 6, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal2, 6, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal3, 6, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal4, 6, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal5, 6, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal6, 6, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal7, 6, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal8, 6, 8);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal9, 6, 9);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.labelXSignal10, 6, 10);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal1, 7, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal2, 7, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal3, 7, 3);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal4, 7, 4);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal5, 7, 5);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal6, 7, 6);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal7, 7, 7);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal8, 7, 8);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal9, 7, 9);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBoxXSignal10, 7, 10);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleSignal, 6, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._lblTitleSignalOnOff, 7, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton9, 3, 9);
            this._expandablePanelTableLayoutPanel.Controls.Add(this.colorPickerButton8, 3, 8);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 11;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(453, 282);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 14;
            this.comboBoxEx1.Location = new System.Drawing.Point(188, 24);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx1.TabIndex = 0;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(15, 24);
            this.labelX1.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(39, 15);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(15, 53);
            this.labelX2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(39, 15);
            this.labelX2.TabIndex = 10;
            this.labelX2.Text = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(15, 82);
            this.labelX3.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(39, 15);
            this.labelX3.TabIndex = 11;
            this.labelX3.Text = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Location = new System.Drawing.Point(15, 111);
            this.labelX4.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(39, 15);
            this.labelX4.TabIndex = 12;
            this.labelX4.Text = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.Location = new System.Drawing.Point(15, 140);
            this.labelX5.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(39, 15);
            this.labelX5.TabIndex = 13;
            this.labelX5.Text = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.Location = new System.Drawing.Point(15, 169);
            this.labelX6.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(39, 15);
            this.labelX6.TabIndex = 14;
            this.labelX6.Text = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX7.AutoSize = true;
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.Location = new System.Drawing.Point(15, 198);
            this.labelX7.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(39, 15);
            this.labelX7.TabIndex = 15;
            this.labelX7.Text = "labelX7";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.Class = "";
            this.checkBoxX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX1.Location = new System.Drawing.Point(89, 24);
            this.checkBoxX1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX1.TabIndex = 2;
            this.checkBoxX1.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX2
            // 
            this.checkBoxX2.BackgroundStyle.Class = "";
            this.checkBoxX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX2.Location = new System.Drawing.Point(89, 53);
            this.checkBoxX2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX2.TabIndex = 4;
            this.checkBoxX2.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX3
            // 
            this.checkBoxX3.BackgroundStyle.Class = "";
            this.checkBoxX3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX3.Location = new System.Drawing.Point(89, 82);
            this.checkBoxX3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX3.Name = "checkBoxX3";
            this.checkBoxX3.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX3.TabIndex = 5;
            this.checkBoxX3.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX4
            // 
            this.checkBoxX4.BackgroundStyle.Class = "";
            this.checkBoxX4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX4.Location = new System.Drawing.Point(89, 111);
            this.checkBoxX4.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX4.Name = "checkBoxX4";
            this.checkBoxX4.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX4.TabIndex = 6;
            this.checkBoxX4.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX5
            // 
            this.checkBoxX5.BackgroundStyle.Class = "";
            this.checkBoxX5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX5.Location = new System.Drawing.Point(89, 140);
            this.checkBoxX5.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX5.Name = "checkBoxX5";
            this.checkBoxX5.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX5.TabIndex = 7;
            this.checkBoxX5.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX6
            // 
            this.checkBoxX6.BackgroundStyle.Class = "";
            this.checkBoxX6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX6.Location = new System.Drawing.Point(89, 169);
            this.checkBoxX6.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX6.Name = "checkBoxX6";
            this.checkBoxX6.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX6.TabIndex = 8;
            this.checkBoxX6.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // checkBoxX7
            // 
            this.checkBoxX7.BackgroundStyle.Class = "";
            this.checkBoxX7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxX7.Location = new System.Drawing.Point(89, 198);
            this.checkBoxX7.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxX7.Name = "checkBoxX7";
            this.checkBoxX7.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX7.TabIndex = 9;
            this.checkBoxX7.CheckValueChanged += new System.EventHandler(this.checkBoxResultTypeVisible_CheckStateChanged);
            // 
            // colorPickerButton1
            // 
            this.colorPickerButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton1.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton1.Image")));
            this.colorPickerButton1.Location = new System.Drawing.Point(145, 24);
            this.colorPickerButton1.Name = "colorPickerButton1";
            this.colorPickerButton1.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton1.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton1.TabIndex = 3;
            this.colorPickerButton1.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton2
            // 
            this.colorPickerButton2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton2.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton2.Image")));
            this.colorPickerButton2.Location = new System.Drawing.Point(145, 53);
            this.colorPickerButton2.Name = "colorPickerButton2";
            this.colorPickerButton2.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton2.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton2.TabIndex = 16;
            this.colorPickerButton2.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton3
            // 
            this.colorPickerButton3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton3.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton3.Image")));
            this.colorPickerButton3.Location = new System.Drawing.Point(145, 82);
            this.colorPickerButton3.Name = "colorPickerButton3";
            this.colorPickerButton3.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton3.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton3.TabIndex = 17;
            this.colorPickerButton3.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton4
            // 
            this.colorPickerButton4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton4.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton4.Image")));
            this.colorPickerButton4.Location = new System.Drawing.Point(145, 111);
            this.colorPickerButton4.Name = "colorPickerButton4";
            this.colorPickerButton4.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton4.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton4.TabIndex = 18;
            this.colorPickerButton4.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton5
            // 
            this.colorPickerButton5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton5.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton5.Image")));
            this.colorPickerButton5.Location = new System.Drawing.Point(145, 140);
            this.colorPickerButton5.Name = "colorPickerButton5";
            this.colorPickerButton5.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton5.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton5.TabIndex = 19;
            this.colorPickerButton5.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton6
            // 
            this.colorPickerButton6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton6.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton6.Image")));
            this.colorPickerButton6.Location = new System.Drawing.Point(145, 169);
            this.colorPickerButton6.Name = "colorPickerButton6";
            this.colorPickerButton6.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton6.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton6.TabIndex = 20;
            this.colorPickerButton6.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // colorPickerButton7
            // 
            this.colorPickerButton7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton7.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton7.Image")));
            this.colorPickerButton7.Location = new System.Drawing.Point(145, 198);
            this.colorPickerButton7.Name = "colorPickerButton7";
            this.colorPickerButton7.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton7.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButton7.TabIndex = 21;
            this.colorPickerButton7.SelectedColorChanged += new System.EventHandler(this.colorPickerResultType_SelectedColorChanged);
            // 
            // comboBoxEx2
            // 
            this.comboBoxEx2.DisplayMember = "Text";
            this.comboBoxEx2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx2.FormattingEnabled = true;
            this.comboBoxEx2.ItemHeight = 14;
            this.comboBoxEx2.Location = new System.Drawing.Point(188, 53);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx2.TabIndex = 22;
            this.comboBoxEx2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // comboBoxEx3
            // 
            this.comboBoxEx3.DisplayMember = "Text";
            this.comboBoxEx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx3.FormattingEnabled = true;
            this.comboBoxEx3.ItemHeight = 14;
            this.comboBoxEx3.Location = new System.Drawing.Point(188, 82);
            this.comboBoxEx3.Name = "comboBoxEx3";
            this.comboBoxEx3.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx3.TabIndex = 23;
            this.comboBoxEx3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // comboBoxEx4
            // 
            this.comboBoxEx4.DisplayMember = "Text";
            this.comboBoxEx4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx4.FormattingEnabled = true;
            this.comboBoxEx4.ItemHeight = 14;
            this.comboBoxEx4.Location = new System.Drawing.Point(188, 111);
            this.comboBoxEx4.Name = "comboBoxEx4";
            this.comboBoxEx4.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx4.TabIndex = 24;
            this.comboBoxEx4.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // comboBoxEx5
            // 
            this.comboBoxEx5.DisplayMember = "Text";
            this.comboBoxEx5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx5.FormattingEnabled = true;
            this.comboBoxEx5.ItemHeight = 14;
            this.comboBoxEx5.Location = new System.Drawing.Point(188, 140);
            this.comboBoxEx5.Name = "comboBoxEx5";
            this.comboBoxEx5.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx5.TabIndex = 25;
            this.comboBoxEx5.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // comboBoxEx6
            // 
            this.comboBoxEx6.DisplayMember = "Text";
            this.comboBoxEx6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx6.FormattingEnabled = true;
            this.comboBoxEx6.ItemHeight = 14;
            this.comboBoxEx6.Location = new System.Drawing.Point(188, 169);
            this.comboBoxEx6.Name = "comboBoxEx6";
            this.comboBoxEx6.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx6.TabIndex = 26;
            this.comboBoxEx6.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // comboBoxEx7
            // 
            this.comboBoxEx7.DisplayMember = "Text";
            this.comboBoxEx7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx7.FormattingEnabled = true;
            this.comboBoxEx7.ItemHeight = 14;
            this.comboBoxEx7.Location = new System.Drawing.Point(188, 198);
            this.comboBoxEx7.Name = "comboBoxEx7";
            this.comboBoxEx7.Size = new System.Drawing.Size(83, 20);
            this.comboBoxEx7.TabIndex = 27;
            this.comboBoxEx7.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceWidth_SelectedIndexChanged);
            // 
            // _lblTitleResultType
            // 
            this._lblTitleResultType.AutoSize = true;
            this._lblTitleResultType.BackgroundStyle.Class = "";
            this._lblTitleResultType.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTitleResultType.Location = new System.Drawing.Point(3, 3);
            this._lblTitleResultType.Name = "_lblTitleResultType";
            this._lblTitleResultType.Size = new System.Drawing.Size(58, 15);
            this._lblTitleResultType.TabIndex = 28;
            this._lblTitleResultType.Text = "ResultType";
            // 
            // _lblTitleOnOff
            // 
            this._lblTitleOnOff.AutoSize = true;
            this._lblTitleOnOff.BackgroundStyle.Class = "";
            this._lblTitleOnOff.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblTitleOnOff.Location = new System.Drawing.Point(82, 3);
            this._lblTitleOnOff.Name = "_lblTitleOnOff";
            this._lblTitleOnOff.Size = new System.Drawing.Size(35, 15);
            this._lblTitleOnOff.TabIndex = 29;
            this._lblTitleOnOff.Text = "On/Off";
            // 
            // _lblTitleColor
            // 
            this._lblTitleColor.AutoSize = true;
            this._lblTitleColor.BackgroundStyle.Class = "";
            this._lblTitleColor.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblTitleColor.Location = new System.Drawing.Point(145, 3);
            this._lblTitleColor.Name = "_lblTitleColor";
            this._lblTitleColor.Size = new System.Drawing.Size(29, 15);
            this._lblTitleColor.TabIndex = 30;
            this._lblTitleColor.Text = "Color";
            // 
            // _lblTitleLineWidth
            // 
            this._lblTitleLineWidth.AutoSize = true;
            this._lblTitleLineWidth.BackgroundStyle.Class = "";
            this._lblTitleLineWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblTitleLineWidth.Location = new System.Drawing.Point(188, 3);
            this._lblTitleLineWidth.Name = "_lblTitleLineWidth";
            this._lblTitleLineWidth.Size = new System.Drawing.Size(54, 15);
            this._lblTitleLineWidth.TabIndex = 31;
            this._lblTitleLineWidth.Text = "Line Width";
            // 
            // labelXSignal1
            // 
            this.labelXSignal1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal1.AutoSize = true;
            this.labelXSignal1.BackgroundStyle.Class = "";
            this.labelXSignal1.Location = new System.Drawing.Point(322, 24);
            this.labelXSignal1.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal1.Name = "labelXSignal1";
            this.labelXSignal1.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal1.TabIndex = 0;
            this.labelXSignal1.Text = "labelXSignal1";
            // 
            // labelXSignal2
            // 
            this.labelXSignal2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal2.AutoSize = true;
            this.labelXSignal2.BackgroundStyle.Class = "";
            this.labelXSignal2.Location = new System.Drawing.Point(322, 53);
            this.labelXSignal2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal2.Name = "labelXSignal2";
            this.labelXSignal2.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal2.TabIndex = 1;
            this.labelXSignal2.Text = "labelXSignal2";
            // 
            // labelXSignal3
            // 
            this.labelXSignal3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal3.AutoSize = true;
            this.labelXSignal3.BackgroundStyle.Class = "";
            this.labelXSignal3.Location = new System.Drawing.Point(322, 82);
            this.labelXSignal3.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal3.Name = "labelXSignal3";
            this.labelXSignal3.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal3.TabIndex = 2;
            this.labelXSignal3.Text = "labelXSignal3";
            // 
            // labelXSignal4
            // 
            this.labelXSignal4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal4.AutoSize = true;
            this.labelXSignal4.BackgroundStyle.Class = "";
            this.labelXSignal4.Location = new System.Drawing.Point(322, 111);
            this.labelXSignal4.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal4.Name = "labelXSignal4";
            this.labelXSignal4.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal4.TabIndex = 3;
            this.labelXSignal4.Text = "labelXSignal4";
            // 
            // labelXSignal5
            // 
            this.labelXSignal5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal5.AutoSize = true;
            this.labelXSignal5.BackgroundStyle.Class = "";
            this.labelXSignal5.Location = new System.Drawing.Point(322, 140);
            this.labelXSignal5.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal5.Name = "labelXSignal5";
            this.labelXSignal5.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal5.TabIndex = 4;
            this.labelXSignal5.Text = "labelXSignal5";
            // 
            // labelXSignal6
            // 
            this.labelXSignal6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal6.AutoSize = true;
            this.labelXSignal6.BackgroundStyle.Class = "";
            this.labelXSignal6.Location = new System.Drawing.Point(322, 169);
            this.labelXSignal6.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal6.Name = "labelXSignal6";
            this.labelXSignal6.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal6.TabIndex = 5;
            this.labelXSignal6.Text = "labelXSignal6";
            // 
            // labelXSignal7
            // 
            this.labelXSignal7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal7.AutoSize = true;
            this.labelXSignal7.BackgroundStyle.Class = "";
            this.labelXSignal7.Location = new System.Drawing.Point(322, 198);
            this.labelXSignal7.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal7.Name = "labelXSignal7";
            this.labelXSignal7.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal7.TabIndex = 6;
            this.labelXSignal7.Text = "labelXSignal7";
            // 
            // labelXSignal8
            // 
            this.labelXSignal8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal8.AutoSize = true;
            this.labelXSignal8.BackgroundStyle.Class = "";
            this.labelXSignal8.Location = new System.Drawing.Point(322, 227);
            this.labelXSignal8.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal8.Name = "labelXSignal8";
            this.labelXSignal8.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal8.TabIndex = 7;
            this.labelXSignal8.Text = "labelXSignal8";
            // 
            // labelXSignal9
            // 
            this.labelXSignal9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal9.AutoSize = true;
            this.labelXSignal9.BackgroundStyle.Class = "";
            this.labelXSignal9.Location = new System.Drawing.Point(322, 256);
            this.labelXSignal9.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal9.Name = "labelXSignal9";
            this.labelXSignal9.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal9.TabIndex = 8;
            this.labelXSignal9.Text = "labelXSignal9";
            // 
            // labelXSignal10
            // 
            this.labelXSignal10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelXSignal10.AutoSize = true;
            this.labelXSignal10.BackgroundStyle.Class = "";
            this.labelXSignal10.Location = new System.Drawing.Point(322, 285);
            this.labelXSignal10.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelXSignal10.Name = "labelXSignal10";
            this.labelXSignal10.Size = new System.Drawing.Size(70, 15);
            this.labelXSignal10.TabIndex = 8;
            this.labelXSignal10.Text = "labelXSignal10";
            // 
            // checkBoxXSignal1
            // 
            this.checkBoxXSignal1.BackgroundStyle.Class = "";
            this.checkBoxXSignal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal1.Location = new System.Drawing.Point(405, 24);
            this.checkBoxXSignal1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal1.Name = "checkBoxXSignal1";
            this.checkBoxXSignal1.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal1.TabIndex = 1;
            this.checkBoxXSignal1.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal2
            // 
            this.checkBoxXSignal2.BackgroundStyle.Class = "";
            this.checkBoxXSignal2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal2.Location = new System.Drawing.Point(405, 53);
            this.checkBoxXSignal2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal2.Name = "checkBoxXSignal2";
            this.checkBoxXSignal2.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal2.TabIndex = 2;
            this.checkBoxXSignal2.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal3
            // 
            this.checkBoxXSignal3.BackgroundStyle.Class = "";
            this.checkBoxXSignal3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal3.Location = new System.Drawing.Point(405, 82);
            this.checkBoxXSignal3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal3.Name = "checkBoxXSignal3";
            this.checkBoxXSignal3.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal3.TabIndex = 3;
            this.checkBoxXSignal3.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal4
            // 
            this.checkBoxXSignal4.BackgroundStyle.Class = "";
            this.checkBoxXSignal4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal4.Location = new System.Drawing.Point(405, 111);
            this.checkBoxXSignal4.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal4.Name = "checkBoxXSignal4";
            this.checkBoxXSignal4.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal4.TabIndex = 4;
            this.checkBoxXSignal4.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal5
            // 
            this.checkBoxXSignal5.BackgroundStyle.Class = "";
            this.checkBoxXSignal5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal5.Location = new System.Drawing.Point(405, 140);
            this.checkBoxXSignal5.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal5.Name = "checkBoxXSignal5";
            this.checkBoxXSignal5.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal5.TabIndex = 5;
            this.checkBoxXSignal5.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal6
            // 
            this.checkBoxXSignal6.BackgroundStyle.Class = "";
            this.checkBoxXSignal6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal6.Location = new System.Drawing.Point(405, 169);
            this.checkBoxXSignal6.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal6.Name = "checkBoxXSignal6";
            this.checkBoxXSignal6.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal6.TabIndex = 6;
            this.checkBoxXSignal6.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal7
            // 
            this.checkBoxXSignal7.BackgroundStyle.Class = "";
            this.checkBoxXSignal7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal7.Location = new System.Drawing.Point(405, 198);
            this.checkBoxXSignal7.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal7.Name = "checkBoxXSignal7";
            this.checkBoxXSignal7.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal7.TabIndex = 7;
            this.checkBoxXSignal7.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal8
            // 
            this.checkBoxXSignal8.BackgroundStyle.Class = "";
            this.checkBoxXSignal8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal8.Location = new System.Drawing.Point(405, 227);
            this.checkBoxXSignal8.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal8.Name = "checkBoxXSignal8";
            this.checkBoxXSignal8.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal8.TabIndex = 8;
            this.checkBoxXSignal8.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal9
            // 
            this.checkBoxXSignal9.BackgroundStyle.Class = "";
            this.checkBoxXSignal9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal9.Location = new System.Drawing.Point(405, 256);
            this.checkBoxXSignal9.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal9.Name = "checkBoxXSignal9";
            this.checkBoxXSignal9.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal9.TabIndex = 9;
            this.checkBoxXSignal9.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // checkBoxXSignal10
            // 
            this.checkBoxXSignal10.BackgroundStyle.Class = "";
            this.checkBoxXSignal10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxXSignal10.Location = new System.Drawing.Point(405, 285);
            this.checkBoxXSignal10.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxXSignal10.Name = "checkBoxXSignal10";
            this.checkBoxXSignal10.Size = new System.Drawing.Size(28, 23);
            this.checkBoxXSignal10.TabIndex = 9;
            this.checkBoxXSignal10.CheckedChanged += new System.EventHandler(this.checkBoxSignalVisible_CheckStateChanged);
            // 
            // _lblTitleSignal
            // 
            this._lblTitleSignal.AutoSize = true;
            this._lblTitleSignal.BackgroundStyle.Class = "";
            this._lblTitleSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTitleSignal.Location = new System.Drawing.Point(310, 3);
            this._lblTitleSignal.Name = "_lblTitleSignal";
            this._lblTitleSignal.Size = new System.Drawing.Size(33, 15);
            this._lblTitleSignal.TabIndex = 0;
            this._lblTitleSignal.Text = "Signal";
            // 
            // _lblTitleSignalOnOff
            // 
            this._lblTitleSignalOnOff.AutoSize = true;
            this._lblTitleSignalOnOff.BackgroundStyle.Class = "";
            this._lblTitleSignalOnOff.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblTitleSignalOnOff.Location = new System.Drawing.Point(398, 3);
            this._lblTitleSignalOnOff.Name = "_lblTitleSignalOnOff";
            this._lblTitleSignalOnOff.Size = new System.Drawing.Size(35, 15);
            this._lblTitleSignalOnOff.TabIndex = 0;
            this._lblTitleSignalOnOff.Text = "On/Off";
            // 
            // colorPickerButton9
            // 
            this.colorPickerButton9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton9.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton9.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton9.Image")));
            this.colorPickerButton9.Location = new System.Drawing.Point(145, 256);
            this.colorPickerButton9.Name = "colorPickerButton9";
            this.colorPickerButton9.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton9.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButton9.TabIndex = 34;
            this.colorPickerButton9.Visible = false;
            // 
            // colorPickerButton8
            // 
            this.colorPickerButton8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton8.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton8.Image")));
            this.colorPickerButton8.Location = new System.Drawing.Point(145, 227);
            this.colorPickerButton8.Name = "colorPickerButton8";
            this.colorPickerButton8.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton8.Size = new System.Drawing.Size(37, 23);
            this.colorPickerButton8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButton8.TabIndex = 33;
            this.colorPickerButton8.Visible = false;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "1";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "2";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "3";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "4";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "5";
            // 
            // DatabaseStyleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.Name = "DatabaseStyleView";
            this.Size = new System.Drawing.Size(453, 302);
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
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton1;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton2;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton3;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton4;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton5;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton6;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx7;
        private DevComponents.DotNetBar.LabelX _lblTitleResultType;
        private DevComponents.DotNetBar.LabelX _lblTitleOnOff;
        private DevComponents.DotNetBar.LabelX _lblTitleColor;
        private DevComponents.DotNetBar.LabelX _lblTitleLineWidth;
        private DevComponents.DotNetBar.LabelX labelXSignal1;
        private DevComponents.DotNetBar.LabelX labelXSignal2;
        private DevComponents.DotNetBar.LabelX labelXSignal3;
        private DevComponents.DotNetBar.LabelX labelXSignal4;
        private DevComponents.DotNetBar.LabelX labelXSignal5;
        private DevComponents.DotNetBar.LabelX labelXSignal6;
        private DevComponents.DotNetBar.LabelX labelXSignal7;
        private DevComponents.DotNetBar.LabelX labelXSignal8;
        private DevComponents.DotNetBar.LabelX labelXSignal9;
        private DevComponents.DotNetBar.LabelX labelXSignal10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSignal10;
        private DevComponents.DotNetBar.LabelX _lblTitleSignal;
        private DevComponents.DotNetBar.LabelX _lblTitleSignalOnOff;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton9;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton8;
    }
}
