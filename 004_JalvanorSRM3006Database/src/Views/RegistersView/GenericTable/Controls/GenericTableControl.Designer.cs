namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Controls
{
    partial class GenericTableControl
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
            this._flowLayoutPanelTitle = new System.Windows.Forms.FlowLayoutPanel();
            this._lblTableTitle = new System.Windows.Forms.Label();
            this._lblAxis = new System.Windows.Forms.Label();
            this._lblExtrapolation = new System.Windows.Forms.Label();
            this._lblUpDownLinkConfig = new System.Windows.Forms.Label();
            this._lblOverdriven = new System.Windows.Forms.Label();
            this._dataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this._flowLayoutPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _flowLayoutPanelTitle
            // 
            this._flowLayoutPanelTitle.AutoSize = true;
            this._flowLayoutPanelTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flowLayoutPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this._flowLayoutPanelTitle.Controls.Add(this._lblTableTitle);
            this._flowLayoutPanelTitle.Controls.Add(this._lblAxis);
            this._flowLayoutPanelTitle.Controls.Add(this._lblExtrapolation);
            this._flowLayoutPanelTitle.Controls.Add(this._lblUpDownLinkConfig);
            this._flowLayoutPanelTitle.Controls.Add(this._lblOverdriven);
            this._flowLayoutPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._flowLayoutPanelTitle.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanelTitle.Name = "_flowLayoutPanelTitle";
            this._flowLayoutPanelTitle.Size = new System.Drawing.Size(350, 19);
            this._flowLayoutPanelTitle.TabIndex = 0;
            // 
            // _lblTableTitle
            // 
            this._lblTableTitle.AutoSize = true;
            this._lblTableTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lblTableTitle.Location = new System.Drawing.Point(3, 3);
            this._lblTableTitle.Margin = new System.Windows.Forms.Padding(3);
            this._lblTableTitle.Name = "_lblTableTitle";
            this._lblTableTitle.Size = new System.Drawing.Size(0, 13);
            this._lblTableTitle.TabIndex = 0;
            // 
            // _lblAxis
            // 
            this._lblAxis.AutoSize = true;
            this._lblAxis.Location = new System.Drawing.Point(9, 3);
            this._lblAxis.Margin = new System.Windows.Forms.Padding(3);
            this._lblAxis.Name = "_lblAxis";
            this._lblAxis.Size = new System.Drawing.Size(0, 13);
            this._lblAxis.TabIndex = 1;
            // 
            // _lblExtrapolation
            // 
            this._lblExtrapolation.AutoSize = true;
            this._lblExtrapolation.Location = new System.Drawing.Point(15, 3);
            this._lblExtrapolation.Margin = new System.Windows.Forms.Padding(3);
            this._lblExtrapolation.Name = "_lblExtrapolation";
            this._lblExtrapolation.Size = new System.Drawing.Size(0, 13);
            this._lblExtrapolation.TabIndex = 2;
            this._lblExtrapolation.Visible = false;
            // 
            // _lblUpDownLinkConfig
            // 
            this._lblUpDownLinkConfig.AutoSize = true;
            this._lblUpDownLinkConfig.Location = new System.Drawing.Point(21, 3);
            this._lblUpDownLinkConfig.Margin = new System.Windows.Forms.Padding(3);
            this._lblUpDownLinkConfig.Name = "_lblUpDownLinkConfig";
            this._lblUpDownLinkConfig.Size = new System.Drawing.Size(0, 13);
            this._lblUpDownLinkConfig.TabIndex = 3;
            this._lblUpDownLinkConfig.Visible = false;
            // 
            // _lblOverdriven
            // 
            this._lblOverdriven.AutoSize = true;
            this._lblOverdriven.ForeColor = System.Drawing.Color.Red;
            this._lblOverdriven.Location = new System.Drawing.Point(27, 3);
            this._lblOverdriven.Margin = new System.Windows.Forms.Padding(3);
            this._lblOverdriven.Name = "_lblOverdriven";
            this._lblOverdriven.Size = new System.Drawing.Size(0, 13);
            this._lblOverdriven.TabIndex = 4;
            this._lblOverdriven.Visible = false;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeRows = false;
            this._dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dataGridView.Location = new System.Drawing.Point(0, 19);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.ReadOnly = true;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.Size = new System.Drawing.Size(350, 248);
            this._dataGridView.TabIndex = 1;
            // 
            // GenericTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._dataGridView);
            this.Controls.Add(this._flowLayoutPanelTitle);
            this.Name = "GenericTableControl";
            this.Size = new System.Drawing.Size(350, 267);
            this._flowLayoutPanelTitle.ResumeLayout(false);
            this._flowLayoutPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanelTitle;
        private System.Windows.Forms.Label _lblTableTitle;
        private System.Windows.Forms.Label _lblAxis;
        private System.Windows.Forms.Label _lblExtrapolation;
        private System.Windows.Forms.Label _lblUpDownLinkConfig;
        private System.Windows.Forms.Label _lblOverdriven;
        private DevComponents.DotNetBar.Controls.DataGridViewX _dataGridView;
    }
}
