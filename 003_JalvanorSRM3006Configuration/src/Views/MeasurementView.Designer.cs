namespace Jalvanor.SRM3006.Configuration.Views
{
    partial class MeasurementView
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
            this._colSetup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._colAutoNextStep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._colStoringCondition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._colMeasureTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colNumberOfRuns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._btnUp = new DevComponents.DotNetBar.ButtonX();
            this._btnDown = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).BeginInit();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblStorageInformation
            // 
            this._lblStorageInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblStorageInformation.Location = new System.Drawing.Point(0, 0);
            this._lblStorageInformation.Name = "_lblStorageInformation";
            this._lblStorageInformation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this._lblStorageInformation.Size = new System.Drawing.Size(560, 22);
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
            this._headerGrid.Size = new System.Drawing.Size(560, 26);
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
            this._colSetup,
            this._colAutoNextStep,
            this._colStoringCondition,
            this._colMeasureTime,
            this._colNumberOfRuns,
            this._colText});
            this._valuesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._valuesGrid.Location = new System.Drawing.Point(0, 48);
            this._valuesGrid.Name = "_valuesGrid";
            this._valuesGrid.RowHeadersVisible = false;
            this._valuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._valuesGrid.Size = new System.Drawing.Size(560, 223);
            this._valuesGrid.TabIndex = 2;
            this._valuesGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._valuesGrid_CellValueChanged);
            this._valuesGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this._valuesGrid_CurrentCellDirtyStateChanged);
            // 
            // _colSetup
            // 
            this._colSetup.FillWeight = 22F;
            this._colSetup.Name = "_colSetup";
            this._colSetup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colSetup.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            // 
            // _colAutoNextStep
            // 
            this._colAutoNextStep.FillWeight = 16F;
            this._colAutoNextStep.Name = "_colAutoNextStep";
            this._colAutoNextStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colAutoNextStep.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            // 
            // _colStoringCondition
            // 
            this._colStoringCondition.FillWeight = 18F;
            this._colStoringCondition.Name = "_colStoringCondition";
            this._colStoringCondition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colStoringCondition.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            // 
            // _colMeasureTime
            // 
            this._colMeasureTime.FillWeight = 12F;
            this._colMeasureTime.Name = "_colMeasureTime";
            this._colMeasureTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colNumberOfRuns
            // 
            this._colNumberOfRuns.FillWeight = 10F;
            this._colNumberOfRuns.Name = "_colNumberOfRuns";
            this._colNumberOfRuns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _colText
            // 
            this._colText.FillWeight = 22F;
            this._colText.Name = "_colText";
            this._colText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this._btnUp);
            this._buttonPanel.Controls.Add(this._btnDown);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.Location = new System.Drawing.Point(0, 271);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(560, 29);
            this._buttonPanel.TabIndex = 3;
            // 
            // _btnUp
            // 
            this._btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnUp.Name = "_btnUp";
            this._btnUp.Size = new System.Drawing.Size(75, 23);
            this._btnUp.TabIndex = 0;
            this._btnUp.Text = "_btnUp";
            this._btnUp.Click += new System.EventHandler(this._btnUp_Click);
            // 
            // _btnDown
            // 
            this._btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnDown.Name = "_btnDown";
            this._btnDown.Size = new System.Drawing.Size(75, 23);
            this._btnDown.TabIndex = 1;
            this._btnDown.Text = "_btnDown";
            this._btnDown.Click += new System.EventHandler(this._btnDown_Click);
            // 
            // MeasurementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._valuesGrid);
            this.Controls.Add(this._headerGrid);
            this.Controls.Add(this._lblStorageInformation);
            this.Controls.Add(this._buttonPanel);
            this.Name = "MeasurementView";
            this.Size = new System.Drawing.Size(560, 300);
            ((System.ComponentModel.ISupportInitialize)(this._headerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesGrid)).EndInit();
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblStorageInformation;
        private DevComponents.DotNetBar.Controls.DataGridViewX _headerGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeaderValue;
        private DevComponents.DotNetBar.Controls.DataGridViewX _valuesGrid;
        private System.Windows.Forms.DataGridViewComboBoxColumn _colSetup;
        private System.Windows.Forms.DataGridViewComboBoxColumn _colAutoNextStep;
        private System.Windows.Forms.DataGridViewComboBoxColumn _colStoringCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colMeasureTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colNumberOfRuns;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colText;
        private System.Windows.Forms.FlowLayoutPanel _buttonPanel;
        private DevComponents.DotNetBar.ButtonX _btnUp;
        private DevComponents.DotNetBar.ButtonX _btnDown;
    }
}
