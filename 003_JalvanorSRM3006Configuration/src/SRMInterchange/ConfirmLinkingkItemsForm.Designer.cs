namespace SRMInterchange
{
    partial class ConfirmLinkingkItemsForm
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
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lblItemsToBeModified = new System.Windows.Forms.Label();
            this._lbItemsToBeModified = new System.Windows.Forms.ListBox();
            this._lblItemsToBeDeleted = new System.Windows.Forms.Label();
            this._lbItemsToBeDeleted = new System.Windows.Forms.ListBox();
            this._buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._btnCancel = new DevComponents.DotNetBar.ButtonX();
            this._btnOk = new DevComponents.DotNetBar.ButtonX();
            this._tableLayoutPanel.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._lblItemsToBeModified, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._lbItemsToBeModified, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._lblItemsToBeDeleted, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._lbItemsToBeDeleted, 0, 3);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this._tableLayoutPanel.RowCount = 4;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(384, 272);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _lblItemsToBeModified
            // 
            this._lblItemsToBeModified.AutoSize = true;
            this._lblItemsToBeModified.Location = new System.Drawing.Point(9, 6);
            this._lblItemsToBeModified.Name = "_lblItemsToBeModified";
            this._lblItemsToBeModified.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this._lblItemsToBeModified.Size = new System.Drawing.Size(98, 21);
            this._lblItemsToBeModified.TabIndex = 0;
            this._lblItemsToBeModified.Text = "itemsToBeModified";
            // 
            // _lbItemsToBeModified
            // 
            this._lbItemsToBeModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbItemsToBeModified.FormattingEnabled = true;
            this._lbItemsToBeModified.Location = new System.Drawing.Point(9, 30);
            this._lbItemsToBeModified.Name = "_lbItemsToBeModified";
            this._lbItemsToBeModified.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this._lbItemsToBeModified.Size = new System.Drawing.Size(366, 95);
            this._lbItemsToBeModified.TabIndex = 1;
            // 
            // _lblItemsToBeDeleted
            // 
            this._lblItemsToBeDeleted.AutoSize = true;
            this._lblItemsToBeDeleted.Location = new System.Drawing.Point(9, 128);
            this._lblItemsToBeDeleted.Name = "_lblItemsToBeDeleted";
            this._lblItemsToBeDeleted.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this._lblItemsToBeDeleted.Size = new System.Drawing.Size(93, 21);
            this._lblItemsToBeDeleted.TabIndex = 2;
            this._lblItemsToBeDeleted.Text = "itemsToBeDeleted";
            // 
            // _lbItemsToBeDeleted
            // 
            this._lbItemsToBeDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbItemsToBeDeleted.FormattingEnabled = true;
            this._lbItemsToBeDeleted.Location = new System.Drawing.Point(9, 152);
            this._lbItemsToBeDeleted.Name = "_lbItemsToBeDeleted";
            this._lbItemsToBeDeleted.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this._lbItemsToBeDeleted.Size = new System.Drawing.Size(366, 95);
            this._lbItemsToBeDeleted.TabIndex = 3;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this._btnCancel);
            this._buttonPanel.Controls.Add(this._btnOk);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._buttonPanel.Location = new System.Drawing.Point(0, 272);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(384, 29);
            this._buttonPanel.TabIndex = 1;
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
            // ConfirmLinkingkItemsForm
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 301);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmLinkingkItemsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConfirmLinkingkItemsForm";
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Label _lblItemsToBeModified;
        private System.Windows.Forms.ListBox _lbItemsToBeModified;
        private System.Windows.Forms.Label _lblItemsToBeDeleted;
        private System.Windows.Forms.ListBox _lbItemsToBeDeleted;
        private System.Windows.Forms.FlowLayoutPanel _buttonPanel;
        private DevComponents.DotNetBar.ButtonX _btnCancel;
        private DevComponents.DotNetBar.ButtonX _btnOk;
    }
}
