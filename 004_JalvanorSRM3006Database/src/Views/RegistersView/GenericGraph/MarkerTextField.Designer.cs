namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    partial class MarkerTextField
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this._lineSeparator = new System.Windows.Forms.Panel();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX7, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._lineSeparator, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelX17, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX18, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX19, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelX14, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX15, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX16, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelX11, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX12, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX13, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelX8, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX9, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelX10, 4, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 63);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(39, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "labelX1";
            this.labelX1.Click += new System.EventHandler(this.labelX1_Click);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(3, 24);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(39, 15);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "labelX2";
            this.labelX2.Click += new System.EventHandler(this.labelX2_Click);
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Location = new System.Drawing.Point(55, 3);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(39, 15);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.Location = new System.Drawing.Point(55, 24);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(39, 15);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.Location = new System.Drawing.Point(107, 3);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(39, 15);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.Location = new System.Drawing.Point(107, 24);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(39, 15);
            this.labelX7.TabIndex = 6;
            this.labelX7.Text = "labelX7";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(3, 46);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(39, 15);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "labelX3";
            // 
            // _lineSeparator
            // 
            this._lineSeparator.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this._lineSeparator, 9);
            this._lineSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this._lineSeparator.Location = new System.Drawing.Point(3, 42);
            this._lineSeparator.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this._lineSeparator.MaximumSize = new System.Drawing.Size(0, 1);
            this._lineSeparator.MinimumSize = new System.Drawing.Size(0, 1);
            this._lineSeparator.Name = "_lineSeparator";
            this._lineSeparator.Size = new System.Drawing.Size(398, 1);
            this._lineSeparator.TabIndex = 19;
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.Class = "";
            this.labelX17.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX17.Location = new System.Drawing.Point(356, 3);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(45, 15);
            this.labelX17.TabIndex = 16;
            this.labelX17.Text = "labelX17";
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.Class = "";
            this.labelX18.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX18.Location = new System.Drawing.Point(356, 24);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(45, 15);
            this.labelX18.TabIndex = 17;
            this.labelX18.Text = "labelX18";
            // 
            // labelX19
            // 
            this.labelX19.AutoSize = true;
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.Class = "";
            this.labelX19.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX19.Location = new System.Drawing.Point(356, 46);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(45, 15);
            this.labelX19.TabIndex = 18;
            this.labelX19.Text = "labelX19";
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.Class = "";
            this.labelX14.Location = new System.Drawing.Point(305, 3);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(45, 15);
            this.labelX14.TabIndex = 13;
            this.labelX14.Text = "labelX14";
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.Class = "";
            this.labelX15.Location = new System.Drawing.Point(305, 24);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(45, 15);
            this.labelX15.TabIndex = 14;
            this.labelX15.Text = "labelX15";
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.Class = "";
            this.labelX16.Location = new System.Drawing.Point(305, 46);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(45, 15);
            this.labelX16.TabIndex = 15;
            this.labelX16.Text = "labelX16";
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.Class = "";
            this.labelX11.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX11.Location = new System.Drawing.Point(237, 3);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(45, 15);
            this.labelX11.TabIndex = 10;
            this.labelX11.Text = "labelX11";
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.Class = "";
            this.labelX12.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX12.Location = new System.Drawing.Point(237, 24);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(45, 15);
            this.labelX12.TabIndex = 11;
            this.labelX12.Text = "labelX12";
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.Class = "";
            this.labelX13.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX13.Location = new System.Drawing.Point(237, 46);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(45, 15);
            this.labelX13.TabIndex = 12;
            this.labelX13.Text = "labelX13";
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.Location = new System.Drawing.Point(186, 3);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(39, 15);
            this.labelX8.TabIndex = 7;
            this.labelX8.Text = "labelX8";
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.Class = "";
            this.labelX9.Location = new System.Drawing.Point(186, 24);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(39, 15);
            this.labelX9.TabIndex = 8;
            this.labelX9.Text = "labelX9";
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.Class = "";
            this.labelX10.Location = new System.Drawing.Point(186, 46);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(45, 15);
            this.labelX10.TabIndex = 9;
            this.labelX10.Text = "labelX10";
            // 
            // MarkerTextField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MarkerTextField";
            this.Size = new System.Drawing.Size(404, 63);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private System.Windows.Forms.Panel _lineSeparator;
    }
}
