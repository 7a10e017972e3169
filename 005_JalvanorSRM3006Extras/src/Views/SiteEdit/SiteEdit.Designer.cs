namespace Jalvanor.SRM3006.Extras.Views.SiteEdit
{
    partial class SiteEdit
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
            this._sitesGrid = new System.Windows.Forms.DataGridView();
            this._colLatitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colLongitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._sitesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _sitesGrid
            // 
            this._sitesGrid.AllowUserToAddRows = false;
            this._sitesGrid.AllowUserToDeleteRows = false;
            this._sitesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sitesGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._sitesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colLatitude,
            this._colLongitude,
            this._colName,
            this._colDescription});
            this._sitesGrid.Location = new System.Drawing.Point(8, 8);
            this._sitesGrid.MultiSelect = false;
            this._sitesGrid.Name = "_sitesGrid";
            this._sitesGrid.RowHeadersVisible = false;
            this._sitesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._sitesGrid.Size = new System.Drawing.Size(584, 316);
            this._sitesGrid.TabIndex = 0;
            this._sitesGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._sitesGrid_CellEndEdit);
            // 
            // _colLatitude
            // 
            this._colLatitude.Name = "_colLatitude";
            this._colLatitude.ReadOnly = true;
            this._colLatitude.Width = 90;
            // 
            // _colLongitude
            // 
            this._colLongitude.Name = "_colLongitude";
            this._colLongitude.ReadOnly = true;
            this._colLongitude.Width = 90;
            // 
            // _colName
            // 
            this._colName.Name = "_colName";
            this._colName.Width = 140;
            // 
            // _colDescription
            // 
            this._colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colDescription.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._colDescription.Name = "_colDescription";
            // 
            // _btnDelete
            // 
            this._btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDelete.Location = new System.Drawing.Point(412, 332);
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(85, 26);
            this._btnDelete.TabIndex = 1;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Location = new System.Drawing.Point(507, 332);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(85, 26);
            this._btnClose.TabIndex = 2;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // SiteEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(600, 366);
            this.Controls.Add(this._sitesGrid);
            this.Controls.Add(this._btnDelete);
            this.Controls.Add(this._btnClose);
            this.MinimizeBox = false;
            this.Name = "SiteEdit";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._sitesGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView _sitesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colLatitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colLongitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colDescription;
        private System.Windows.Forms.Button _btnDelete;
        private System.Windows.Forms.Button _btnClose;
    }
}
