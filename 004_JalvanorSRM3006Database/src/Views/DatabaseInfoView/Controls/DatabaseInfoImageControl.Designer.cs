namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    partial class DatabaseInfoImageControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows.Form Designer generated code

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

        private void InitializeComponent()
        {
            this._expandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this._expandablePanelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._image1 = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl();
            this._image2 = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl();
            this._image3 = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl();
            this._image4 = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl();
            this._expandablePanel.SuspendLayout();
            this._expandablePanelTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _expandablePanel
            // 
            this._expandablePanel.AutoSize = true;
            this._expandablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this._expandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._expandablePanel.Controls.Add(this._expandablePanelTableLayoutPanel);
            this._expandablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanel.ExpandOnTitleClick = true;
            this._expandablePanel.Location = new System.Drawing.Point(0, 0);
            this._expandablePanel.Margin = new System.Windows.Forms.Padding(0);
            this._expandablePanel.MinimumSize = new System.Drawing.Size(250, 0);
            this._expandablePanel.Name = "_expandablePanel";
            this._expandablePanel.Size = new System.Drawing.Size(250, 524);
            // 
            // 
            // 
            this._expandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._expandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._expandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._expandablePanel.Style.GradientAngle = 90;
            this._expandablePanel.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this._expandablePanel.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this._expandablePanel.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this._expandablePanel.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this._expandablePanel.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this._expandablePanel.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this._expandablePanel.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this._expandablePanel.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this._expandablePanel.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this._expandablePanel.TabIndex = 0;
            this._expandablePanel.TitleHeight = 20;
            // 
            // 
            // 
            this._expandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._expandablePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._expandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this._expandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._expandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._expandablePanel.TitleStyle.GradientAngle = 90;
            this._expandablePanel.TitleText = "Custom Expandable Panel";
            this._expandablePanel.ExpandedChanged += this._expandablePanel_ExpandedChanged_1;
            // 
            // _expandablePanelTableLayoutPanel
            // 
            this._expandablePanelTableLayoutPanel.AutoSize = true;
            this._expandablePanelTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._expandablePanelTableLayoutPanel.ColumnCount = 1;
            this._expandablePanelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._expandablePanelTableLayoutPanel.Controls.Add(this._image1, 0, 0);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._image2, 0, 1);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._image3, 0, 2);
            this._expandablePanelTableLayoutPanel.Controls.Add(this._image4, 0, 3);
            this._expandablePanelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._expandablePanelTableLayoutPanel.Location = new System.Drawing.Point(0, 20);
            this._expandablePanelTableLayoutPanel.Name = "_expandablePanelTableLayoutPanel";
            this._expandablePanelTableLayoutPanel.RowCount = 4;
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._expandablePanelTableLayoutPanel.Size = new System.Drawing.Size(250, 504);
            this._expandablePanelTableLayoutPanel.TabIndex = 1;
            // 
            // _image1
            // 
            this._image1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._image1.BackColor = System.Drawing.Color.Transparent;
            this._image1.Dock = System.Windows.Forms.DockStyle.Top;
            this._image1.Location = new System.Drawing.Point(0, 0);
            this._image1.Margin = new System.Windows.Forms.Padding(0);
            this._image1.MinimumSize = new System.Drawing.Size(250, 0);
            this._image1.Name = "_image1";
            this._image1.Size = new System.Drawing.Size(250, 120);
            this._image1.TabIndex = 0;
            this._image1.OnImageChange += this._image_OnImageChange;
            this._image1.OnCaptionChange += this._image_OnCaptionChange;
            // 
            // _image2
            // 
            this._image2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._image2.BackColor = System.Drawing.Color.Transparent;
            this._image2.Dock = System.Windows.Forms.DockStyle.Top;
            this._image2.Location = new System.Drawing.Point(0, 120);
            this._image2.Margin = new System.Windows.Forms.Padding(0);
            this._image2.MinimumSize = new System.Drawing.Size(200, 120);
            this._image2.Name = "_image2";
            this._image2.Size = new System.Drawing.Size(250, 120);
            this._image2.TabIndex = 1;
            this._image2.OnImageChange += this._image_OnImageChange;
            this._image2.OnCaptionChange += this._image_OnCaptionChange;
            // 
            // _image3
            // 
            this._image3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._image3.BackColor = System.Drawing.Color.Transparent;
            this._image3.Dock = System.Windows.Forms.DockStyle.Top;
            this._image3.Location = new System.Drawing.Point(0, 240);
            this._image3.Margin = new System.Windows.Forms.Padding(0);
            this._image3.MinimumSize = new System.Drawing.Size(200, 120);
            this._image3.Name = "_image3";
            this._image3.Size = new System.Drawing.Size(250, 120);
            this._image3.TabIndex = 2;
            this._image3.OnImageChange += this._image_OnImageChange;
            this._image3.OnCaptionChange += this._image_OnCaptionChange;
            // 
            // _image4
            // 
            this._image4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._image4.BackColor = System.Drawing.Color.Transparent;
            this._image4.Dock = System.Windows.Forms.DockStyle.Top;
            this._image4.Location = new System.Drawing.Point(0, 360);
            this._image4.Margin = new System.Windows.Forms.Padding(0);
            this._image4.MinimumSize = new System.Drawing.Size(200, 120);
            this._image4.Name = "_image4";
            this._image4.Size = new System.Drawing.Size(250, 144);
            this._image4.TabIndex = 3;
            this._image4.OnImageChange += this._image_OnImageChange;
            this._image4.OnCaptionChange += this._image_OnCaptionChange;
            // 
            // DatabaseInfoImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._expandablePanel);
            this.MinimumSize = new System.Drawing.Size(250, 2);
            this.Name = "DatabaseInfoImageControl";
            this.Size = new System.Drawing.Size(250, 525);
            this._expandablePanel.ResumeLayout(false);
            this._expandablePanel.PerformLayout();
            this._expandablePanelTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.ExpandablePanel _expandablePanel;
        private System.Windows.Forms.TableLayoutPanel _expandablePanelTableLayoutPanel;
        private Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.SingleImageControl _image1;
        private SingleImageControl _image2;
        private SingleImageControl _image3;
        private SingleImageControl _image4;

    }
}
