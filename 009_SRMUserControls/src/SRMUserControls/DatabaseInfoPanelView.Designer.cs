#region Using Directives

using System.Windows.Forms;
using System.ComponentModel;
using SRMUserControls;

#endregion

namespace SRMUserControls
{
    partial class DatabaseInfoPanelView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ExpandablePanel _savePathPanel;
        private TableLayoutPanel _tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDeviceFilter;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseFreeSpaceValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseFreeSpace;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseSizeValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseSize;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabasePathValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabasePath;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseNameValue;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDatabaseName;
        private DevComponents.DotNetBar.Controls.TextBoxX _txtDeviceFilterValue;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._savePathPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._txtDeviceFilter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseFreeSpaceValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseFreeSpace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseSizeValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseSize = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabasePathValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabasePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseNameValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDatabaseName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._txtDeviceFilterValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this._savePathPanel.SuspendLayout();
            this._tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _savePathPanel
            // 
            this._savePathPanel.AutoSize = true;
            // 
            // 
            // 
            this._savePathPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._savePathPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._savePathPanel.Controls.Add(this._tableLayoutPanel1);
            this._savePathPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._savePathPanel.ExpandOnTitleClick = true;
            this._savePathPanel.Location = new System.Drawing.Point(0, 0);
            this._savePathPanel.Name = "_savePathPanel";
            this._savePathPanel.Size = new System.Drawing.Size(416, 130);
            // 
            // 
            // 
            this._savePathPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._savePathPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._savePathPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._savePathPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._savePathPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._savePathPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._savePathPanel.Style.GradientAngle = 90;
            this._savePathPanel.TabIndex = 0;
            this._savePathPanel.TitleHeight = 20;
            // 
            // 
            // 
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
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.Controls.Add(this._txtDeviceFilter, 0, 4);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseFreeSpaceValue, 1, 3);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseFreeSpace, 0, 3);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseSizeValue, 1, 2);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseSize, 0, 2);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabasePathValue, 1, 1);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabasePath, 0, 1);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseNameValue, 1, 0);
            this._tableLayoutPanel1.Controls.Add(this._txtDatabaseName, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this._txtDeviceFilterValue, 1, 4);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(0, 20);
            this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
            this._tableLayoutPanel1.RowCount = 5;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel1.Size = new System.Drawing.Size(416, 110);
            this._tableLayoutPanel1.TabIndex = 2;
            // 
            // _txtDeviceFilter
            // 
            // 
            // 
            // 
            this._txtDeviceFilter.BackColor = System.Drawing.Color.White;
            this._txtDeviceFilter.Border.Class = "TextBoxBorder";
            this._txtDeviceFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDeviceFilter.Location = new System.Drawing.Point(0, 80);
            this._txtDeviceFilter.Margin = new System.Windows.Forms.Padding(0);
            this._txtDeviceFilter.Name = "_txtDeviceFilter";
            this._txtDeviceFilter.ReadOnly = true;
            this._txtDeviceFilter.Size = new System.Drawing.Size(198, 20);
            this._txtDeviceFilter.TabIndex = 9;
            this._txtDeviceFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDeviceFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseFreeSpaceValue
            // 
            this._txtDatabaseFreeSpaceValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            // 
            // 
            // 
            this._txtDatabaseFreeSpaceValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDatabaseFreeSpaceValue, 2);
            this._txtDatabaseFreeSpaceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseFreeSpaceValue.Location = new System.Drawing.Point(198, 60);
            this._txtDatabaseFreeSpaceValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseFreeSpaceValue.Name = "_txtDatabaseFreeSpaceValue";
            this._txtDatabaseFreeSpaceValue.ReadOnly = true;
            this._txtDatabaseFreeSpaceValue.Size = new System.Drawing.Size(218, 20);
            this._txtDatabaseFreeSpaceValue.TabIndex = 8;
            this._txtDatabaseFreeSpaceValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseFreeSpaceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseFreeSpace
            // 
            // 
            // 
            // 
            this._txtDatabaseFreeSpace.BackColor = System.Drawing.Color.White;
            this._txtDatabaseFreeSpace.Border.Class = "TextBoxBorder";
            this._txtDatabaseFreeSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseFreeSpace.Location = new System.Drawing.Point(0, 60);
            this._txtDatabaseFreeSpace.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseFreeSpace.Name = "_txtDatabaseFreeSpace";
            this._txtDatabaseFreeSpace.ReadOnly = true;
            this._txtDatabaseFreeSpace.Size = new System.Drawing.Size(198, 20);
            this._txtDatabaseFreeSpace.TabIndex = 7;
            this._txtDatabaseFreeSpace.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseFreeSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseSizeValue
            // 
            this._txtDatabaseSizeValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            // 
            // 
            // 
            this._txtDatabaseSizeValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDatabaseSizeValue, 2);
            this._txtDatabaseSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseSizeValue.Location = new System.Drawing.Point(198, 40);
            this._txtDatabaseSizeValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseSizeValue.Name = "_txtDatabaseSizeValue";
            this._txtDatabaseSizeValue.ReadOnly = true;
            this._txtDatabaseSizeValue.Size = new System.Drawing.Size(218, 20);
            this._txtDatabaseSizeValue.TabIndex = 6;
            this._txtDatabaseSizeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseSizeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseSize
            // 
            // 
            // 
            // 
            this._txtDatabaseSize.BackColor = System.Drawing.Color.White;
            this._txtDatabaseSize.Border.Class = "TextBoxBorder";
            this._txtDatabaseSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseSize.Location = new System.Drawing.Point(0, 40);
            this._txtDatabaseSize.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseSize.Name = "_txtDatabaseSize";
            this._txtDatabaseSize.ReadOnly = true;
            this._txtDatabaseSize.Size = new System.Drawing.Size(198, 20);
            this._txtDatabaseSize.TabIndex = 5;
            this._txtDatabaseSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabasePathValue
            // 
            this._txtDatabasePathValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            // 
            // 
            // 
            this._txtDatabasePathValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDatabasePathValue, 2);
            this._txtDatabasePathValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabasePathValue.Location = new System.Drawing.Point(198, 20);
            this._txtDatabasePathValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabasePathValue.Name = "_txtDatabasePathValue";
            this._txtDatabasePathValue.ReadOnly = true;
            this._txtDatabasePathValue.Size = new System.Drawing.Size(218, 20);
            this._txtDatabasePathValue.TabIndex = 4;
            this._txtDatabasePathValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabasePathValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabasePath
            // 
            // 
            // 
            // 
            this._txtDatabasePath.BackColor = System.Drawing.Color.White;
            this._txtDatabasePath.Border.Class = "TextBoxBorder";
            this._txtDatabasePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabasePath.Location = new System.Drawing.Point(0, 20);
            this._txtDatabasePath.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabasePath.Name = "_txtDatabasePath";
            this._txtDatabasePath.ReadOnly = true;
            this._txtDatabasePath.Size = new System.Drawing.Size(198, 20);
            this._txtDatabasePath.TabIndex = 3;
            this._txtDatabasePath.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabasePath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseNameValue
            // 
            this._txtDatabaseNameValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            // 
            // 
            // 
            this._txtDatabaseNameValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDatabaseNameValue, 2);
            this._txtDatabaseNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseNameValue.Location = new System.Drawing.Point(198, 0);
            this._txtDatabaseNameValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseNameValue.Name = "_txtDatabaseNameValue";
            this._txtDatabaseNameValue.ReadOnly = true;
            this._txtDatabaseNameValue.Size = new System.Drawing.Size(218, 20);
            this._txtDatabaseNameValue.TabIndex = 2;
            this._txtDatabaseNameValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseNameValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDatabaseName
            // 
            // 
            // 
            // 
            this._txtDatabaseName.BackColor = System.Drawing.Color.White;
            this._txtDatabaseName.Border.Class = "TextBoxBorder";
            this._txtDatabaseName.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDatabaseName.Location = new System.Drawing.Point(0, 0);
            this._txtDatabaseName.Margin = new System.Windows.Forms.Padding(0);
            this._txtDatabaseName.Name = "_txtDatabaseName";
            this._txtDatabaseName.ReadOnly = true;
            this._txtDatabaseName.Size = new System.Drawing.Size(198, 20);
            this._txtDatabaseName.TabIndex = 1;
            this._txtDatabaseName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDatabaseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // _txtDeviceFilterValue
            // 
            this._txtDeviceFilterValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            // 
            // 
            // 
            this._txtDeviceFilterValue.Border.Class = "TextBoxBorder";
            this._tableLayoutPanel1.SetColumnSpan(this._txtDeviceFilterValue, 2);
            this._txtDeviceFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDeviceFilterValue.Location = new System.Drawing.Point(198, 80);
            this._txtDeviceFilterValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDeviceFilterValue.Name = "_txtDeviceFilterValue";
            this._txtDeviceFilterValue.ReadOnly = true;
            this._txtDeviceFilterValue.Size = new System.Drawing.Size(218, 20);
            this._txtDeviceFilterValue.TabIndex = 0;
            this._txtDeviceFilterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDatabaseName_KeyDown);
            this._txtDeviceFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtDatabaseName_KeyPress);
            // 
            // DatabaseInfoPanelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Controls.Add(this._savePathPanel);
            this.Name = "DatabaseInfoPanelView";
            this.Size = new System.Drawing.Size(416, 130);
            this._savePathPanel.ResumeLayout(false);
            this._tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
