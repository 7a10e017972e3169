namespace Jalvanor.SRM3006.Configuration.Views
{
    partial class AntennaView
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
            this._headerGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this._colHeaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colHeaderValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._valuesGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this._colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colCalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).BeginInit();
            this.SuspendLayout();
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
            this._headerGrid.Location = new System.Drawing.Point(0, 0);
            this._headerGrid.MultiSelect = false;
            this._headerGrid.Name = "_headerGrid";
            this._headerGrid.ReadOnly = true;
            this._headerGrid.RowHeadersVisible = false;
            this._headerGrid.Size = new System.Drawing.Size(350, 26);
            this._headerGrid.TabIndex = 0;
            // 
            // _colHeaderName
            // 
            this._colHeaderName.FillWeight = 40F;
            this._colHeaderName.Name = "_colHeaderName";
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
            this._colFrequency,
            this._colCalValue});
            this._valuesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._valuesGrid.Location = new System.Drawing.Point(0, 26);
            this._valuesGrid.Name = "_valuesGrid";
            this._valuesGrid.ReadOnly = true;
            this._valuesGrid.RowHeadersVisible = false;
            this._valuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._valuesGrid.Size = new System.Drawing.Size(350, 274);
            this._valuesGrid.TabIndex = 1;
            // 
            // _colFrequency
            // 
            this._colFrequency.Name = "_colFrequency";
            this._colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colCalValue
            // 
            this._colCalValue.Name = "_colCalValue";
            this._colCalValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AntennaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._valuesGrid);
            this.Controls.Add(this._headerGrid);
            this.Name = "AntennaView";
            this.Size = new System.Drawing.Size(350, 300);
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX _headerGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderValue;
        private DevComponents.DotNetBar.Controls.DataGridViewX _valuesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colCalValue;
    }
}
