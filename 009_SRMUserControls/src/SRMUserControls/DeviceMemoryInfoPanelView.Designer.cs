namespace SRMUserControls
{
    partial class DeviceMemoryInfoPanelView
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
            this._savePathPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._txtCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDeviceMemoryFreeSpaceValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDEviceMemoryFreeSpace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtCalibrationDateValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtCalibrationDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtSerialNumberValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtSerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtModelNameValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtModelName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txCountValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._savePathPanel.SuspendLayout();
            this._tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _savePathPanel
            // 
            this._savePathPanel.AutoSize = true;
            this._savePathPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._savePathPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._savePathPanel.Controls.Add(this._tableLayoutPanel1);
            this._savePathPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._savePathPanel.ExpandOnTitleClick = true;
            this._savePathPanel.Location = new System.Drawing.Point(0, 0);
            this._savePathPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._savePathPanel.Name = "_savePathPanel";
            this._savePathPanel.Size = new System.Drawing.Size(555, 160);
            this._savePathPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._savePathPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._savePathPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._savePathPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._savePathPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._savePathPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._savePathPanel.Style.GradientAngle = 90;
            this._savePathPanel.TabIndex = 0;
            this._savePathPanel.TitleHeight = 25;
            this._savePathPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._savePathPanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._savePathPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._savePathPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._savePathPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._savePathPanel.TitleStyle.GradientAngle = 90;
            this._savePathPanel.TitleText = "Title Bar";
            this._savePathPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._savePathPanel_ExpandedChanged);
            // 
            // _tableLayoutPanel1
            // 
            this._tableLayoutPanel1.ColumnCount = 3;
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this._tableLayoutPanel1.Controls.Add(this._txtCount, 0, 4);
            this._tableLayoutPanel1.Controls.Add(this._txtDeviceMemoryFreeSpaceValue, 1, 3);
            this._tableLayoutPanel1.Controls.Add(this._txtDEviceMemoryFreeSpace, 0, 3);
            this._tableLayoutPanel1.Controls.Add(this._txtCalibrationDateValue, 1, 2);
            this._tableLayoutPanel1.Controls.Add(this._txtCalibrationDate, 0, 2);
            this._tableLayoutPanel1.Controls.Add(this._txtSerialNumberValue, 1, 1);
            this._tableLayoutPanel1.Controls.Add(this._txtSerialNumber, 0, 1);
            this._tableLayoutPanel1.Controls.Add(this._txtModelNameValue, 1, 0);
            this._tableLayoutPanel1.Controls.Add(this._txtModelName, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this._txCountValue, 1, 4);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this._tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
            this._tableLayoutPanel1.RowCount = 5;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel1.Size = new System.Drawing.Size(555, 135);
            this._tableLayoutPanel1.TabIndex = 2;
            // 
            // _txtCount
            // 
            this._txtCount.BackColor = System.Drawing.Color.White;
            this._txtCount.Border.Class = "TextBoxBorder";
            this._txtCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtCount.Location = new System.Drawing.Point(0, 100);
            this._txtCount.Margin = new System.Windows.Forms.Padding(0);
            this._txtCount.Name = "_txtCount";
            this._txtCount.ReadOnly = true;
            this._txtCount.Size = new System.Drawing.Size(264, 22);
            this._txtCount.TabIndex = 9;
            this._txtCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtDeviceMemoryFreeSpaceValue
            // 
            this._txtDeviceMemoryFreeSpaceValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._txtDeviceMemoryFreeSpaceValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDeviceMemoryFreeSpaceValue, 2);
            this._txtDeviceMemoryFreeSpaceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDeviceMemoryFreeSpaceValue.Location = new System.Drawing.Point(264, 75);
            this._txtDeviceMemoryFreeSpaceValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDeviceMemoryFreeSpaceValue.Name = "_txtDeviceMemoryFreeSpaceValue";
            this._txtDeviceMemoryFreeSpaceValue.ReadOnly = true;
            this._txtDeviceMemoryFreeSpaceValue.Size = new System.Drawing.Size(291, 22);
            this._txtDeviceMemoryFreeSpaceValue.TabIndex = 8;
            this._txtDeviceMemoryFreeSpaceValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtDeviceMemoryFreeSpaceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtDEviceMemoryFreeSpace
            // 
            this._txtDEviceMemoryFreeSpace.BackColor = System.Drawing.Color.White;
            this._txtDEviceMemoryFreeSpace.Border.Class = "TextBoxBorder";
            this._txtDEviceMemoryFreeSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDEviceMemoryFreeSpace.Location = new System.Drawing.Point(0, 75);
            this._txtDEviceMemoryFreeSpace.Margin = new System.Windows.Forms.Padding(0);
            this._txtDEviceMemoryFreeSpace.Name = "_txtDEviceMemoryFreeSpace";
            this._txtDEviceMemoryFreeSpace.ReadOnly = true;
            this._txtDEviceMemoryFreeSpace.Size = new System.Drawing.Size(264, 22);
            this._txtDEviceMemoryFreeSpace.TabIndex = 7;
            this._txtDEviceMemoryFreeSpace.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtDEviceMemoryFreeSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtCalibrationDateValue
            // 
            this._txtCalibrationDateValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._txtCalibrationDateValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtCalibrationDateValue, 2);
            this._txtCalibrationDateValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtCalibrationDateValue.Location = new System.Drawing.Point(264, 50);
            this._txtCalibrationDateValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtCalibrationDateValue.Name = "_txtCalibrationDateValue";
            this._txtCalibrationDateValue.ReadOnly = true;
            this._txtCalibrationDateValue.Size = new System.Drawing.Size(291, 22);
            this._txtCalibrationDateValue.TabIndex = 6;
            this._txtCalibrationDateValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtCalibrationDateValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtCalibrationDate
            // 
            this._txtCalibrationDate.BackColor = System.Drawing.Color.White;
            this._txtCalibrationDate.Border.Class = "TextBoxBorder";
            this._txtCalibrationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtCalibrationDate.Location = new System.Drawing.Point(0, 50);
            this._txtCalibrationDate.Margin = new System.Windows.Forms.Padding(0);
            this._txtCalibrationDate.Name = "_txtCalibrationDate";
            this._txtCalibrationDate.ReadOnly = true;
            this._txtCalibrationDate.Size = new System.Drawing.Size(264, 22);
            this._txtCalibrationDate.TabIndex = 5;
            this._txtCalibrationDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtCalibrationDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtSerialNumberValue
            // 
            this._txtSerialNumberValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._txtSerialNumberValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtSerialNumberValue, 2);
            this._txtSerialNumberValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSerialNumberValue.Location = new System.Drawing.Point(264, 25);
            this._txtSerialNumberValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtSerialNumberValue.Name = "_txtSerialNumberValue";
            this._txtSerialNumberValue.ReadOnly = true;
            this._txtSerialNumberValue.Size = new System.Drawing.Size(291, 22);
            this._txtSerialNumberValue.TabIndex = 4;
            this._txtSerialNumberValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtSerialNumberValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtSerialNumber
            // 
            this._txtSerialNumber.BackColor = System.Drawing.Color.White;
            this._txtSerialNumber.Border.Class = "TextBoxBorder";
            this._txtSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSerialNumber.Location = new System.Drawing.Point(0, 25);
            this._txtSerialNumber.Margin = new System.Windows.Forms.Padding(0);
            this._txtSerialNumber.Name = "_txtSerialNumber";
            this._txtSerialNumber.ReadOnly = true;
            this._txtSerialNumber.Size = new System.Drawing.Size(264, 22);
            this._txtSerialNumber.TabIndex = 3;
            this._txtSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtModelNameValue
            // 
            this._txtModelNameValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._txtModelNameValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtModelNameValue, 2);
            this._txtModelNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtModelNameValue.Location = new System.Drawing.Point(264, 0);
            this._txtModelNameValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtModelNameValue.Name = "_txtModelNameValue";
            this._txtModelNameValue.ReadOnly = true;
            this._txtModelNameValue.Size = new System.Drawing.Size(291, 22);
            this._txtModelNameValue.TabIndex = 2;
            this._txtModelNameValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtModelNameValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txtModelName
            // 
            this._txtModelName.BackColor = System.Drawing.Color.White;
            this._txtModelName.Border.Class = "TextBoxBorder";
            this._txtModelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtModelName.Location = new System.Drawing.Point(0, 0);
            this._txtModelName.Margin = new System.Windows.Forms.Padding(0);
            this._txtModelName.Name = "_txtModelName";
            this._txtModelName.ReadOnly = true;
            this._txtModelName.Size = new System.Drawing.Size(264, 22);
            this._txtModelName.TabIndex = 1;
            this._txtModelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txtModelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // _txCountValue
            // 
            this._txCountValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._txCountValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txCountValue, 2);
            this._txCountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txCountValue.Location = new System.Drawing.Point(264, 100);
            this._txCountValue.Margin = new System.Windows.Forms.Padding(0);
            this._txCountValue.Name = "_txCountValue";
            this._txCountValue.ReadOnly = true;
            this._txCountValue.Size = new System.Drawing.Size(291, 22);
            this._txCountValue.TabIndex = 0;
            this._txCountValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtModelName_KeyDown);
            this._txCountValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtModelName_KeyPress);
            // 
            // DeviceMemoryInfoPanelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Controls.Add(this._savePathPanel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DeviceMemoryInfoPanelView";
            this.Size = new System.Drawing.Size(555, 160);
            this._savePathPanel.ResumeLayout(false);
            this._tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _savePathPanel;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtCount;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDeviceMemoryFreeSpaceValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDEviceMemoryFreeSpace;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtCalibrationDateValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtCalibrationDate;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtSerialNumberValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtSerialNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtModelNameValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtModelName;
        private DevComponents.DotNetBar.Controls.TextBoxX _txCountValue;
    }
}
