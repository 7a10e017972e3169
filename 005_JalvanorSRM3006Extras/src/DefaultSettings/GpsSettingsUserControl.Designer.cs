namespace Jalvanor.SRM3006.Extras.DefaultSettings
{
	partial class GpsSettingsUserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblGpsFormat = new System.Windows.Forms.Label();
			this.rbDMS = new System.Windows.Forms.RadioButton();
			this.rbMinDec = new System.Windows.Forms.RadioButton();
			this.rbDegDec = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblGpsAltitude = new System.Windows.Forms.Label();
			this.rbGpsAltitudeMeter = new System.Windows.Forms.RadioButton();
			this.rbGpsAltitudeFoot = new System.Windows.Forms.RadioButton();
			this.rbGpsAltitudeYard = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.lblGpsSiteData = new System.Windows.Forms.Label();
			this.lSearchRadius = new System.Windows.Forms.Label();
			this.btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
			this.lblSiteFileName = new System.Windows.Forms.Label();
			this.lSiteFile = new System.Windows.Forms.Label();
			this.cbSeachRadius = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.comboItem3 = new DevComponents.Editors.ComboItem();
			this.ckbAutoFillSiteData = new System.Windows.Forms.CheckBox();
			this.btnEditSiteFile = new DevComponents.DotNetBar.ButtonX();
			this.ofdBrowseToFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(469, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.lblGpsFormat, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.rbDMS, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.rbMinDec, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.rbDegDec, 1, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(463, 81);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblGpsFormat
			// 
			this.lblGpsFormat.AutoSize = true;
			this.lblGpsFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGpsFormat.Location = new System.Drawing.Point(3, 0);
			this.lblGpsFormat.Name = "lblGpsFormat";
			this.lblGpsFormat.Size = new System.Drawing.Size(80, 13);
			this.lblGpsFormat.TabIndex = 0;
			this.lblGpsFormat.Text = "lblGpsFormat";
			// 
			// rbDMS
			// 
			this.rbDMS.AutoSize = true;
			this.rbDMS.Location = new System.Drawing.Point(234, 3);
			this.rbDMS.Name = "rbDMS";
			this.rbDMS.Size = new System.Drawing.Size(49, 17);
			this.rbDMS.TabIndex = 1;
			this.rbDMS.TabStop = true;
			this.rbDMS.Text = "DMS";
			this.rbDMS.UseVisualStyleBackColor = true;
			// 
			// rbMinDec
			// 
			this.rbMinDec.AutoSize = true;
			this.rbMinDec.Location = new System.Drawing.Point(234, 30);
			this.rbMinDec.Name = "rbMinDec";
			this.rbMinDec.Size = new System.Drawing.Size(71, 17);
			this.rbMinDec.TabIndex = 2;
			this.rbMinDec.TabStop = true;
			this.rbMinDec.Text = "rbMinDec";
			this.rbMinDec.UseVisualStyleBackColor = true;
			// 
			// rbDegDec
			// 
			this.rbDegDec.AutoSize = true;
			this.rbDegDec.Location = new System.Drawing.Point(234, 57);
			this.rbDegDec.Name = "rbDegDec";
			this.rbDegDec.Size = new System.Drawing.Size(74, 17);
			this.rbDegDec.TabIndex = 3;
			this.rbDegDec.TabStop = true;
			this.rbDegDec.Text = "rbDegDec";
			this.rbDegDec.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tableLayoutPanel2);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 100);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(469, 100);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.lblGpsAltitude, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.rbGpsAltitudeMeter, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.rbGpsAltitudeFoot, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.rbGpsAltitudeYard, 1, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(463, 81);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// lblGpsAltitude
			// 
			this.lblGpsAltitude.AutoSize = true;
			this.lblGpsAltitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGpsAltitude.Location = new System.Drawing.Point(3, 0);
			this.lblGpsAltitude.Name = "lblGpsAltitude";
			this.lblGpsAltitude.Size = new System.Drawing.Size(85, 13);
			this.lblGpsAltitude.TabIndex = 0;
			this.lblGpsAltitude.Text = "lblGpsAltitude";
			// 
			// rbGpsAltitudeMeter
			// 
			this.rbGpsAltitudeMeter.AutoSize = true;
			this.rbGpsAltitudeMeter.Location = new System.Drawing.Point(234, 3);
			this.rbGpsAltitudeMeter.Name = "rbGpsAltitudeMeter";
			this.rbGpsAltitudeMeter.Size = new System.Drawing.Size(115, 17);
			this.rbGpsAltitudeMeter.TabIndex = 1;
			this.rbGpsAltitudeMeter.TabStop = true;
			this.rbGpsAltitudeMeter.Text = "rbGpsAltitudeMeter";
			this.rbGpsAltitudeMeter.UseVisualStyleBackColor = true;
			this.rbGpsAltitudeMeter.CheckedChanged += new System.EventHandler(this.GpsAltitudeSelection_Changed);
			// 
			// rbGpsAltitudeFoot
			// 
			this.rbGpsAltitudeFoot.AutoSize = true;
			this.rbGpsAltitudeFoot.Location = new System.Drawing.Point(234, 30);
			this.rbGpsAltitudeFoot.Name = "rbGpsAltitudeFoot";
			this.rbGpsAltitudeFoot.Size = new System.Drawing.Size(109, 17);
			this.rbGpsAltitudeFoot.TabIndex = 2;
			this.rbGpsAltitudeFoot.TabStop = true;
			this.rbGpsAltitudeFoot.Text = "rbGpsAltitudeFoot";
			this.rbGpsAltitudeFoot.UseVisualStyleBackColor = true;
			this.rbGpsAltitudeFoot.CheckedChanged += new System.EventHandler(this.GpsAltitudeSelection_Changed);
			// 
			// rbGpsAltitudeYard
			// 
			this.rbGpsAltitudeYard.AutoSize = true;
			this.rbGpsAltitudeYard.Location = new System.Drawing.Point(234, 57);
			this.rbGpsAltitudeYard.Name = "rbGpsAltitudeYard";
			this.rbGpsAltitudeYard.Size = new System.Drawing.Size(110, 17);
			this.rbGpsAltitudeYard.TabIndex = 3;
			this.rbGpsAltitudeYard.TabStop = true;
			this.rbGpsAltitudeYard.Text = "rbGpsAltitudeYard";
			this.rbGpsAltitudeYard.UseVisualStyleBackColor = true;
			this.rbGpsAltitudeYard.CheckedChanged += new System.EventHandler(this.GpsAltitudeSelection_Changed);
			// 
			// groupBox3
			// 
			this.groupBox3.AutoSize = true;
			this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox3.Controls.Add(this.tableLayoutPanel3);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 200);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(469, 180);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.Controls.Add(this.lblGpsSiteData, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.lSearchRadius, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.btnBrowseFile, 3, 2);
			this.tableLayoutPanel3.Controls.Add(this.lblSiteFileName, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.lSiteFile, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbSeachRadius, 2, 1);
			this.tableLayoutPanel3.Controls.Add(this.ckbAutoFillSiteData, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnEditSiteFile, 3, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(463, 79);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// lblGpsSiteData
			// 
			this.lblGpsSiteData.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.lblGpsSiteData, 2);
			this.lblGpsSiteData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGpsSiteData.Location = new System.Drawing.Point(3, 0);
			this.lblGpsSiteData.Name = "lblGpsSiteData";
			this.lblGpsSiteData.Size = new System.Drawing.Size(89, 13);
			this.lblGpsSiteData.TabIndex = 0;
			this.lblGpsSiteData.Text = "GPS Site Data";
			// 
			// lSearchRadius
			// 
			this.lSearchRadius.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.lSearchRadius, 2);
			this.lSearchRadius.Dock = System.Windows.Forms.DockStyle.Right;
			this.lSearchRadius.Location = new System.Drawing.Point(147, 23);
			this.lSearchRadius.Name = "lSearchRadius";
			this.lSearchRadius.Size = new System.Drawing.Size(80, 28);
			this.lSearchRadius.TabIndex = 6;
			this.lSearchRadius.Text = "Search Radius:";
			this.lSearchRadius.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowseFile
			// 
			this.btnBrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnBrowseFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnBrowseFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnBrowseFile.FocusCuesEnabled = false;
			this.btnBrowseFile.Location = new System.Drawing.Point(348, 54);
			this.btnBrowseFile.Name = "btnBrowseFile";
			this.btnBrowseFile.Size = new System.Drawing.Size(112, 22);
			this.btnBrowseFile.TabIndex = 13;
			this.btnBrowseFile.Text = "Browse...";
			this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
			// 
			// lblSiteFileName
			// 
			this.lblSiteFileName.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.lblSiteFileName, 2);
			this.lblSiteFileName.Location = new System.Drawing.Point(95, 51);
			this.lblSiteFileName.Name = "lblSiteFileName";
			this.lblSiteFileName.Size = new System.Drawing.Size(0, 13);
			this.lblSiteFileName.TabIndex = 12;
			// 
			// lSiteFile
			// 
			this.lSiteFile.AutoSize = true;
			this.lSiteFile.Dock = System.Windows.Forms.DockStyle.Right;
			this.lSiteFile.Location = new System.Drawing.Point(39, 51);
			this.lSiteFile.Name = "lSiteFile";
			this.lSiteFile.Size = new System.Drawing.Size(50, 28);
			this.lSiteFile.TabIndex = 15;
			this.lSiteFile.Text = "Site File: ";
			// 
			// cbSeachRadius
			// 
			this.cbSeachRadius.DisplayMember = "Text";
			this.cbSeachRadius.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbSeachRadius.FormattingEnabled = true;
			this.cbSeachRadius.ItemHeight = 14;
			this.cbSeachRadius.Items.AddRange(new object[] {
			this.comboItem1,
			this.comboItem2,
			this.comboItem3});
			this.cbSeachRadius.Location = new System.Drawing.Point(233, 26);
			this.cbSeachRadius.Name = "cbSeachRadius";
			this.cbSeachRadius.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbSeachRadius.Size = new System.Drawing.Size(109, 20);
			this.cbSeachRadius.TabIndex = 16;
			this.cbSeachRadius.Text = "30 m";
			// 
			// comboItem1
			// 
			this.comboItem1.Text = "30 m";
			// 
			// comboItem2
			// 
			this.comboItem2.Text = "300 m";
			// 
			// comboItem3
			// 
			this.comboItem3.Text = "3000 m";
			// 
			// ckbAutoFillSiteData
			// 
			this.ckbAutoFillSiteData.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.ckbAutoFillSiteData, 2);
			this.ckbAutoFillSiteData.Location = new System.Drawing.Point(233, 3);
			this.ckbAutoFillSiteData.Name = "ckbAutoFillSiteData";
			this.ckbAutoFillSiteData.Size = new System.Drawing.Size(110, 17);
			this.ckbAutoFillSiteData.TabIndex = 4;
			this.ckbAutoFillSiteData.Text = "Auto Fill Site Data";
			this.ckbAutoFillSiteData.UseVisualStyleBackColor = true;
			// 
			// btnEditSiteFile
			// 
			this.btnEditSiteFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEditSiteFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnEditSiteFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnEditSiteFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnEditSiteFile.Location = new System.Drawing.Point(348, 26);
			this.btnEditSiteFile.Name = "btnEditSiteFile";
			this.btnEditSiteFile.Size = new System.Drawing.Size(112, 22);
			this.btnEditSiteFile.TabIndex = 14;
			this.btnEditSiteFile.Text = "Edit Site File...";
			this.btnEditSiteFile.Click += new System.EventHandler(this.btnEditSiteFile_Click);
			// 
			// ofdBrowseToFileDialog
			// 
			this.ofdBrowseToFileDialog.FileName = "openFileDialog1";
			// 
			// GpsSettingsUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "GpsSettingsUserControl";
			this.Size = new System.Drawing.Size(469, 380);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblGpsFormat;
		private System.Windows.Forms.RadioButton rbDMS;
		private System.Windows.Forms.RadioButton rbMinDec;
		private System.Windows.Forms.RadioButton rbDegDec;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblGpsAltitude;
		private System.Windows.Forms.RadioButton rbGpsAltitudeMeter;
		private System.Windows.Forms.RadioButton rbGpsAltitudeFoot;
		private System.Windows.Forms.RadioButton rbGpsAltitudeYard;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label lblGpsSiteData;
		private System.Windows.Forms.CheckBox ckbAutoFillSiteData;
		private System.Windows.Forms.Label lSearchRadius;
		private DevComponents.DotNetBar.ButtonX btnBrowseFile;
		private System.Windows.Forms.Label lblSiteFileName;
		private DevComponents.DotNetBar.ButtonX btnEditSiteFile;
		private System.Windows.Forms.Label lSiteFile;
		private System.Windows.Forms.OpenFileDialog ofdBrowseToFileDialog;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cbSeachRadius;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
	}
}
