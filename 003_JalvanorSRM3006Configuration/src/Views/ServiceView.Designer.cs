namespace Jalvanor.SRM3006.Configuration.Views
{
    partial class ServiceView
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
            if (disposing)
            {
                if (_categoryHelper != null)
                {
                    _categoryHelper.DeRegister();
                }
                if (_presenter != null && _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
                }
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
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
            this._lblStorageInformation = new System.Windows.Forms.Label();
            this._headerGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this._colHeaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colHeaderValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._valuesGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this._colServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colFrequencyLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colFrequencyHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colRbw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblStorageInformation
            // 
            this._lblStorageInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblStorageInformation.Location = new System.Drawing.Point(0, 0);
            this._lblStorageInformation.Name = "_lblStorageInformation";
            this._lblStorageInformation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this._lblStorageInformation.Size = new System.Drawing.Size(450, 22);
            this._lblStorageInformation.TabIndex = 0;
            // 
            // _headerGrid
            // 
            this._headerGrid.AllowUserToAddRows = false;
            this._headerGrid.AllowUserToDeleteRows = false;
            this._headerGrid.AllowUserToResizeRows = false;
            this._headerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._headerGrid.BackgroundColor = System.Drawing.Color.White;
            this._headerGrid.ColumnHeadersVisible = false;
            this._headerGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colHeaderName,
            this._colHeaderValue});
            this._headerGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerGrid.Location = new System.Drawing.Point(0, 22);
            this._headerGrid.MultiSelect = false;
            this._headerGrid.Name = "_headerGrid";
            this._headerGrid.RowHeadersVisible = false;
            this._headerGrid.Size = new System.Drawing.Size(450, 48);
            this._headerGrid.TabIndex = 1;
            this._headerGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._headerGrid_CellValueChanged);
            // 
            // _colHeaderName
            // 
            this._colHeaderName.FillWeight = 40F;
            this._colHeaderName.Name = "_colHeaderName";
            this._colHeaderName.ReadOnly = true;
            // 
            // _colHeaderValue
            // 
            this._colHeaderValue.FillWeight = 60F;
            this._colHeaderValue.Name = "_colHeaderValue";
            // 
            // _valuesGrid
            // 
            this._valuesGrid.AllowUserToAddRows = false;
            this._valuesGrid.AllowUserToDeleteRows = false;
            this._valuesGrid.AllowUserToResizeRows = false;
            this._valuesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._valuesGrid.BackgroundColor = System.Drawing.Color.White;
            this._valuesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colServiceName,
            this._colFrequencyLow,
            this._colFrequencyHigh,
            this._colRbw});
            this._valuesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._valuesGrid.Location = new System.Drawing.Point(0, 70);
            this._valuesGrid.Name = "_valuesGrid";
            this._valuesGrid.RowHeadersVisible = false;
            this._valuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._valuesGrid.Size = new System.Drawing.Size(450, 230);
            this._valuesGrid.TabIndex = 2;
            this._valuesGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._valuesGrid_CellValueChanged);
            this._valuesGrid.SelectionChanged += new System.EventHandler(this._valuesGrid_SelectionChanged);
            // 
            // _colServiceName
            // 
            this._colServiceName.FillWeight = 34F;
            this._colServiceName.Name = "_colServiceName";
            this._colServiceName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colFrequencyLow
            // 
            this._colFrequencyLow.FillWeight = 22F;
            this._colFrequencyLow.Name = "_colFrequencyLow";
            this._colFrequencyLow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colFrequencyHigh
            // 
            this._colFrequencyHigh.FillWeight = 22F;
            this._colFrequencyHigh.Name = "_colFrequencyHigh";
            this._colFrequencyHigh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colRbw
            // 
            this._colRbw.FillWeight = 22F;
            this._colRbw.Name = "_colRbw";
            this._colRbw.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ServiceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._valuesGrid);
            this.Controls.Add(this._headerGrid);
            this.Controls.Add(this._lblStorageInformation);
            this.Name = "ServiceView";
            this.Size = new System.Drawing.Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _lblStorageInformation;
        private DevComponents.DotNetBar.Controls.DataGridViewX _headerGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderValue;
        private DevComponents.DotNetBar.Controls.DataGridViewX _valuesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colFrequencyLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colFrequencyHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colRbw;
    }
}
