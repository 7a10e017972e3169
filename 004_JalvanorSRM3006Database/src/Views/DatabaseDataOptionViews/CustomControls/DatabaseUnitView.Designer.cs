using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.Database.Partitions.DatabasePartition.UIElements;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{ 
    partial class DatabaseUnitView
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
            this._unitExpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._unitTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lblUnitText = new DevComponents.DotNetBar.LabelX();
            this._comboBoxUnitValue = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._unitExpandablePanel.SuspendLayout();
            this._unitTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _unitExpandablePanel
            // 
            this._unitExpandablePanel.AutoSize = true;
            this._unitExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._unitExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._unitExpandablePanel.Controls.Add(this._unitTableLayoutPanel);
            this._unitExpandablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._unitExpandablePanel.ExpandOnTitleClick = true;
            this._unitExpandablePanel.Location = new System.Drawing.Point(0, 0);
            this._unitExpandablePanel.Name = "_unitExpandablePanel";
            this._unitExpandablePanel.Size = new System.Drawing.Size(249, 63);
            // 
            // 
            // 
            this._unitExpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._unitExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._unitExpandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._unitExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._unitExpandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._unitExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._unitExpandablePanel.Style.GradientAngle = 90;
            this._unitExpandablePanel.TabIndex = 0;
            this._unitExpandablePanel.TitleHeight = 20;
            // 
            // 
            // 
            this._unitExpandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._unitExpandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._unitExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._unitExpandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._unitExpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._unitExpandablePanel.TitleStyle.GradientAngle = 90;
            this._unitExpandablePanel.TitleText = "Unit";
            this._unitExpandablePanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this._unitExpandablePanel_ExpandedChanged);
            // 
            // _unitTableLayoutPanel
            // 
            this._unitTableLayoutPanel.AutoSize = true;
            this._unitTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this._unitTableLayoutPanel.ColumnCount = 2;
            this._unitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._unitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._unitTableLayoutPanel.Controls.Add(this._lblUnitText, 0, 0);
            this._unitTableLayoutPanel.Controls.Add(this._comboBoxUnitValue, 1, 0);
            this._unitTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._unitTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._unitTableLayoutPanel.Name = "_unitTableLayoutPanel";
            this._unitTableLayoutPanel.RowCount = 1;
            this._unitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._unitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._unitTableLayoutPanel.Size = new System.Drawing.Size(249, 43);
            this._unitTableLayoutPanel.TabIndex = 1;
            // 
            // _lblUnitText
            // 
            // 
            // 
            // 
            this._lblUnitText.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._lblUnitText.BackgroundStyle.BorderBottomWidth = 5;
            this._lblUnitText.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._lblUnitText.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._lblUnitText.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._lblUnitText.BackgroundStyle.Class = "";
            this._lblUnitText.Location = new System.Drawing.Point(3, 1);
            this._lblUnitText.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._lblUnitText.Name = "_lblUnitText";
            this._lblUnitText.Size = new System.Drawing.Size(98, 20);
            this._lblUnitText.TabIndex = 4;
            this._lblUnitText.Text = "labelX1";
            // 
            // _comboBoxUnitValue
            // 
            this._comboBoxUnitValue.DisabledBackColor = System.Drawing.Color.Transparent;
            this._comboBoxUnitValue.DisabledForeColor = System.Drawing.Color.Transparent;
            this._comboBoxUnitValue.DisplayMember = "Text";
            this._comboBoxUnitValue.Dock = System.Windows.Forms.DockStyle.Top;
            this._comboBoxUnitValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxUnitValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxUnitValue.FormattingEnabled = true;
            this._comboBoxUnitValue.ItemHeight = 14;
            this._comboBoxUnitValue.Location = new System.Drawing.Point(102, 1);
            this._comboBoxUnitValue.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._comboBoxUnitValue.Name = "_comboBoxUnitValue";
            this._comboBoxUnitValue.Size = new System.Drawing.Size(146, 20);
            this._comboBoxUnitValue.TabIndex = 2;
            this._comboBoxUnitValue.SelectedIndexChanged += new System.EventHandler(this._comboBoxUnitValue_SelectedIndexChanged);
            // 
            // DatabaseUnitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._unitExpandablePanel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "DatabaseUnitView";
            this.Size = new System.Drawing.Size(249, 63);
            this._unitExpandablePanel.ResumeLayout(false);
            this._unitExpandablePanel.PerformLayout();
            this._unitTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel _unitExpandablePanel;
        private System.Windows.Forms.TableLayoutPanel _unitTableLayoutPanel;
        private DevComponents.DotNetBar.LabelX _lblUnitText;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _comboBoxUnitValue;
    }
}
