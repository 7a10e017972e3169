namespace Jalvanor.SRM3006.Database.Views.ImportWizard {
    partial class ImportItemsList {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportItemsList));
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.BackgroundStyle.Class = "";
            this._itemList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Rectangle;
            this._itemList.ExpandWidth = 24;
            this._itemList.Size = new System.Drawing.Size(287, 559);
            // 
            // _basePanel
            // 
            this._basePanel.Size = new System.Drawing.Size(293, 596);
            // 
            // _basePanel.Style
            // 
            this._basePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._basePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._basePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._basePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._basePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._basePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._basePanel.Style.GradientAngle = 90;
            // 
            // _button1
            // 
            this._button1.Icon = ((System.Drawing.Icon)(resources.GetObject("_button1.Icon")));
            this._button1.Click += new System.EventHandler(this._button1_Click);
            // 
            // _button2
            // 
            this._button2.Icon = ((System.Drawing.Icon)(resources.GetObject("_button2.Icon")));
            this._button2.Click += new System.EventHandler(this._button2_Click);
            // 
            // ImportItemsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ImportItemsList";
            this.Size = new System.Drawing.Size(293, 596);
            this.Controls.SetChildIndex(this._basePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
