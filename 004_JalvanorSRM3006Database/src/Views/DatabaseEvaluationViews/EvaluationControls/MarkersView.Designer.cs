namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
	{
	partial class MarkersView
		{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
			{
			this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
			this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new DevComponents.DotNetBar.LabelX();
			this.label2 = new DevComponents.DotNetBar.LabelX();
			this.comboBox1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBox2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.button1 = new DevComponents.DotNetBar.ButtonX();
			this.button2 = new DevComponents.DotNetBar.ButtonX();
			this.button3 = new DevComponents.DotNetBar.ButtonX();
			this.button4 = new DevComponents.DotNetBar.ButtonX();
			this.button5 = new DevComponents.DotNetBar.ButtonX();
			this.button6 = new DevComponents.DotNetBar.ButtonX();
			this.button7 = new DevComponents.DotNetBar.ButtonX();
			this.button8 = new DevComponents.DotNetBar.ButtonX();
			this.button9 = new DevComponents.DotNetBar.ButtonX();
			this.button10 = new DevComponents.DotNetBar.ButtonX();
			this.checkBox1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBox2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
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
			this._expandablePanel.Margin = new System.Windows.Forms.Padding(0);
			this._expandablePanel.Name = "_expandablePanel";
			this._expandablePanel.Size = new System.Drawing.Size(298, 212);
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
			this._expandablePanel.TitleText = "Title";
			this._expandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanged);
			// 
			// _expandablePanelTableLayoutPanel
			// 
			this._expandablePanelTableLayoutPanel.AutoSize = true;
			this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._expandablePanelTableLayoutPanel.BackColor = System.Drawing.Color.White;
			this._expandablePanelTableLayoutPanel.ColumnCount = 4;
			this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this._expandablePanelTableLayoutPanel.Controls.Add(this.label1, 0, 1);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.label2, 2, 1);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBox1, 1, 1);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.comboBox2, 3, 1);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button1, 0, 2);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button2, 0, 3);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button3, 0, 4);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button4, 0, 5);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button5, 0, 6);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button6, 2, 2);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button7, 2, 3);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button8, 2, 4);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button9, 2, 5);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.button10, 2, 6);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBox1, 0, 0);
			this._expandablePanelTableLayoutPanel.Controls.Add(this.checkBox2, 2, 0);
			this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
			this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
			this._expandablePanelTableLayoutPanel.RowCount = 7;
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(298, 192);
			this._expandablePanelTableLayoutPanel.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackgroundStyle.Class = "";
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(10, 24);
			this.label1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 15);
			this.label1.TabIndex = 12;
			this.label1.Text = "_image1";
			this.label1.TextLineAlignment = System.Drawing.StringAlignment.Far;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackgroundStyle.Class = "";
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(159, 24);
			this.label2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 15);
			this.label2.TabIndex = 13;
			this.label2.Text = "_image2";
			this.label2.TextLineAlignment = System.Drawing.StringAlignment.Far;
			// 
			// comboBox1
			// 
			this.comboBox1.DisplayMember = "Text";
			this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.ItemHeight = 14;
			this.comboBox1.Location = new System.Drawing.Point(68, 24);
			this.comboBox1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(71, 20);
			this.comboBox1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBox1.TabIndex = 14;
			this.comboBox1.Tag = "A";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.DisplayMember = "Text";
			this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.ItemHeight = 14;
			this.comboBox2.Location = new System.Drawing.Point(217, 23);
			this.comboBox2.Margin = new System.Windows.Forms.Padding(10, 2, 10, 1);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(71, 20);
			this.comboBox2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBox2.TabIndex = 15;
			this.comboBox2.Tag = "B";
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button1, 2);
			this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button1.Location = new System.Drawing.Point(10, 50);
			this.button1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button1.Name = "button1";
			this.button1.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button1.Size = new System.Drawing.Size(129, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "button1";
			this.button1.Click += new System.EventHandler(this.button_Click);
			// 
			// button2
			// 
			this.button2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button2, 2);
			this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button2.Location = new System.Drawing.Point(10, 79);
			this.button2.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button2.Name = "button2";
			this.button2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button2.Size = new System.Drawing.Size(129, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "button2";
			this.button2.Click += new System.EventHandler(this.button_Click);
			// 
			// button3
			// 
			this.button3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button3, 2);
			this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button3.Location = new System.Drawing.Point(10, 107);
			this.button3.Margin = new System.Windows.Forms.Padding(10, 2, 10, 1);
			this.button3.Name = "button3";
			this.button3.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button3.Size = new System.Drawing.Size(129, 26);
			this.button3.TabIndex = 2;
			this.button3.Text = "button3";
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// button4
			// 
			this.button4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button4, 2);
			this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button4.Location = new System.Drawing.Point(10, 137);
			this.button4.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button4.Name = "button4";
			this.button4.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button4.Size = new System.Drawing.Size(129, 23);
			this.button4.TabIndex = 3;
			this.button4.Text = "button4";
			this.button4.Click += new System.EventHandler(this.button_Click);
			// 
			// button5
			// 
			this.button5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button5, 2);
			this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button5.Location = new System.Drawing.Point(10, 166);
			this.button5.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button5.Name = "button5";
			this.button5.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button5.Size = new System.Drawing.Size(129, 23);
			this.button5.TabIndex = 4;
			this.button5.Text = "button5";
			this.button5.Click += new System.EventHandler(this.button_Click);
			// 
			// button6
			// 
			this.button6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button6, 2);
			this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button6.Location = new System.Drawing.Point(159, 50);
			this.button6.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button6.Name = "button6";
			this.button6.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button6.Size = new System.Drawing.Size(129, 23);
			this.button6.TabIndex = 5;
			this.button6.Text = "button6";
			this.button6.Click += new System.EventHandler(this.button_Click);
			// 
			// button7
			// 
			this.button7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button7, 2);
			this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button7.Location = new System.Drawing.Point(159, 79);
			this.button7.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button7.Name = "button7";
			this.button7.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button7.Size = new System.Drawing.Size(129, 23);
			this.button7.TabIndex = 6;
			this.button7.Text = "button7";
			this.button7.Click += new System.EventHandler(this.button_Click);
			// 
			// button8
			// 
			this.button8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button8, 2);
			this.button8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button8.Location = new System.Drawing.Point(159, 108);
			this.button8.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button8.Name = "button8";
			this.button8.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button8.Size = new System.Drawing.Size(129, 23);
			this.button8.TabIndex = 7;
			this.button8.Text = "button8";
			this.button8.Click += new System.EventHandler(this.button_Click);
			// 
			// button9
			// 
			this.button9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button9.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button9, 2);
			this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button9.Location = new System.Drawing.Point(159, 137);
			this.button9.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button9.Name = "button9";
			this.button9.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button9.Size = new System.Drawing.Size(129, 23);
			this.button9.TabIndex = 8;
			this.button9.Text = "button9";
			this.button9.Click += new System.EventHandler(this.button_Click);
			// 
			// button10
			// 
			this.button10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.button10.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.button10, 2);
			this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button10.Location = new System.Drawing.Point(159, 166);
			this.button10.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.button10.Name = "button10";
			this.button10.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.button10.Size = new System.Drawing.Size(129, 23);
			this.button10.TabIndex = 9;
			this.button10.Text = "button10";
			this.button10.Click += new System.EventHandler(this.button_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackgroundStyle.Class = "";
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.checkBox1, 2);
			this.checkBox1.Location = new System.Drawing.Point(13, 3);
			this.checkBox1.Margin = new System.Windows.Forms.Padding(13, 3, 20, 3);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(76, 15);
			this.checkBox1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBox1.TabIndex = 10;
			this.checkBox1.Tag = "A";
			this.checkBox1.Text = "checkBox1";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.BackgroundStyle.Class = "";
			this._expandablePanelTableLayoutPanel.SetColumnSpan(this.checkBox2, 2);
			this.checkBox2.Location = new System.Drawing.Point(159, 3);
			this.checkBox2.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(76, 15);
			this.checkBox2.TabIndex = 11;
			this.checkBox2.Tag = "B";
			this.checkBox2.Text = "checkBox2";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// MarkersView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this._expandablePanel);
			this.MinimumSize = new System.Drawing.Size(300, 2);
			this.Name = "MarkersView";
			this.Size = new System.Drawing.Size(298, 212);
			this._expandablePanel.ResumeLayout(false);
			this._expandablePanel.PerformLayout();
			this._expandablePanelTableLayoutPanel.ResumeLayout(false);
			this._expandablePanelTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		private DevComponents.DotNetBar.ExpandablePanel _expandablePanel;
		private System.Windows.Forms.TableLayoutPanel _expandablePanelTableLayoutPanel;
		private DevComponents.DotNetBar.ButtonX button1;
		private DevComponents.DotNetBar.ButtonX button2;
		private DevComponents.DotNetBar.ButtonX button3;
		private DevComponents.DotNetBar.ButtonX button4;
		private DevComponents.DotNetBar.ButtonX button5;
		private DevComponents.DotNetBar.ButtonX button6;
		private DevComponents.DotNetBar.ButtonX button7;
		private DevComponents.DotNetBar.ButtonX button8;
		private DevComponents.DotNetBar.ButtonX button9;
		private DevComponents.DotNetBar.ButtonX button10;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBox1;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBox2;
		private DevComponents.DotNetBar.LabelX label1;
		private DevComponents.DotNetBar.LabelX label2;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBox2;
		}
	}
