namespace Jalvanor.SRM3006.Database.Views.ExportWizardZip
{
  partial class ExportDbZipToCsvView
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.wizard1 = new DevComponents.DotNetBar.Wizard();
      this.wizardPageSelectDatasets = new DevComponents.DotNetBar.WizardPage();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this._rbAllDatasets = new System.Windows.Forms.RadioButton();
      this._rbCheckedDatasets = new System.Windows.Forms.RadioButton();
      this.wizardPageSelectFile = new DevComponents.DotNetBar.WizardPage();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this._lblFileName = new System.Windows.Forms.Label();
      this._btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
      this._lblSelectedFileName = new System.Windows.Forms.Label();
      this.wizard1.SuspendLayout();
      this.wizardPageSelectDatasets.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.wizardPageSelectFile.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizard1
      // 
      this.wizard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this.wizard1.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
      this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
      this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wizard1.FinishButtonTabIndex = 3;
      // 
      // 
      // 
      this.wizard1.FooterStyle.BackColor = System.Drawing.Color.Transparent;
      this.wizard1.FooterStyle.BorderBottomWidth = 1;
      this.wizard1.FooterStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
      this.wizard1.FooterStyle.BorderLeftWidth = 1;
      this.wizard1.FooterStyle.BorderRightWidth = 1;
      this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.wizard1.FooterStyle.BorderTopWidth = 1;
      this.wizard1.FooterStyle.Class = "";
      this.wizard1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
      this.wizard1.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.wizard1.HeaderHeight = 90;
      // 
      // 
      // 
      this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
      this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
      this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.wizard1.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
      this.wizard1.HeaderStyle.BorderBottomWidth = 1;
      this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
      this.wizard1.HeaderStyle.BorderLeftWidth = 1;
      this.wizard1.HeaderStyle.BorderRightWidth = 1;
      this.wizard1.HeaderStyle.BorderTopWidth = 1;
      this.wizard1.HeaderStyle.Class = "";
      this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.wizard1.HelpButtonVisible = false;
      this.wizard1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
      this.wizard1.Location = new System.Drawing.Point(0, 0);
      this.wizard1.Name = "wizard1";
      this.wizard1.Size = new System.Drawing.Size(531, 377);
      this.wizard1.TabIndex = 0;
      this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageSelectDatasets,
            this.wizardPageSelectFile});
      this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
      // 
      // wizardPageSelectDatasets
      // 
      this.wizardPageSelectDatasets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageSelectDatasets.AntiAlias = false;
      this.wizardPageSelectDatasets.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageSelectDatasets.Controls.Add(this.tableLayoutPanel1);
      this.wizardPageSelectDatasets.Location = new System.Drawing.Point(7, 102);
      this.wizardPageSelectDatasets.Name = "wizardPageSelectDatasets";
      this.wizardPageSelectDatasets.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
      this.wizardPageSelectDatasets.PageDescription = "< Wizard step description >";
      this.wizardPageSelectDatasets.PageTitle = "< Wizard step title >";
      this.wizardPageSelectDatasets.Size = new System.Drawing.Size(517, 217);
      this.wizardPageSelectDatasets.Style.Class = "";
      this.wizardPageSelectDatasets.StyleMouseDown.Class = "";
      this.wizardPageSelectDatasets.StyleMouseOver.Class = "";
      this.wizardPageSelectDatasets.TabIndex = 9;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this._rbAllDatasets, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this._rbCheckedDatasets, 0, 2);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 4;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 217);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // _rbAllDatasets
      // 
      this._rbAllDatasets.AutoSize = true;
      this._rbAllDatasets.Checked = true;
      this._rbAllDatasets.Location = new System.Drawing.Point(3, 85);
      this._rbAllDatasets.Name = "_rbAllDatasets";
      this._rbAllDatasets.Size = new System.Drawing.Size(81, 17);
      this._rbAllDatasets.TabIndex = 0;
      this._rbAllDatasets.TabStop = true;
      this._rbAllDatasets.Text = "all datasets";
      this._rbAllDatasets.UseVisualStyleBackColor = true;
      // 
      // _rbCheckedDatasets
      // 
      this._rbCheckedDatasets.AutoSize = true;
      this._rbCheckedDatasets.Location = new System.Drawing.Point(3, 108);
      this._rbCheckedDatasets.Name = "_rbCheckedDatasets";
      this._rbCheckedDatasets.Size = new System.Drawing.Size(111, 17);
      this._rbCheckedDatasets.TabIndex = 1;
      this._rbCheckedDatasets.Text = "checked datasets";
      this._rbCheckedDatasets.UseVisualStyleBackColor = true;
      // 
      // wizardPageSelectFile
      // 
      this.wizardPageSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageSelectFile.AntiAlias = false;
      this.wizardPageSelectFile.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageSelectFile.Controls.Add(this.tableLayoutPanel2);
      this.wizardPageSelectFile.Location = new System.Drawing.Point(7, 102);
      this.wizardPageSelectFile.Name = "wizardPageSelectFile";
      this.wizardPageSelectFile.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
      this.wizardPageSelectFile.PageDescription = "< Wizard step description >";
      this.wizardPageSelectFile.PageTitle = "< Wizard step title >";
      this.wizardPageSelectFile.Size = new System.Drawing.Size(517, 217);
      this.wizardPageSelectFile.Style.Class = "";
      this.wizardPageSelectFile.StyleMouseDown.Class = "";
      this.wizardPageSelectFile.StyleMouseOver.Class = "";
      this.wizardPageSelectFile.TabIndex = 10;
      this.wizardPageSelectFile.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSelectFile_BeforePageDisplayed);
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 3;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.Controls.Add(this._lblFileName, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this._lblSelectedFileName, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this._btnBrowseFile, 2, 1);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(20, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 3;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(497, 217);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // _lblFileName
      // 
      this._lblFileName.AutoSize = true;
      this._lblFileName.Location = new System.Drawing.Point(3, 100);
      this._lblFileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this._lblFileName.Name = "_lblFileName";
      this._lblFileName.Size = new System.Drawing.Size(47, 13);
      this._lblFileName.TabIndex = 0;
      this._lblFileName.Text = "filename";
      // 
      // _lblSelectedFileName
      // 
      this._lblSelectedFileName.AutoSize = true;
      this._lblSelectedFileName.Location = new System.Drawing.Point(56, 100);
      this._lblSelectedFileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this._lblSelectedFileName.Name = "_lblSelectedFileName";
      this._lblSelectedFileName.Size = new System.Drawing.Size(0, 13);
      this._lblSelectedFileName.TabIndex = 1;
      // 
      // _btnBrowseFile
      // 
      this._btnBrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._btnBrowseFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this._btnBrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this._btnBrowseFile.FocusCuesEnabled = false;
      this._btnBrowseFile.Location = new System.Drawing.Point(449, 97);
      this._btnBrowseFile.Name = "_btnBrowseFile";
      this._btnBrowseFile.Size = new System.Drawing.Size(45, 23);
      this._btnBrowseFile.TabIndex = 2;
      this._btnBrowseFile.Text = "...";
      this._btnBrowseFile.Click += new System.EventHandler(this._btnBrowseFile_Click);
      // 
      // ExportDbZipToCsvView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this.ClientSize = new System.Drawing.Size(531, 377);
      this.ControlBox = false;
      this.Controls.Add(this.wizard1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExportDbZipToCsvView";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Backup";
      this.wizard1.ResumeLayout(false);
      this.wizardPageSelectDatasets.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.wizardPageSelectFile.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private DevComponents.DotNetBar.Wizard wizard1;
    private DevComponents.DotNetBar.WizardPage wizardPageSelectDatasets;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.RadioButton _rbAllDatasets;
    private System.Windows.Forms.RadioButton _rbCheckedDatasets;
    private DevComponents.DotNetBar.WizardPage wizardPageSelectFile;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label _lblFileName;
    private DevComponents.DotNetBar.ButtonX _btnBrowseFile;
    private System.Windows.Forms.Label _lblSelectedFileName;
  }
}
