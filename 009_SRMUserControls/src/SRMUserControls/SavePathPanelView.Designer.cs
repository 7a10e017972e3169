namespace SRMUserControls
{
    partial class SavePathPanelView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.SizeF stringSize;
        bool _isMSizeExpandedUpToDate = false;
        bool _isMSizeNotExpandedUpToDate = false;
        System.Drawing.Size _MinimumSizeExpanded;
        System.Drawing.Size _MinimumSizeNotExpanded;


        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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
            this.components = new System.ComponentModel.Container();
            this._savePathPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._savePath = new DevComponents.DotNetBar.LabelX();
            this._toolTipSavePath = new System.Windows.Forms.ToolTip(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this._savePathPanel.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _savePathPanel
            // 
            this._savePathPanel.AutoSize = true;
            this._savePathPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._savePathPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._savePathPanel.Controls.Add(this._tableLayoutPanel);
            this._savePathPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._savePathPanel.Expanded = false;
            this._savePathPanel.ExpandedBounds = new System.Drawing.Rectangle(0, 0, 199, 52);
            this._savePathPanel.ExpandOnTitleClick = true;
            this._savePathPanel.Location = new System.Drawing.Point(0, 0);
            this._savePathPanel.Name = "_savePathPanel";
            this._savePathPanel.Size = new System.Drawing.Size(197, 50);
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
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel.Controls.Add(this._savePath, 0, 1);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(199, 32);
            this._tableLayoutPanel.TabIndex = 1;
            // 
            // _savePath
            // 
            this._savePath.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this._savePath.Location = new System.Drawing.Point(3, 4);
            this._savePath.Name = "_savePath";
            this._savePath.Size = new System.Drawing.Size(192, 24);
            this._savePath.TabIndex = 0;
            this._savePath.Text = "labelX1";
            // 
            // _toolTipSavePath
            // 
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // SavePathPanelView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._savePathPanel);
            this.Name = "SavePathPanelView";
            this.Size = new System.Drawing.Size(197, 50);
            this._savePathPanel.ResumeLayout(false);
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.ToolTip _toolTipSavePath;
        private DevComponents.DotNetBar.LabelX _savePath;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        public DevComponents.DotNetBar.ExpandablePanel _savePathPanel;
    }
}
