namespace SRMInterchange
{
    partial class ShowInvalidItemsForm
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
            this._lblInvalidItems = new System.Windows.Forms.Label();
            this._lbInvalidItems = new System.Windows.Forms.ListBox();
            this._buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._btnCancel = new DevComponents.DotNetBar.ButtonX();
            this._btnOk = new DevComponents.DotNetBar.ButtonX();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblInvalidItems
            // 
            this._lblInvalidItems.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblInvalidItems.Location = new System.Drawing.Point(0, 0);
            this._lblInvalidItems.Name = "_lblInvalidItems";
            this._lblInvalidItems.Padding = new System.Windows.Forms.Padding(6, 8, 6, 3);
            this._lblInvalidItems.Size = new System.Drawing.Size(384, 40);
            this._lblInvalidItems.TabIndex = 0;
            this._lblInvalidItems.Text = "invalidItems";
            // 
            // _lbInvalidItems
            // 
            this._lbInvalidItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbInvalidItems.FormattingEnabled = true;
            this._lbInvalidItems.Location = new System.Drawing.Point(0, 40);
            this._lbInvalidItems.Name = "_lbInvalidItems";
            this._lbInvalidItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this._lbInvalidItems.Size = new System.Drawing.Size(384, 150);
            this._lbInvalidItems.TabIndex = 1;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this._btnCancel);
            this._buttonPanel.Controls.Add(this._btnOk);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._buttonPanel.Location = new System.Drawing.Point(0, 190);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(384, 29);
            this._buttonPanel.TabIndex = 2;
            // 
            // _btnCancel
            // 
            this._btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(306, 3);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "_btnCancel";
            // 
            // _btnOk
            // 
            this._btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Location = new System.Drawing.Point(225, 3);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "_btnOk";
            // 
            // ShowInvalidItemsForm
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 219);
            this.Controls.Add(this._lbInvalidItems);
            this.Controls.Add(this._lblInvalidItems);
            this.Controls.Add(this._buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowInvalidItemsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShowInvalidItemsForm";
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblInvalidItems;
        private System.Windows.Forms.ListBox _lbInvalidItems;
        private System.Windows.Forms.FlowLayoutPanel _buttonPanel;
        private DevComponents.DotNetBar.ButtonX _btnCancel;
        private DevComponents.DotNetBar.ButtonX _btnOk;
    }
}
