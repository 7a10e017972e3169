namespace Jalvanor.SRM3006.Windows.Forms.Docking
{
    partial class DevComponentDockPanelWorkspace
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
            this.components = new System.ComponentModel.Container();
            this._dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this._bottomDockSite = new DevComponents.DotNetBar.DockSite();
            this._fillDockSite = new DevComponents.DotNetBar.DockSite();
            this._leftDockSite = new DevComponents.DotNetBar.DockSite();
            this._rightDockSite = new DevComponents.DotNetBar.DockSite();
            this._topDockSite = new DevComponents.DotNetBar.DockSite();
            this.SuspendLayout();
            // 
            // _dotNetBarManager
            // 
            this._dotNetBarManager.BottomDockSite = this._bottomDockSite;
            this._dotNetBarManager.FillDockSite = this._fillDockSite;
            this._dotNetBarManager.LeftDockSite = this._leftDockSite;
            this._dotNetBarManager.ParentForm = null;
            this._dotNetBarManager.ParentUserControl = this;
            this._dotNetBarManager.RightDockSite = this._rightDockSite;
            this._dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._dotNetBarManager.TopDockSite = this._topDockSite;
            // 
            // _bottomDockSite
            // 
            this._bottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._bottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._bottomDockSite.Location = new System.Drawing.Point(0, 400);
            this._bottomDockSite.Name = "_bottomDockSite";
            this._bottomDockSite.Size = new System.Drawing.Size(600, 0);
            this._bottomDockSite.TabIndex = 4;
            this._bottomDockSite.TabStop = false;
            // 
            // _fillDockSite
            // 
            this._fillDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._fillDockSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fillDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._fillDockSite.Location = new System.Drawing.Point(0, 0);
            this._fillDockSite.Name = "_fillDockSite";
            this._fillDockSite.Size = new System.Drawing.Size(600, 400);
            this._fillDockSite.TabIndex = 0;
            this._fillDockSite.TabStop = false;
            // 
            // _leftDockSite
            // 
            this._leftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._leftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._leftDockSite.Location = new System.Drawing.Point(0, 0);
            this._leftDockSite.Name = "_leftDockSite";
            this._leftDockSite.Size = new System.Drawing.Size(0, 400);
            this._leftDockSite.TabIndex = 1;
            this._leftDockSite.TabStop = false;
            // 
            // _rightDockSite
            // 
            this._rightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._rightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this._rightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._rightDockSite.Location = new System.Drawing.Point(600, 0);
            this._rightDockSite.Name = "_rightDockSite";
            this._rightDockSite.Size = new System.Drawing.Size(0, 400);
            this._rightDockSite.TabIndex = 2;
            this._rightDockSite.TabStop = false;
            // 
            // _topDockSite
            // 
            this._topDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._topDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this._topDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._topDockSite.Location = new System.Drawing.Point(0, 0);
            this._topDockSite.Name = "_topDockSite";
            this._topDockSite.Size = new System.Drawing.Size(600, 0);
            this._topDockSite.TabIndex = 3;
            this._topDockSite.TabStop = false;
            // 
            // DevComponentDockPanelWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._fillDockSite);
            this.Controls.Add(this._rightDockSite);
            this.Controls.Add(this._leftDockSite);
            this.Controls.Add(this._topDockSite);
            this.Controls.Add(this._bottomDockSite);
            this.Name = "DevComponentDockPanelWorkspace";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.DotNetBarManager _dotNetBarManager;
        private DevComponents.DotNetBar.DockSite _bottomDockSite;
        private DevComponents.DotNetBar.DockSite _fillDockSite;
        private DevComponents.DotNetBar.DockSite _leftDockSite;
        private DevComponents.DotNetBar.DockSite _rightDockSite;
        private DevComponents.DotNetBar.DockSite _topDockSite;
    }
}
