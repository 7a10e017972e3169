namespace Jalvanor.SRM3006.Database.Views.ImportWizardZip
{
  partial class ImportZipToDbView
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
      this.wizardPageSelectDirectory = new DevComponents.DotNetBar.WizardPage();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this._lblFoldername = new System.Windows.Forms.Label();
      this._btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
      this._lblSelectedFolderName = new System.Windows.Forms.Label();
      this.wizardPageSelectFiles = new DevComponents.DotNetBar.WizardPage();
      this._importItemsList = new Jalvanor.SRM3006.Database.Views.ImportWizardZip.ImportItemsListZip();
      this.wizard1.SuspendLayout();
      this.wizardPageSelectDirectory.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.wizardPageSelectFiles.SuspendLayout();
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
            this.wizardPageSelectDirectory,
            this.wizardPageSelectFiles});
      this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
      // 
      // wizardPageSelectDirectory
      // 
      this.wizardPageSelectDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageSelectDirectory.AntiAlias = false;
      this.wizardPageSelectDirectory.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageSelectDirectory.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.wizardPageSelectDirectory.Controls.Add(this.tableLayoutPanel3);
      this.wizardPageSelectDirectory.Location = new System.Drawing.Point(7, 102);
      this.wizardPageSelectDirectory.Name = "wizardPageSelectDirectory";
      this.wizardPageSelectDirectory.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
      this.wizardPageSelectDirectory.PageDescription = "< Wizard step description >";
      this.wizardPageSelectDirectory.PageTitle = "< Wizard step title >";
      this.wizardPageSelectDirectory.Size = new System.Drawing.Size(517, 217);
      this.wizardPageSelectDirectory.Style.Class = "";
      this.wizardPageSelectDirectory.StyleMouseDown.Class = "";
      this.wizardPageSelectDirectory.StyleMouseOver.Class = "";
      this.wizardPageSelectDirectory.TabIndex = 9;
      this.wizardPageSelectDirectory.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSelectFolder_BeforePageDisplayed);
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 3;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Controls.Add(this._lblFoldername, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this._btnBrowseFile, 2, 1);
      this.tableLayoutPanel3.Controls.Add(this._lblSelectedFolderName, 1, 1);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(20, 0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 4;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(497, 217);
      this.tableLayoutPanel3.TabIndex = 0;
      // 
      // _lblFoldername
      // 
      this._lblFoldername.AutoSize = true;
      this._lblFoldername.Location = new System.Drawing.Point(3, 88);
      this._lblFoldername.Name = "_lblFoldername";
      this._lblFoldername.Size = new System.Drawing.Size(59, 13);
      this._lblFoldername.TabIndex = 3;
      this._lblFoldername.Text = "foldername";
      // 
      // _btnBrowseFile
      // 
      this._btnBrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._btnBrowseFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this._btnBrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this._btnBrowseFile.FocusCuesEnabled = false;
      this._btnBrowseFile.Location = new System.Drawing.Point(449, 91);
      this._btnBrowseFile.Name = "_btnBrowseFile";
      this._btnBrowseFile.Size = new System.Drawing.Size(45, 23);
      this._btnBrowseFile.TabIndex = 1;
      this._btnBrowseFile.Text = "...";
      this._btnBrowseFile.Click += new System.EventHandler(this._btnBrowseDirectory_Click);
      // 
      // _lblSelectedFolderName
      // 
      this._lblSelectedFolderName.AutoSize = true;
      this._lblSelectedFolderName.Location = new System.Drawing.Point(68, 88);
      this._lblSelectedFolderName.Name = "_lblSelectedFolderName";
      this._lblSelectedFolderName.Size = new System.Drawing.Size(0, 13);
      this._lblSelectedFolderName.TabIndex = 4;
      // 
      // wizardPageSelectFiles
      // 
      this.wizardPageSelectFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.wizardPageSelectFiles.AntiAlias = false;
      this.wizardPageSelectFiles.BackColor = System.Drawing.Color.Transparent;
      this.wizardPageSelectFiles.Controls.Add(this._importItemsList);
      this.wizardPageSelectFiles.Location = new System.Drawing.Point(7, 102);
      this.wizardPageSelectFiles.Name = "wizardPageSelectFiles";
      this.wizardPageSelectFiles.PageDescription = "< Wizard step description >";
      this.wizardPageSelectFiles.PageTitle = "< Wizard step title >";
      this.wizardPageSelectFiles.Size = new System.Drawing.Size(517, 217);
      this.wizardPageSelectFiles.Style.Class = "";
      this.wizardPageSelectFiles.StyleMouseDown.Class = "";
      this.wizardPageSelectFiles.StyleMouseOver.Class = "";
      this.wizardPageSelectFiles.TabIndex = 12;
      this.wizardPageSelectFiles.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardPageSelectFiles_BeforePageDisplayed);
      // 
      // _importItemsList
      // 
      this._importItemsList.ActiveNode = null;
      this._importItemsList.AllowDrop = true;
      this._importItemsList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._importItemsList.BackColor = System.Drawing.SystemColors.Control;
      this._importItemsList.DeviceFilterAvailable = true;
      this._importItemsList.DeviceFilterOn = false;
      this._importItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
      this._importItemsList.Location = new System.Drawing.Point(0, 0);
      this._importItemsList.Margin = new System.Windows.Forms.Padding(5);
      this._importItemsList.Name = "_importItemsList";
      this._importItemsList.Size = new System.Drawing.Size(517, 217);
      this._importItemsList.TabIndex = 0;
      this._importItemsList.ToolTipDisplayColumnIndex = 5;
      // 
      // ImportZipToDbView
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
      this.Name = "ImportZipToDbView";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Import (zip)";
      this.Load += new System.EventHandler(this.ImportCsvToDbView_Load);      this.wizard1.ResumeLayout(false);
      this.wizardPageSelectDirectory.ResumeLayout(false);
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.wizardPageSelectFiles.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevComponents.DotNetBar.Wizard wizard1;
    private DevComponents.DotNetBar.WizardPage wizardPageSelectDirectory;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private DevComponents.DotNetBar.ButtonX _btnBrowseFile;
    private System.Windows.Forms.Label _lblFoldername;
    private System.Windows.Forms.Label _lblSelectedFolderName;
    private DevComponents.DotNetBar.WizardPage wizardPageSelectFiles;
    private ImportItemsListZip _importItemsList;
  }
}
