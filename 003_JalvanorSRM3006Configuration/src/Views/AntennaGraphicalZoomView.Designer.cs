namespace Jalvanor.SRM3006.Configuration.Views
{
    partial class AntennaGraphicalZoomView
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
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lblFreqMin = new System.Windows.Forms.Label();
            this._tbFreqMinValue = new System.Windows.Forms.TextBox();
            this._cbFreqMinUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._lblFreqMax = new System.Windows.Forms.Label();
            this._tbFreqMaxValue = new System.Windows.Forms.TextBox();
            this._cbFreqMaxUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this._lblVertMin = new System.Windows.Forms.Label();
            this._tbVertMinValue = new System.Windows.Forms.TextBox();
            this._lblVertMax = new System.Windows.Forms.Label();
            this._tbVertMaxValue = new System.Windows.Forms.TextBox();
            this._btnSet = new DevComponents.DotNetBar.ButtonX();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.ColumnCount = 3;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this._tableLayoutPanel.Controls.Add(this._lblFreqMin, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._tbFreqMinValue, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._cbFreqMinUnit, 2, 0);
            this._tableLayoutPanel.Controls.Add(this._lblFreqMax, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._tbFreqMaxValue, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._cbFreqMaxUnit, 2, 1);
            this._tableLayoutPanel.Controls.Add(this._lblVertMin, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._tbVertMinValue, 1, 2);
            this._tableLayoutPanel.Controls.Add(this._lblVertMax, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._tbVertMaxValue, 1, 3);
            this._tableLayoutPanel.Controls.Add(this._btnSet, 2, 4);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 5;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(240, 140);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _lblFreqMin
            // 
            this._lblFreqMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblFreqMin.AutoSize = true;
            this._lblFreqMin.Name = "_lblFreqMin";
            this._lblFreqMin.TabIndex = 0;
            this._lblFreqMin.Text = "FreqMin";
            // 
            // _tbFreqMinValue
            // 
            this._tbFreqMinValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbFreqMinValue.Name = "_tbFreqMinValue";
            this._tbFreqMinValue.TabIndex = 1;
            // 
            // _cbFreqMinUnit
            // 
            this._cbFreqMinUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbFreqMinUnit.FocusCuesEnabled = false;
            this._cbFreqMinUnit.FormattingEnabled = true;
            this._cbFreqMinUnit.Name = "_cbFreqMinUnit";
            this._cbFreqMinUnit.Size = new System.Drawing.Size(60, 21);
            this._cbFreqMinUnit.TabIndex = 2;
            // 
            // _lblFreqMax
            // 
            this._lblFreqMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblFreqMax.AutoSize = true;
            this._lblFreqMax.Name = "_lblFreqMax";
            this._lblFreqMax.TabIndex = 3;
            this._lblFreqMax.Text = "FreqMax";
            // 
            // _tbFreqMaxValue
            // 
            this._tbFreqMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbFreqMaxValue.Name = "_tbFreqMaxValue";
            this._tbFreqMaxValue.TabIndex = 4;
            // 
            // _cbFreqMaxUnit
            // 
            this._cbFreqMaxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbFreqMaxUnit.FocusCuesEnabled = false;
            this._cbFreqMaxUnit.FormattingEnabled = true;
            this._cbFreqMaxUnit.Name = "_cbFreqMaxUnit";
            this._cbFreqMaxUnit.Size = new System.Drawing.Size(60, 21);
            this._cbFreqMaxUnit.TabIndex = 5;
            // 
            // _lblVertMin
            // 
            this._lblVertMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblVertMin.AutoSize = true;
            this._lblVertMin.Name = "_lblVertMin";
            this._lblVertMin.TabIndex = 6;
            this._lblVertMin.Text = "VertMin";
            // 
            // _tbVertMinValue
            // 
            this._tbVertMinValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbVertMinValue.Name = "_tbVertMinValue";
            this._tbVertMinValue.TabIndex = 7;
            // 
            // _lblVertMax
            // 
            this._lblVertMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblVertMax.AutoSize = true;
            this._lblVertMax.Name = "_lblVertMax";
            this._lblVertMax.TabIndex = 9;
            this._lblVertMax.Text = "VertMax";
            // 
            // _tbVertMaxValue
            // 
            this._tbVertMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbVertMaxValue.Name = "_tbVertMaxValue";
            this._tbVertMaxValue.TabIndex = 10;
            // 
            // _btnSet
            // 
            this._btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnSet.Name = "_btnSet";
            this._btnSet.Size = new System.Drawing.Size(60, 23);
            this._btnSet.TabIndex = 12;
            this._btnSet.Text = "_btnSet";
            this._btnSet.Click += new System.EventHandler(this._btnSet_Click);
            // 
            // AntennaGraphicalZoomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "AntennaGraphicalZoomView";
            this.Size = new System.Drawing.Size(240, 140);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Label _lblFreqMin;
        private System.Windows.Forms.TextBox _tbFreqMinValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _cbFreqMinUnit;
        private System.Windows.Forms.Label _lblFreqMax;
        private System.Windows.Forms.TextBox _tbFreqMaxValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx _cbFreqMaxUnit;
        private System.Windows.Forms.Label _lblVertMin;
        private System.Windows.Forms.TextBox _tbVertMinValue;
        private System.Windows.Forms.Label _lblVertMax;
        private System.Windows.Forms.TextBox _tbVertMaxValue;
        private DevComponents.DotNetBar.ButtonX _btnSet;
    }
}
