namespace Jalvanor.SRM3006.Database.Views.ReportWizard
{
  partial class ReportWizard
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
      this.wizardPageReportTexts = new DevComponents.DotNetBar.WizardPage();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this._lblReportHeader = new System.Windows.Forms.Label();
      this._textBoxReportHeader = new DevComponents.DotNetBar.Controls.TextBoxX();
      this._lblReportBottom = new System.Windows.Forms.Label();
      this._textBoxReportBottom = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.wizardPageSaveDestination = new DevComponents.DotNetBar.WizardPage();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this._lblFileName = new System.Windows.Forms.Label();
      this._btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
      this._lblSelectedFileName = new System.Windows.Forms.Label();
      this.wizard1.SuspendLayout();
      this.wizardPageReportTexts.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.wizardPageSaveDestination.SuspendLayout();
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
            this.wizardPageReportTexts,
            this.wizardPageSaveDestination});
      this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
      // 
      // wizardPageReportTexts
      // 
      this.wizardPageReportTexts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageReportTexts.AntiAlias = false;
      this.wizardPageReportTexts.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageReportTexts.Controls.Add(this.tableLayoutPanel1);
      this.wizardPageReportTexts.Location = new System.Drawing.Point(7, 102);
      this.wizardPageReportTexts.Name = "wizardPageReportTexts";
      this.wizardPageReportTexts.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
      this.wizardPageReportTexts.PageDescription = "< Wizard step description >";
      this.wizardPageReportTexts.PageTitle = "< Wizard step title >";
      this.wizardPageReportTexts.Size = new System.Drawing.Size(517, 217);
      this.wizardPageReportTexts.Style.Class = "";
      this.wizardPageReportTexts.StyleMouseDown.Class = "";
      this.wizardPageReportTexts.StyleMouseOver.Class = "";
      this.wizardPageReportTexts.TabIndex = 9;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this._lblReportHeader, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this._textBoxReportHeader, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this._lblReportBottom, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this._textBoxReportBottom, 1, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 217);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // _lblReportHeader
      // 
      this._lblReportHeader.AutoSize = true;
      this._lblReportHeader.Location = new System.Drawing.Point(3, 6);
      this._lblReportHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this._lblReportHeader.Name = "_lblReportHeader";
      this._lblReportHeader.Size = new System.Drawing.Size(42, 13);
      this._lblReportHeader.TabIndex = 0;
      this._lblReportHeader.Text = "header";
      // 
      // _textBoxReportHeader
      // 
      this._textBoxReportHeader.Border.Class = "TextBoxBorder";
      this._textBoxReportHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this._textBoxReportHeader.Location = new System.Drawing.Point(51, 3);
      this._textBoxReportHeader.Multiline = true;
      this._textBoxReportHeader.Name = "_textBoxReportHeader";
      this._textBoxReportHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this._textBoxReportHeader.Size = new System.Drawing.Size(423, 102);
      this._textBoxReportHeader.TabIndex = 1;
      // 
      // _lblReportBottom
      // 
      this._lblReportBottom.AutoSize = true;
      this._lblReportBottom.Location = new System.Drawing.Point(3, 114);
      this._lblReportBottom.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this._lblReportBottom.Name = "_lblReportBottom";
      this._lblReportBottom.Size = new System.Drawing.Size(35, 13);
      this._lblReportBottom.TabIndex = 2;
      this._lblReportBottom.Text = "footer";
      // 
      // _textBoxReportBottom
      // 
      this._textBoxReportBottom.Border.Class = "TextBoxBorder";
      this._textBoxReportBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this._textBoxReportBottom.Location = new System.Drawing.Point(51, 111);
      this._textBoxReportBottom.Multiline = true;
      this._textBoxReportBottom.Name = "_textBoxReportBottom";
      this._textBoxReportBottom.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this._textBoxReportBottom.Size = new System.Drawing.Size(423, 103);
      this._textBoxReportBottom.TabIndex = 3;
      // 
      // wizardPageSaveDestination
      // 
      this.wizardPageSaveDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageSaveDestination.AntiAlias = false;
      this.wizardPageSaveDestination.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageSaveDestination.Controls.Add(this.tableLayoutPanel2);
      this.wizardPageSaveDestination.Location = new System.Drawing.Point(7, 102);
      this.wizardPageSaveDestination.Name = "wizardPageSaveDestination";
      this.wizardPageSaveDestination.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
      this.wizardPageSaveDestination.PageDescription = "< Wizard step description >";
      this.wizardPageSaveDestination.PageTitle = "< Wizard step title >";
      this.wizardPageSaveDestination.Size = new System.Drawing.Size(517, 217);
      this.wizardPageSaveDestination.Style.Class = "";
      this.wizardPageSaveDestination.StyleMouseDown.Class = "";
      this.wizardPageSaveDestination.StyleMouseOver.Class = "";
      this.wizardPageSaveDestination.TabIndex = 10;
      this.wizardPageSaveDestination.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSaveDestination_BeforePageDisplayed);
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
      // ReportWizard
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
      this.Name = "ReportWizard";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Report";
      this.wizard1.ResumeLayout(false);
      this.wizardPageReportTexts.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.wizardPageSaveDestination.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private DevComponents.DotNetBar.Wizard wizard1;
    private DevComponents.DotNetBar.WizardPage wizardPageReportTexts;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label _lblReportHeader;
    private DevComponents.DotNetBar.Controls.TextBoxX _textBoxReportHeader;
    private System.Windows.Forms.Label _lblReportBottom;
    private DevComponents.DotNetBar.Controls.TextBoxX _textBoxReportBottom;
    private DevComponents.DotNetBar.WizardPage wizardPageSaveDestination;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label _lblFileName;
    private DevComponents.DotNetBar.ButtonX _btnBrowseFile;
    private System.Windows.Forms.Label _lblSelectedFileName;
  }
}
