namespace Jalvanor.SRM3006.Shell
{
    partial class ShellForm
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
            this._mainToolbar = new DevComponents.DotNetBar.Bar();
            this._openItem = new DevComponents.DotNetBar.ButtonItem();
            this._newItem = new DevComponents.DotNetBar.ButtonItem();
            this._backupRestoreItem = new DevComponents.DotNetBar.ButtonItem();
            this._settingsItem = new DevComponents.DotNetBar.ButtonItem();
            this._optionsItem = new DevComponents.DotNetBar.ButtonItem();
            this._layoutWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainToolbar
            // 
            this._mainToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this._mainToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this._mainToolbar.ForeColor = System.Drawing.Color.White;
            this._mainToolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._openItem,
            this._newItem,
            this._backupRestoreItem,
            this._settingsItem,
            this._optionsItem});
            this._mainToolbar.Location = new System.Drawing.Point(0, 0);
            this._mainToolbar.Name = "_mainToolbar";
            this._mainToolbar.Size = new System.Drawing.Size(1024, 32);
            this._mainToolbar.TabIndex = 0;
            // 
            // _openItem
            // 
            this._openItem.Name = "_openItem";
            // 
            // _newItem
            // 
            this._newItem.Name = "_newItem";
            // 
            // _backupRestoreItem
            // 
            this._backupRestoreItem.Name = "_backupRestoreItem";
            // 
            // _settingsItem
            // 
            this._settingsItem.BeginGroup = true;
            this._settingsItem.Name = "_settingsItem";
            this._settingsItem.Click += new System.EventHandler(this._settingsItem_Click);
            // 
            // _optionsItem
            // 
            this._optionsItem.Name = "_optionsItem";
            this._optionsItem.Click += new System.EventHandler(this._optionsItem_Click);
            // 
            // _layoutWorkspace
            // 
            this._layoutWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutWorkspace.Location = new System.Drawing.Point(0, 32);
            this._layoutWorkspace.Name = "LayoutWorkspace";
            this._layoutWorkspace.Size = new System.Drawing.Size(1024, 714);
            this._layoutWorkspace.TabIndex = 1;
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabel});
            this._statusStrip.Location = new System.Drawing.Point(0, 746);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.Size = new System.Drawing.Size(1024, 22);
            this._statusStrip.TabIndex = 2;
            // 
            // _statusLabel
            // 
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(1009, 17);
            this._statusLabel.Spring = true;
            this._statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this._layoutWorkspace);
            this.Controls.Add(this._mainToolbar);
            this.Controls.Add(this._statusStrip);
            this.Name = "ShellForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SRM3006";
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Bar _mainToolbar;
        private DevComponents.DotNetBar.ButtonItem _openItem;
        private DevComponents.DotNetBar.ButtonItem _newItem;
        private DevComponents.DotNetBar.ButtonItem _backupRestoreItem;
        private DevComponents.DotNetBar.ButtonItem _settingsItem;
        private DevComponents.DotNetBar.ButtonItem _optionsItem;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _layoutWorkspace;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabel;
    }
}
