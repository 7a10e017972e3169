namespace Jalvanor.SRM3006.Database.Views.RegistersView.Controls {
   partial class PageHeader {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.tableDataSetTitle = new System.Windows.Forms.TableLayoutPanel();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.panelDateTimeSite = new System.Windows.Forms.Panel();
         this.labelSiteValueLong = new System.Windows.Forms.Label();
         this.labelSiteValueLat = new System.Windows.Forms.Label();
         this.labelTimeValue = new System.Windows.Forms.Label();
         this.labelDateValue = new System.Windows.Forms.Label();
         this.labelSite = new System.Windows.Forms.Label();
         this.labelTime = new System.Windows.Forms.Label();
         this.labelDate = new System.Windows.Forms.Label();
         this.labelDataSource = new System.Windows.Forms.Label();
         this.labelMeasurementMode = new System.Windows.Forms.Label();
         this.tableDataSetTitle.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
         this.panelDateTimeSite.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableDataSetTitle
         // 
         this.tableDataSetTitle.BackColor = System.Drawing.Color.Transparent;
         this.tableDataSetTitle.ColumnCount = 4;
         this.tableDataSetTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableDataSetTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
         this.tableDataSetTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableDataSetTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableDataSetTitle.Controls.Add(this.pictureBox1, 0, 0);
         this.tableDataSetTitle.Controls.Add(this.panelDateTimeSite, 3, 0);
         this.tableDataSetTitle.Controls.Add(this.labelDataSource, 1, 3);
         this.tableDataSetTitle.Controls.Add(this.labelMeasurementMode, 1, 1);
         this.tableDataSetTitle.Dock = System.Windows.Forms.DockStyle.Top;
         this.tableDataSetTitle.Location = new System.Drawing.Point(0, 0);
         this.tableDataSetTitle.Margin = new System.Windows.Forms.Padding(0);
         this.tableDataSetTitle.Name = "tableDataSetTitle";
         this.tableDataSetTitle.RowCount = 5;
         this.tableDataSetTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableDataSetTitle.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableDataSetTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableDataSetTitle.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableDataSetTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableDataSetTitle.Size = new System.Drawing.Size(535, 77);
         this.tableDataSetTitle.TabIndex = 2;
         this.tableDataSetTitle.SizeChanged += new System.EventHandler(this.tableDataSetTitle_SizeChanged);
         // 
         // pictureBox1
         // 
         this.pictureBox1.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.JalvanorLogo;
         this.pictureBox1.Location = new System.Drawing.Point(7, 6);
         this.pictureBox1.Margin = new System.Windows.Forms.Padding(7, 6, 0, 6);
         this.pictureBox1.Name = "pictureBox1";
         this.tableDataSetTitle.SetRowSpan(this.pictureBox1, 5);
         this.pictureBox1.Size = new System.Drawing.Size(190, 65);
         this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pictureBox1.TabIndex = 0;
         this.pictureBox1.TabStop = false;
         // 
         // panelDateTimeSite
         // 
         this.panelDateTimeSite.AutoSize = true;
         this.panelDateTimeSite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.panelDateTimeSite.Controls.Add(this.labelSiteValueLong);
         this.panelDateTimeSite.Controls.Add(this.labelSiteValueLat);
         this.panelDateTimeSite.Controls.Add(this.labelTimeValue);
         this.panelDateTimeSite.Controls.Add(this.labelDateValue);
         this.panelDateTimeSite.Controls.Add(this.labelSite);
         this.panelDateTimeSite.Controls.Add(this.labelTime);
         this.panelDateTimeSite.Controls.Add(this.labelDate);
         this.panelDateTimeSite.Location = new System.Drawing.Point(425, 0);
         this.panelDateTimeSite.Margin = new System.Windows.Forms.Padding(0);
         this.panelDateTimeSite.Name = "panelDateTimeSite";
         this.tableDataSetTitle.SetRowSpan(this.panelDateTimeSite, 5);
         this.panelDateTimeSite.Size = new System.Drawing.Size(110, 72);
         this.panelDateTimeSite.TabIndex = 1;
         // 
         // labelSiteValueLong
         // 
         this.labelSiteValueLong.AutoSize = true;
         this.labelSiteValueLong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelSiteValueLong.Location = new System.Drawing.Point(53, 59);
         this.labelSiteValueLong.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
         this.labelSiteValueLong.Name = "labelSiteValueLong";
         this.labelSiteValueLong.Size = new System.Drawing.Size(45, 13);
         this.labelSiteValueLong.TabIndex = 5;
         this.labelSiteValueLong.Text = "xx.xxxxx";
         // 
         // labelSiteValueLat
         // 
         this.labelSiteValueLat.AutoSize = true;
         this.labelSiteValueLat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelSiteValueLat.Location = new System.Drawing.Point(53, 44);
         this.labelSiteValueLat.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
         this.labelSiteValueLat.Name = "labelSiteValueLat";
         this.labelSiteValueLat.Size = new System.Drawing.Size(45, 13);
         this.labelSiteValueLat.TabIndex = 5;
         this.labelSiteValueLat.Text = "xx.xxxxx";
         // 
         // labelTimeValue
         // 
         this.labelTimeValue.AutoSize = true;
         this.labelTimeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelTimeValue.Location = new System.Drawing.Point(53, 25);
         this.labelTimeValue.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
         this.labelTimeValue.Name = "labelTimeValue";
         this.labelTimeValue.Size = new System.Drawing.Size(43, 13);
         this.labelTimeValue.TabIndex = 4;
         this.labelTimeValue.Text = "xx:xx:xx";
         // 
         // labelDateValue
         // 
         this.labelDateValue.AutoSize = true;
         this.labelDateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelDateValue.Location = new System.Drawing.Point(53, 5);
         this.labelDateValue.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
         this.labelDateValue.Name = "labelDateValue";
         this.labelDateValue.Size = new System.Drawing.Size(53, 13);
         this.labelDateValue.TabIndex = 3;
         this.labelDateValue.Text = "xx.xx.xxxx";
         // 
         // labelSite
         // 
         this.labelSite.AutoSize = true;
         this.labelSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelSite.Location = new System.Drawing.Point(0, 44);
         this.labelSite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.labelSite.Name = "labelSite";
         this.labelSite.Size = new System.Drawing.Size(33, 13);
         this.labelSite.TabIndex = 2;
         this.labelSite.Text = "Site:";
         // 
         // labelTime
         // 
         this.labelTime.AutoSize = true;
         this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelTime.Location = new System.Drawing.Point(0, 25);
         this.labelTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.labelTime.Name = "labelTime";
         this.labelTime.Size = new System.Drawing.Size(38, 13);
         this.labelTime.TabIndex = 1;
         this.labelTime.Text = "Time:";
         // 
         // labelDate
         // 
         this.labelDate.AutoSize = true;
         this.labelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelDate.Location = new System.Drawing.Point(0, 5);
         this.labelDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.labelDate.Name = "labelDate";
         this.labelDate.Size = new System.Drawing.Size(38, 13);
         this.labelDate.TabIndex = 0;
         this.labelDate.Text = "Date:";
         // 
         // labelDataSource
         // 
         this.labelDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.labelDataSource.AutoSize = true;
         this.tableDataSetTitle.SetColumnSpan(this.labelDataSource, 2);
         this.labelDataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelDataSource.Location = new System.Drawing.Point(201, 46);
         this.labelDataSource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
         this.labelDataSource.Name = "labelDataSource";
         this.labelDataSource.Size = new System.Drawing.Size(220, 15);
         this.labelDataSource.TabIndex = 1;
         this.labelDataSource.Text = "Dataset: #... / Source: xxx";
         this.labelDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // labelMeasurementMode
         // 
         this.labelMeasurementMode.AutoSize = true;
         this.tableDataSetTitle.SetColumnSpan(this.labelMeasurementMode, 2);
         this.labelMeasurementMode.Dock = System.Windows.Forms.DockStyle.Top;
         this.labelMeasurementMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
         this.labelMeasurementMode.Location = new System.Drawing.Point(201, 12);
         this.labelMeasurementMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.labelMeasurementMode.Name = "labelMeasurementMode";
         this.labelMeasurementMode.Size = new System.Drawing.Size(220, 22);
         this.labelMeasurementMode.TabIndex = 0;
         this.labelMeasurementMode.Text = "ID_Measurement Mode";
         this.labelMeasurementMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // PageHeader
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.BackColor = System.Drawing.Color.Transparent;
         this.Controls.Add(this.tableDataSetTitle);
         this.Margin = new System.Windows.Forms.Padding(0);
         this.MinimumSize = new System.Drawing.Size(535, 0);
         this.Name = "PageHeader";
         this.Size = new System.Drawing.Size(535, 77);
         this.tableDataSetTitle.ResumeLayout(false);
         this.tableDataSetTitle.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         this.panelDateTimeSite.ResumeLayout(false);
         this.panelDateTimeSite.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.TableLayoutPanel tableDataSetTitle;
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.Panel panelDateTimeSite;
      private System.Windows.Forms.Label labelSiteValueLat;
      private System.Windows.Forms.Label labelTimeValue;
      private System.Windows.Forms.Label labelDateValue;
      private System.Windows.Forms.Label labelSite;
      private System.Windows.Forms.Label labelTime;
      private System.Windows.Forms.Label labelDate;
      private System.Windows.Forms.Label labelDataSource;
      private System.Windows.Forms.Label labelMeasurementMode;
      private System.Windows.Forms.Label labelSiteValueLong;
   }
}
