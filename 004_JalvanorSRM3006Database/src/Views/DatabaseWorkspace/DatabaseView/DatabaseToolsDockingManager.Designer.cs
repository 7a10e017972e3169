namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView {
    partial class DatabaseToolsDockingManager {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._databaseManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this._bottomDockSite = new DevComponents.DotNetBar.DockSite();
            this._fillDockSite = new DevComponents.DotNetBar.DockSite();
            this._detailViews = new DevComponents.DotNetBar.Bar();
            this.RegistersWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._leftDockSite = new DevComponents.DotNetBar.DockSite();
            this._deviceMemoryBar = new DevComponents.DotNetBar.Bar();
            this._deviceMemoryPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.DeviceMemoryWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._deviceMemoryContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this._generalInfoBar = new DevComponents.DotNetBar.Bar();
            this._generalInfoPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
            this.GeneralInfoMainWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._GeneralInfoContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this._rightDockSite = new DevComponents.DotNetBar.DockSite();
            this._toolbarBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this._toolbarLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this._toolbarRightDockSite = new DevComponents.DotNetBar.DockSite();
            this._toolbarTopDockSite = new DevComponents.DotNetBar.DockSite();
            this._topDockSite = new DevComponents.DotNetBar.DockSite();
            this._categoryContainerItem = new DevComponents.DotNetBar.DockContainerItem();
            this._fillDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._detailViews)).BeginInit();
            this._detailViews.SuspendLayout();
            this._leftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._deviceMemoryBar)).BeginInit();
            this._deviceMemoryBar.SuspendLayout();
            this._deviceMemoryPanelDockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._generalInfoBar)).BeginInit();
            this._generalInfoBar.SuspendLayout();
            this._generalInfoPanelDockContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _databaseManager
            // 
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this._databaseManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this._databaseManager.BottomDockSite = this._bottomDockSite;
            this._databaseManager.EnableFullSizeDock = false;
            this._databaseManager.FillDockSite = this._fillDockSite;
            this._databaseManager.LeftDockSite = this._leftDockSite;
            this._databaseManager.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._databaseManager.ParentForm = null;
            this._databaseManager.ParentUserControl = this;
            this._databaseManager.RightDockSite = this._rightDockSite;
            this._databaseManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._databaseManager.ToolbarBottomDockSite = this._toolbarBottomDockSite;
            this._databaseManager.ToolbarLeftDockSite = this._toolbarLeftDockSite;
            this._databaseManager.ToolbarRightDockSite = this._toolbarRightDockSite;
            this._databaseManager.ToolbarTopDockSite = this._toolbarTopDockSite;
            this._databaseManager.TopDockSite = this._topDockSite;
            // 
            // _bottomDockSite
            // 
            this._bottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._bottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._bottomDockSite.Location = new System.Drawing.Point(0, 540);
            this._bottomDockSite.Name = "_bottomDockSite";
            this._bottomDockSite.Size = new System.Drawing.Size(727, 0);
            this._bottomDockSite.TabIndex = 3;
            this._bottomDockSite.TabStop = false;
            // 
            // _fillDockSite
            // 
            this._fillDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._fillDockSite.Controls.Add(this._detailViews);
            this._fillDockSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fillDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this._detailViews, 474, 540)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this._fillDockSite.Location = new System.Drawing.Point(253, 0);
            this._fillDockSite.Name = "_fillDockSite";
            this._fillDockSite.Size = new System.Drawing.Size(474, 540);
            this._fillDockSite.TabIndex = 8;
            this._fillDockSite.TabStop = false;
            // 
            // _detailViews
            // 
            this._detailViews.AccessibleDescription = "DotNetBar Bar (_detailViews)";
            this._detailViews.AccessibleName = "DotNetBar Bar";
            this._detailViews.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this._detailViews.AlwaysDisplayDockTab = true;
            this._detailViews.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._detailViews.CanCustomize = false;
            this._detailViews.CanDockBottom = false;
            this._detailViews.CanDockDocument = true;
            this._detailViews.CanDockLeft = false;
            this._detailViews.CanDockRight = false;
            this._detailViews.CanDockTab = false;
            this._detailViews.CanDockTop = false;
            this._detailViews.CanReorderTabs = false;
            this._detailViews.CanUndock = false;
            this._detailViews.Controls.Add(this.RegistersWorkspace);
            this._detailViews.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this._detailViews.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this._detailViews.Location = new System.Drawing.Point(0, 0);
            this._detailViews.Name = "_detailViews";
            this._detailViews.PaddingBottom = 0;
            this._detailViews.PaddingLeft = 0;
            this._detailViews.PaddingRight = 0;
            this._detailViews.PaddingTop = 0;
            this._detailViews.Size = new System.Drawing.Size(474, 540);
            this._detailViews.Stretch = true;
            this._detailViews.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._detailViews.TabIndex = 0;
            this._detailViews.TabNavigation = true;
            this._detailViews.TabStop = false;
            // 
            // RegistersWorkspace
            // 
            this.RegistersWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegistersWorkspace.Location = new System.Drawing.Point(0, 0);
            this.RegistersWorkspace.Name = "RegistersWorkspace";
            this.RegistersWorkspace.Size = new System.Drawing.Size(474, 540);
            this.RegistersWorkspace.TabIndex = 1;
            this.RegistersWorkspace.Text = "Registers Workspac";
            // 
            // _leftDockSite
            // 
            this._leftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._leftDockSite.Controls.Add(this._deviceMemoryBar);
            this._leftDockSite.Controls.Add(this._generalInfoBar);
            this._leftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                    new DevComponents.DotNetBar.DocumentBarContainer(this._deviceMemoryBar, 123, 540)}, DevComponents.DotNetBar.eOrientation.Vertical),
            new DevComponents.DotNetBar.DocumentBarContainer(this._generalInfoBar, 124, 540)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this._leftDockSite.Location = new System.Drawing.Point(0, 0);
            this._leftDockSite.Name = "_leftDockSite";
            this._leftDockSite.Size = new System.Drawing.Size(253, 540);
            this._leftDockSite.TabIndex = 0;
            this._leftDockSite.TabStop = false;
            // 
            // _deviceMemoryBar
            // 
            this._deviceMemoryBar.AccessibleDescription = "DotNetBar Bar (_deviceMemoryBar)";
            this._deviceMemoryBar.AccessibleName = "DotNetBar Bar";
            this._deviceMemoryBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this._deviceMemoryBar.AutoSyncBarCaption = true;
            this._deviceMemoryBar.CanCustomize = false;
            this._deviceMemoryBar.CloseSingleTab = true;
            this._deviceMemoryBar.Controls.Add(this._deviceMemoryPanelDockContainer);
            this._deviceMemoryBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this._deviceMemoryBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._deviceMemoryContainerItem});
            this._deviceMemoryBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this._deviceMemoryBar.Location = new System.Drawing.Point(0, 0);
            this._deviceMemoryBar.Name = "_deviceMemoryBar";
            this._deviceMemoryBar.Size = new System.Drawing.Size(123, 540);
            this._deviceMemoryBar.Stretch = true;
            this._deviceMemoryBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._deviceMemoryBar.TabIndex = 0;
            this._deviceMemoryBar.TabStop = false;
            this._deviceMemoryBar.Text = "Device Memory";
            this._deviceMemoryBar.Enter += new System.EventHandler(this._deviceMemoryBar_Enter);
            // 
            // _deviceMemoryPanelDockContainer
            // 
            this._deviceMemoryPanelDockContainer.AutoScroll = true;
            this._deviceMemoryPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._deviceMemoryPanelDockContainer.Controls.Add(this.DeviceMemoryWorkspace);
            this._deviceMemoryPanelDockContainer.Location = new System.Drawing.Point(3, 23);
            this._deviceMemoryPanelDockContainer.Name = "_deviceMemoryPanelDockContainer";
            this._deviceMemoryPanelDockContainer.Size = new System.Drawing.Size(117, 514);
            // 
            // 
            // 
            this._deviceMemoryPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._deviceMemoryPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this._deviceMemoryPanelDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this._deviceMemoryPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._deviceMemoryPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._deviceMemoryPanelDockContainer.Style.GradientAngle = 90;
            this._deviceMemoryPanelDockContainer.TabIndex = 0;
            // 
            // DeviceMemoryWorkspace
            // 
            this.DeviceMemoryWorkspace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.DeviceMemoryWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceMemoryWorkspace.Location = new System.Drawing.Point(0, 0);
            this.DeviceMemoryWorkspace.Name = "DeviceMemoryWorkspace";
            this.DeviceMemoryWorkspace.Size = new System.Drawing.Size(117, 514);
            this.DeviceMemoryWorkspace.TabIndex = 0;
            this.DeviceMemoryWorkspace.Text = "deckWorkspace1";
            // 
            // _deviceMemoryContainerItem
            // 
            this._deviceMemoryContainerItem.Control = this._deviceMemoryPanelDockContainer;
            this._deviceMemoryContainerItem.Name = "_deviceMemoryContainerItem";
            this._deviceMemoryContainerItem.Text = "Device Memory";
            // 
            // _generalInfoBar
            // 
            this._generalInfoBar.AccessibleDescription = "DotNetBar Bar (_generalInfoBar)";
            this._generalInfoBar.AccessibleName = "DotNetBar Bar";
            this._generalInfoBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this._generalInfoBar.AutoSyncBarCaption = true;
            this._generalInfoBar.CanCustomize = false;
            this._generalInfoBar.CloseSingleTab = true;
            this._generalInfoBar.Controls.Add(this._generalInfoPanelDockContainer);
            this._generalInfoBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this._generalInfoBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._GeneralInfoContainerItem});
            this._generalInfoBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this._generalInfoBar.Location = new System.Drawing.Point(126, 0);
            this._generalInfoBar.Name = "_generalInfoBar";
            this._generalInfoBar.Size = new System.Drawing.Size(124, 540);
            this._generalInfoBar.Stretch = true;
            this._generalInfoBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._generalInfoBar.TabIndex = 1;
            this._generalInfoBar.TabStop = false;
            this._generalInfoBar.Text = "General Info";
            // 
            // _generalInfoPanelDockContainer
            // 
            this._generalInfoPanelDockContainer.AutoScroll = true;
            this._generalInfoPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._generalInfoPanelDockContainer.Controls.Add(this.GeneralInfoMainWorkspace);
            this._generalInfoPanelDockContainer.Location = new System.Drawing.Point(3, 23);
            this._generalInfoPanelDockContainer.Name = "_generalInfoPanelDockContainer";
            this._generalInfoPanelDockContainer.Size = new System.Drawing.Size(118, 514);
            // 
            // 
            // 
            this._generalInfoPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._generalInfoPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this._generalInfoPanelDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this._generalInfoPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this._generalInfoPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this._generalInfoPanelDockContainer.Style.GradientAngle = 90;
            this._generalInfoPanelDockContainer.TabIndex = 0;
            // 
            // GeneralInfoMainWorkspace
            // 
            this.GeneralInfoMainWorkspace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.GeneralInfoMainWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralInfoMainWorkspace.Location = new System.Drawing.Point(0, 0);
            this.GeneralInfoMainWorkspace.Name = "GeneralInfoMainWorkspace";
            this.GeneralInfoMainWorkspace.Size = new System.Drawing.Size(118, 514);
            this.GeneralInfoMainWorkspace.TabIndex = 0;
            this.GeneralInfoMainWorkspace.Text = "deckWorkspace3";
            // 
            // _GeneralInfoContainerItem
            // 
            this._GeneralInfoContainerItem.Control = this._generalInfoPanelDockContainer;
            this._GeneralInfoContainerItem.Name = "_GeneralInfoContainerItem";
            this._GeneralInfoContainerItem.Text = "General Info";
            // 
            // _rightDockSite
            // 
            this._rightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._rightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this._rightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._rightDockSite.Location = new System.Drawing.Point(727, 0);
            this._rightDockSite.Name = "_rightDockSite";
            this._rightDockSite.Size = new System.Drawing.Size(0, 540);
            this._rightDockSite.TabIndex = 1;
            this._rightDockSite.TabStop = false;
            // 
            // _toolbarBottomDockSite
            // 
            this._toolbarBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._toolbarBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._toolbarBottomDockSite.Location = new System.Drawing.Point(0, 540);
            this._toolbarBottomDockSite.Name = "_toolbarBottomDockSite";
            this._toolbarBottomDockSite.Size = new System.Drawing.Size(727, 0);
            this._toolbarBottomDockSite.TabIndex = 7;
            this._toolbarBottomDockSite.TabStop = false;
            // 
            // _toolbarLeftDockSite
            // 
            this._toolbarLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._toolbarLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this._toolbarLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this._toolbarLeftDockSite.Name = "_toolbarLeftDockSite";
            this._toolbarLeftDockSite.Size = new System.Drawing.Size(0, 540);
            this._toolbarLeftDockSite.TabIndex = 4;
            this._toolbarLeftDockSite.TabStop = false;
            // 
            // _toolbarRightDockSite
            // 
            this._toolbarRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._toolbarRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this._toolbarRightDockSite.Location = new System.Drawing.Point(727, 0);
            this._toolbarRightDockSite.Name = "_toolbarRightDockSite";
            this._toolbarRightDockSite.Size = new System.Drawing.Size(0, 540);
            this._toolbarRightDockSite.TabIndex = 5;
            this._toolbarRightDockSite.TabStop = false;
            // 
            // _toolbarTopDockSite
            // 
            this._toolbarTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._toolbarTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolbarTopDockSite.Location = new System.Drawing.Point(0, 0);
            this._toolbarTopDockSite.Name = "_toolbarTopDockSite";
            this._toolbarTopDockSite.Size = new System.Drawing.Size(727, 0);
            this._toolbarTopDockSite.TabIndex = 6;
            this._toolbarTopDockSite.TabStop = false;
            // 
            // _topDockSite
            // 
            this._topDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this._topDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this._topDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this._topDockSite.Location = new System.Drawing.Point(0, 0);
            this._topDockSite.Name = "_topDockSite";
            this._topDockSite.Size = new System.Drawing.Size(727, 0);
            this._topDockSite.TabIndex = 2;
            this._topDockSite.TabStop = false;
            // 
            // _categoryContainerItem
            // 
            this._categoryContainerItem.Name = "_categoryContainerItem";
            this._categoryContainerItem.Text = "categoryContainerItem";
            // 
            // DatabaseToolsDockingManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._fillDockSite);
            this.Controls.Add(this._rightDockSite);
            this.Controls.Add(this._leftDockSite);
            this.Controls.Add(this._topDockSite);
            this.Controls.Add(this._bottomDockSite);
            this.Controls.Add(this._toolbarLeftDockSite);
            this.Controls.Add(this._toolbarRightDockSite);
            this.Controls.Add(this._toolbarTopDockSite);
            this.Controls.Add(this._toolbarBottomDockSite);
            this.Name = "DatabaseToolsDockingManager";
            this.Size = new System.Drawing.Size(727, 540);
            this._fillDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._detailViews)).EndInit();
            this._detailViews.ResumeLayout(false);
            this._leftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._deviceMemoryBar)).EndInit();
            this._deviceMemoryBar.ResumeLayout(false);
            this._deviceMemoryPanelDockContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._generalInfoBar)).EndInit();
            this._generalInfoBar.ResumeLayout(false);
            this._generalInfoPanelDockContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.DotNetBarManager _databaseManager;
        private DevComponents.DotNetBar.DockSite _bottomDockSite;
        private DevComponents.DotNetBar.DockSite _fillDockSite;
        private DevComponents.DotNetBar.DockContainerItem _categoryContainerItem;
        private DevComponents.DotNetBar.DockSite _leftDockSite;
        private DevComponents.DotNetBar.Bar _deviceMemoryBar;
        private DevComponents.DotNetBar.PanelDockContainer _deviceMemoryPanelDockContainer;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DeviceMemoryWorkspace;
        private DevComponents.DotNetBar.DockContainerItem _deviceMemoryContainerItem;
        private DevComponents.DotNetBar.DockSite _rightDockSite;
        private DevComponents.DotNetBar.Bar _generalInfoBar;
        private DevComponents.DotNetBar.PanelDockContainer _generalInfoPanelDockContainer;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace GeneralInfoMainWorkspace;
        private DevComponents.DotNetBar.DockContainerItem _GeneralInfoContainerItem;
        private DevComponents.DotNetBar.DockSite _topDockSite;
        private DevComponents.DotNetBar.DockSite _toolbarLeftDockSite;
        private DevComponents.DotNetBar.DockSite _toolbarRightDockSite;
        private DevComponents.DotNetBar.DockSite _toolbarTopDockSite;
        private DevComponents.DotNetBar.DockSite _toolbarBottomDockSite;
        private DevComponents.DotNetBar.Bar _detailViews;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace RegistersWorkspace;
    }
}
