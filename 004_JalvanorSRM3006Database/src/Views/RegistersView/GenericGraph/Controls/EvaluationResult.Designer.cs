namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls
{
	partial class EvaluationResult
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
            this._labelXTitle = new DevComponents.DotNetBar.LabelX();
            this._labelXParam2 = new DevComponents.DotNetBar.LabelX();
            this._labelXValue1 = new DevComponents.DotNetBar.LabelX();
            this._labelXValue2 = new DevComponents.DotNetBar.LabelX();
            this._labelXParam1 = new DevComponents.DotNetBar.LabelX();
            this._labelXResult = new DevComponents.DotNetBar.LabelX();
            this._labelXValue3 = new DevComponents.DotNetBar.LabelX();
            this._labelXValue4 = new DevComponents.DotNetBar.LabelX();
            this._labelXParam3 = new DevComponents.DotNetBar.LabelX();
            this._labelXParam4 = new DevComponents.DotNetBar.LabelX();
            this._pictureBoxSeparator = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this._labelXTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXParam2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this._labelXValue1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXValue2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._labelXParam1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXResult, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXValue3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXValue4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this._labelXParam3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this._labelXParam4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this._pictureBoxSeparator, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(426, 42);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _labelXTitle
            // 
            // 
            // 
            // 
            this._labelXTitle.BackgroundStyle.Class = "";
            this._labelXTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelXTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelXTitle.Location = new System.Drawing.Point(3, 3);
            this._labelXTitle.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._labelXTitle.Name = "_labelXTitle";
            this.tableLayoutPanel1.SetRowSpan(this._labelXTitle, 2);
            this._labelXTitle.Size = new System.Drawing.Size(50, 36);
            this._labelXTitle.TabIndex = 1;
            this._labelXTitle.Text = "Title";
            this._labelXTitle.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this._labelXTitle.WordWrap = true;
            // 
            // _labelXParam2
            // 
            this._labelXParam2.AutoSize = true;
            // 
            // 
            // 
            this._labelXParam2.BackgroundStyle.Class = "";
            this._labelXParam2.Location = new System.Drawing.Point(66, 24);
            this._labelXParam2.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._labelXParam2.Name = "_labelXParam2";
            this._labelXParam2.Size = new System.Drawing.Size(44, 15);
            this._labelXParam2.TabIndex = 3;
            this._labelXParam2.Text = "Param2:";
            // 
            // _labelXValue1
            // 
            this._labelXValue1.AutoSize = true;
            // 
            // 
            // 
            this._labelXValue1.BackgroundStyle.Class = "";
            this._labelXValue1.Location = new System.Drawing.Point(123, 3);
            this._labelXValue1.Name = "_labelXValue1";
            this._labelXValue1.Size = new System.Drawing.Size(35, 15);
            this._labelXValue1.TabIndex = 4;
            this._labelXValue1.Text = "value1";
            this._labelXValue1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // _labelXValue2
            // 
            this._labelXValue2.AutoSize = true;
            // 
            // 
            // 
            this._labelXValue2.BackgroundStyle.Class = "";
            this._labelXValue2.Location = new System.Drawing.Point(123, 24);
            this._labelXValue2.Name = "_labelXValue2";
            this._labelXValue2.Size = new System.Drawing.Size(35, 15);
            this._labelXValue2.TabIndex = 5;
            this._labelXValue2.Text = "value2";
            this._labelXValue2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // _labelXParam1
            // 
            this._labelXParam1.AutoSize = true;
            // 
            // 
            // 
            this._labelXParam1.BackgroundStyle.Class = "";
            this._labelXParam1.Location = new System.Drawing.Point(66, 3);
            this._labelXParam1.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._labelXParam1.Name = "_labelXParam1";
            this._labelXParam1.Size = new System.Drawing.Size(44, 15);
            this._labelXParam1.TabIndex = 2;
            this._labelXParam1.Text = "Param1:";
            // 
            // _labelXResult
            // 
            this._labelXResult.AutoSize = true;
            // 
            // 
            // 
            this._labelXResult.BackgroundStyle.Class = "";
            this._labelXResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelXResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelXResult.Location = new System.Drawing.Point(272, 3);
            this._labelXResult.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this._labelXResult.Name = "_labelXResult";
            this.tableLayoutPanel1.SetRowSpan(this._labelXResult, 2);
            this._labelXResult.Size = new System.Drawing.Size(134, 36);
            this._labelXResult.TabIndex = 0;
            this._labelXResult.Text = "result";
            this._labelXResult.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // _labelXValue3
            // 
            this._labelXValue3.AutoSize = true;
            // 
            // 
            // 
            this._labelXValue3.BackgroundStyle.Class = "";
            this._labelXValue3.Location = new System.Drawing.Point(231, 3);
            this._labelXValue3.Name = "_labelXValue3";
            this._labelXValue3.Size = new System.Drawing.Size(35, 15);
            this._labelXValue3.TabIndex = 11;
            this._labelXValue3.Text = "value3";
            this._labelXValue3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // _labelXValue4
            // 
            this._labelXValue4.AutoSize = true;
            // 
            // 
            // 
            this._labelXValue4.BackgroundStyle.Class = "";
            this._labelXValue4.Location = new System.Drawing.Point(231, 24);
            this._labelXValue4.Name = "_labelXValue4";
            this._labelXValue4.Size = new System.Drawing.Size(35, 15);
            this._labelXValue4.TabIndex = 9;
            this._labelXValue4.Text = "value4";
            this._labelXValue4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // _labelXParam3
            // 
            this._labelXParam3.AutoSize = true;
            // 
            // 
            // 
            this._labelXParam3.BackgroundStyle.Class = "";
            this._labelXParam3.Location = new System.Drawing.Point(174, 3);
            this._labelXParam3.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._labelXParam3.Name = "_labelXParam3";
            this._labelXParam3.Size = new System.Drawing.Size(44, 15);
            this._labelXParam3.TabIndex = 10;
            this._labelXParam3.Text = "Param3:";
            // 
            // _labelXParam4
            // 
            this._labelXParam4.AutoSize = true;
            // 
            // 
            // 
            this._labelXParam4.BackgroundStyle.Class = "";
            this._labelXParam4.Location = new System.Drawing.Point(174, 24);
            this._labelXParam4.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._labelXParam4.Name = "_labelXParam4";
            this._labelXParam4.Size = new System.Drawing.Size(44, 15);
            this._labelXParam4.TabIndex = 8;
            this._labelXParam4.Text = "Param4:";
            // 
            // _pictureBoxSeparator
            // 
            this._pictureBoxSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            this._pictureBoxSeparator.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this._pictureBoxSeparator.Location = new System.Drawing.Point(164, 3);
            this._pictureBoxSeparator.Name = "_pictureBoxSeparator";
            this.tableLayoutPanel1.SetRowSpan(this._pictureBoxSeparator, 2);
            this._pictureBoxSeparator.Size = new System.Drawing.Size(4, 36);
            this._pictureBoxSeparator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pictureBoxSeparator.TabIndex = 12;
            this._pictureBoxSeparator.TabStop = false;
            // 
            // EvaluationResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EvaluationResult";
            this.Size = new System.Drawing.Size(426, 46);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.LabelX _labelXResult;
        private DevComponents.DotNetBar.LabelX _labelXTitle;
        private DevComponents.DotNetBar.LabelX _labelXParam1;
        private DevComponents.DotNetBar.LabelX _labelXParam2;
        private DevComponents.DotNetBar.LabelX _labelXValue1;
        private DevComponents.DotNetBar.LabelX _labelXValue2;
        private DevComponents.DotNetBar.LabelX _labelXParam4;
        private DevComponents.DotNetBar.LabelX _labelXValue4;
        private DevComponents.DotNetBar.LabelX _labelXParam3;
        private DevComponents.DotNetBar.LabelX _labelXValue3;
        private System.Windows.Forms.PictureBox _pictureBoxSeparator;

	}
}
