namespace Jalvanor.SRM3006.Configuration.BaseViews
{
    partial class CategoryBaseListView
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
            this._itemList = new DevComponents.AdvTree.AdvTree();
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this._itemList.AllowDrop = false;
            this._itemList.BackColor = System.Drawing.SystemColors.Window;
            this._itemList.BackgroundStyle.Class = "TreeBorderKey";
            this._itemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._itemList.DragDropEnabled = false;
            this._itemList.GridRowLines = true;
            this._itemList.Location = new System.Drawing.Point(0, 0);
            this._itemList.MultiSelect = true;
            this._itemList.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AllNodes;
            this._itemList.Name = "_itemList";
            this._itemList.PathSeparator = ";";
            this._itemList.Size = new System.Drawing.Size(300, 250);
            this._itemList.TabIndex = 0;
            this._itemList.SelectionChanged += new System.EventHandler(this.itemList_SelectionChanged);
            // 
            // CategoryBaseListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._itemList);
            this.Name = "CategoryBaseListView";
            this.Size = new System.Drawing.Size(300, 250);
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevComponents.AdvTree.AdvTree _itemList;
    }
}
