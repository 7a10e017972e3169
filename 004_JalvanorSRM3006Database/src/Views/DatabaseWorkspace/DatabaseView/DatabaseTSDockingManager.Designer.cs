namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView
{
  partial class DatabaseTSDockingManager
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
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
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
      this._databaseBar = new DevComponents.DotNetBar.Bar();
      this._databasePanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
      this.DatabaseWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
      this._databaseDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
      this._generalInfoBar = new DevComponents.DotNetBar.Bar();
      this._generalInfoPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
      this.GeneralInfoMainWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
      this._GeneralInfoContainerItem = new DevComponents.DotNetBar.DockContainerItem();
      this._rightDockSite = new DevComponents.DotNetBar.DockSite();
      this._dataViewOptions = new DevComponents.DotNetBar.Bar();
      this._dataViewOptionsPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
      this.DataViewOptionsMainWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
      this._dataViewOptionsDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
      this._dataInfo = new DevComponents.DotNetBar.Bar();
      this._dataInfoPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
      this.DataInfoMainWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
      this._dataInfoDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
      this._dataEvaluation = new DevComponents.DotNetBar.Bar();
      this._dataEvaluationPanelDockContainer = new DevComponents.DotNetBar.PanelDockContainer();
      this.DataEvaluationMainWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
      this._dataEvaluationDockContainerItem = new DevComponents.DotNetBar.DockContainerItem();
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
      ((System.ComponentModel.ISupportInitialize)(this._databaseBar)).BeginInit();
      this._databaseBar.SuspendLayout();
      this._databasePanelDockContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._generalInfoBar)).BeginInit();
      this._generalInfoBar.SuspendLayout();
      this._generalInfoPanelDockContainer.SuspendLayout();
      this._rightDockSite.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dataViewOptions)).BeginInit();
      this._dataViewOptions.SuspendLayout();
      this._dataViewOptionsPanelDockContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dataInfo)).BeginInit();
      this._dataInfo.SuspendLayout();
      this._dataInfoPanelDockContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dataEvaluation)).BeginInit();
      this._dataEvaluation.SuspendLayout();
      this._dataEvaluationPanelDockContainer.SuspendLayout();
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
            new DevComponents.DotNetBar.DocumentBarContainer(this._detailViews, 328, 540)}, DevComponents.DotNetBar.eOrientation.Horizontal);
      this._fillDockSite.Location = new System.Drawing.Point(253, 0);
      this._fillDockSite.Name = "_fillDockSite";
      this._fillDockSite.Size = new System.Drawing.Size(328, 540);
      this._fillDockSite.TabIndex = 8;
      this._fillDockSite.TabStop = false;
      // 
      // _detailViews
      // 
      this._detailViews.AccessibleDescription = "DotNetBar Bar (_detailViews)";
      this._detailViews.AccessibleName = "DotNetBar Bar";
      this._detailViews.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this._detailViews.AlwaysDisplayDockTab = true;
      this._detailViews.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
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
      this._detailViews.Size = new System.Drawing.Size(328, 540);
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
      this.RegistersWorkspace.Size = new System.Drawing.Size(328, 540);
      this.RegistersWorkspace.TabIndex = 1;
      this.RegistersWorkspace.Text = "Registers Workspac";
      // 
      // _leftDockSite
      // 
      this._leftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this._leftDockSite.Controls.Add(this._deviceMemoryBar);
      this._leftDockSite.Controls.Add(this._databaseBar);
      this._leftDockSite.Controls.Add(this._generalInfoBar);
      this._leftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
      this._leftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
                        new DevComponents.DotNetBar.DocumentBarContainer(this._deviceMemoryBar, 123, 233),
                        new DevComponents.DotNetBar.DocumentBarContainer(this._databaseBar, 123, 304)}, DevComponents.DotNetBar.eOrientation.Vertical),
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
      this._deviceMemoryBar.Size = new System.Drawing.Size(123, 233);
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
      this._deviceMemoryPanelDockContainer.Size = new System.Drawing.Size(117, 207);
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
      this.DeviceMemoryWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.DeviceMemoryWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DeviceMemoryWorkspace.Location = new System.Drawing.Point(0, 0);
      this.DeviceMemoryWorkspace.Name = "DeviceMemoryWorkspace";
      this.DeviceMemoryWorkspace.Size = new System.Drawing.Size(117, 207);
      this.DeviceMemoryWorkspace.TabIndex = 0;
      this.DeviceMemoryWorkspace.Text = "deckWorkspace1";
      // 
      // _deviceMemoryContainerItem
      // 
      this._deviceMemoryContainerItem.Control = this._deviceMemoryPanelDockContainer;
      this._deviceMemoryContainerItem.Name = "_deviceMemoryContainerItem";
      this._deviceMemoryContainerItem.Text = "Device Memory";
      // 
      // _databaseBar
      // 
      this._databaseBar.AccessibleDescription = "DotNetBar Bar (_databaseBar)";
      this._databaseBar.AccessibleName = "DotNetBar Bar";
      this._databaseBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this._databaseBar.AutoSyncBarCaption = true;
      this._databaseBar.CanCustomize = false;
      this._databaseBar.CloseSingleTab = true;
      this._databaseBar.Controls.Add(this._databasePanelDockContainer);
      this._databaseBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
      this._databaseBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._databaseDockContainerItem});
      this._databaseBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
      this._databaseBar.Location = new System.Drawing.Point(0, 236);
      this._databaseBar.Name = "_databaseBar";
      this._databaseBar.Size = new System.Drawing.Size(123, 304);
      this._databaseBar.Stretch = true;
      this._databaseBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._databaseBar.TabIndex = 1;
      this._databaseBar.TabStop = false;
      this._databaseBar.Text = "Database";
      this._databaseBar.Enter += new System.EventHandler(this._DatabaseBar_Enter);
      // 
      // _databasePanelDockContainer
      // 
      this._databasePanelDockContainer.AutoScroll = true;
      this._databasePanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._databasePanelDockContainer.Controls.Add(this.DatabaseWorkspace);
      this._databasePanelDockContainer.Location = new System.Drawing.Point(3, 23);
      this._databasePanelDockContainer.Name = "_databasePanelDockContainer";
      this._databasePanelDockContainer.Size = new System.Drawing.Size(117, 278);
      this._databasePanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
      this._databasePanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      this._databasePanelDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
      this._databasePanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this._databasePanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this._databasePanelDockContainer.Style.GradientAngle = 90;
      this._databasePanelDockContainer.TabIndex = 0;
      // 
      // DatabaseWorkspace
      // 
      this.DatabaseWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.DatabaseWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DatabaseWorkspace.Location = new System.Drawing.Point(0, 0);
      this.DatabaseWorkspace.Name = "DatabaseWorkspace";
      this.DatabaseWorkspace.Size = new System.Drawing.Size(117, 278);
      this.DatabaseWorkspace.TabIndex = 0;
      this.DatabaseWorkspace.Text = "deckWorkspace2";
      // 
      // _databaseDockContainerItem
      // 
      this._databaseDockContainerItem.Control = this._databasePanelDockContainer;
      this._databaseDockContainerItem.Name = "_databaseDockContainerItem";
      this._databaseDockContainerItem.Text = "Database";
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
      this.GeneralInfoMainWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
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
      this._rightDockSite.Controls.Add(this._dataViewOptions);
      this._rightDockSite.Controls.Add(this._dataInfo);
      this._rightDockSite.Controls.Add(this._dataEvaluation);
      this._rightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
      this._rightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this._dataViewOptions, 143, 178),
            new DevComponents.DotNetBar.DocumentBarContainer(this._dataInfo, 143, 178),
            new DevComponents.DotNetBar.DocumentBarContainer(this._dataEvaluation, 143, 178)}, DevComponents.DotNetBar.eOrientation.Vertical);
      this._rightDockSite.Location = new System.Drawing.Point(581, 0);
      this._rightDockSite.Name = "_rightDockSite";
      this._rightDockSite.Size = new System.Drawing.Size(146, 540);
      this._rightDockSite.TabIndex = 1;
      this._rightDockSite.TabStop = false;
      // 
      // _dataViewOptions
      // 
      this._dataViewOptions.AccessibleDescription = "DotNetBar Bar (_dataViewOptions)";
      this._dataViewOptions.AccessibleName = "DotNetBar Bar";
      this._dataViewOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this._dataViewOptions.AutoSyncBarCaption = true;
      this._dataViewOptions.CanCustomize = false;
      this._dataViewOptions.CloseSingleTab = true;
      this._dataViewOptions.Controls.Add(this._dataViewOptionsPanelDockContainer);
      this._dataViewOptions.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
      this._dataViewOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._dataViewOptionsDockContainerItem});
      this._dataViewOptions.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
      this._dataViewOptions.Location = new System.Drawing.Point(3, 0);
      this._dataViewOptions.Name = "_dataViewOptions";
      this._dataViewOptions.Size = new System.Drawing.Size(143, 178);
      this._dataViewOptions.Stretch = true;
      this._dataViewOptions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataViewOptions.TabIndex = 0;
      this._dataViewOptions.TabStop = false;
      this._dataViewOptions.Text = "Data View Options";
      // 
      // _dataViewOptionsPanelDockContainer
      // 
      this._dataViewOptionsPanelDockContainer.AutoScroll = true;
      this._dataViewOptionsPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataViewOptionsPanelDockContainer.Controls.Add(this.DataViewOptionsMainWorkspace);
      this._dataViewOptionsPanelDockContainer.Location = new System.Drawing.Point(3, 23);
      this._dataViewOptionsPanelDockContainer.Name = "_dataViewOptionsPanelDockContainer";
      this._dataViewOptionsPanelDockContainer.Size = new System.Drawing.Size(137, 152);
      this._dataViewOptionsPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
      this._dataViewOptionsPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      this._dataViewOptionsPanelDockContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
      this._dataViewOptionsPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this._dataViewOptionsPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this._dataViewOptionsPanelDockContainer.Style.GradientAngle = 90;
      this._dataViewOptionsPanelDockContainer.TabIndex = 0;
      // 
      // DataViewOptionsMainWorkspace
      // 
      this.DataViewOptionsMainWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.DataViewOptionsMainWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DataViewOptionsMainWorkspace.Location = new System.Drawing.Point(0, 0);
      this.DataViewOptionsMainWorkspace.Name = "DataViewOptionsMainWorkspace";
      this.DataViewOptionsMainWorkspace.Size = new System.Drawing.Size(137, 152);
      this.DataViewOptionsMainWorkspace.TabIndex = 0;
      this.DataViewOptionsMainWorkspace.Text = "deckWorkspace4";
      // 
      // _dataViewOptionsDockContainerItem
      // 
      this._dataViewOptionsDockContainerItem.Control = this._dataViewOptionsPanelDockContainer;
      this._dataViewOptionsDockContainerItem.Name = "_dataViewOptionsDockContainerItem";
      this._dataViewOptionsDockContainerItem.Text = "Data View Options";
      // 
      // _dataInfo
      // 
      this._dataInfo.AccessibleDescription = "DotNetBar Bar (_dataInfo)";
      this._dataInfo.AccessibleName = "DotNetBar Bar";
      this._dataInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this._dataInfo.AutoSyncBarCaption = true;
      this._dataInfo.CanCustomize = false;
      this._dataInfo.CloseSingleTab = true;
      this._dataInfo.Controls.Add(this._dataInfoPanelDockContainer);
      this._dataInfo.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
      this._dataInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._dataInfoDockContainerItem});
      this._dataInfo.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
      this._dataInfo.Location = new System.Drawing.Point(3, 181);
      this._dataInfo.Name = "_dataInfo";
      this._dataInfo.Size = new System.Drawing.Size(143, 178);
      this._dataInfo.Stretch = true;
      this._dataInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataInfo.TabIndex = 1;
      this._dataInfo.TabStop = false;
      this._dataInfo.Text = "Info";
      // 
      // _dataInfoPanelDockContainer
      // 
      this._dataInfoPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataInfoPanelDockContainer.Controls.Add(this.DataInfoMainWorkspace);
      this._dataInfoPanelDockContainer.Location = new System.Drawing.Point(3, 23);
      this._dataInfoPanelDockContainer.Name = "_dataInfoPanelDockContainer";
      this._dataInfoPanelDockContainer.Size = new System.Drawing.Size(137, 152);
      this._dataInfoPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
      this._dataInfoPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      this._dataInfoPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this._dataInfoPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this._dataInfoPanelDockContainer.Style.GradientAngle = 90;
      this._dataInfoPanelDockContainer.TabIndex = 0;
      // 
      // DataInfoMainWorkspace
      // 
      this.DataInfoMainWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.DataInfoMainWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DataInfoMainWorkspace.Location = new System.Drawing.Point(0, 0);
      this.DataInfoMainWorkspace.Name = "DataInfoMainWorkspace";
      this.DataInfoMainWorkspace.Size = new System.Drawing.Size(137, 152);
      this.DataInfoMainWorkspace.TabIndex = 0;
      this.DataInfoMainWorkspace.Text = "Info Workspace";
      // 
      // _dataInfoDockContainerItem
      // 
      this._dataInfoDockContainerItem.Control = this._dataInfoPanelDockContainer;
      this._dataInfoDockContainerItem.Name = "_dataInfoDockContainerItem";
      this._dataInfoDockContainerItem.Text = "Info";
      // 
      // _dataEvaluation
      // 
      this._dataEvaluation.AccessibleDescription = "DotNetBar Bar (_dataEvaluation)";
      this._dataEvaluation.AccessibleName = "DotNetBar Bar";
      this._dataEvaluation.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this._dataEvaluation.AutoSyncBarCaption = true;
      this._dataEvaluation.CanCustomize = false;
      this._dataEvaluation.CloseSingleTab = true;
      this._dataEvaluation.Controls.Add(this._dataEvaluationPanelDockContainer);
      this._dataEvaluation.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
      this._dataEvaluation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._dataEvaluationDockContainerItem});
      this._dataEvaluation.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
      this._dataEvaluation.Location = new System.Drawing.Point(3, 362);
      this._dataEvaluation.Name = "_dataEvaluation";
      this._dataEvaluation.Size = new System.Drawing.Size(143, 178);
      this._dataEvaluation.Stretch = true;
      this._dataEvaluation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataEvaluation.TabIndex = 2;
      this._dataEvaluation.TabStop = false;
      this._dataEvaluation.Text = "Evaluation";
      // 
      // _dataEvaluationPanelDockContainer
      // 
      this._dataEvaluationPanelDockContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this._dataEvaluationPanelDockContainer.Controls.Add(this.DataEvaluationMainWorkspace);
      this._dataEvaluationPanelDockContainer.Location = new System.Drawing.Point(3, 23);
      this._dataEvaluationPanelDockContainer.Name = "_dataEvaluationPanelDockContainer";
      this._dataEvaluationPanelDockContainer.Size = new System.Drawing.Size(137, 152);
      this._dataEvaluationPanelDockContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
      this._dataEvaluationPanelDockContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      this._dataEvaluationPanelDockContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this._dataEvaluationPanelDockContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this._dataEvaluationPanelDockContainer.Style.GradientAngle = 90;
      this._dataEvaluationPanelDockContainer.TabIndex = 0;
      // 
      // DataEvaluationMainWorkspace
      // 
      this.DataEvaluationMainWorkspace.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
      this.DataEvaluationMainWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DataEvaluationMainWorkspace.Location = new System.Drawing.Point(0, 0);
      this.DataEvaluationMainWorkspace.Name = "DataEvaluationMainWorkspace";
      this.DataEvaluationMainWorkspace.Size = new System.Drawing.Size(137, 152);
      this.DataEvaluationMainWorkspace.TabIndex = 0;
      this.DataEvaluationMainWorkspace.Text = "Evaluation Workspace";
      // 
      // _dataEvaluationDockContainerItem
      // 
      this._dataEvaluationDockContainerItem.Control = this._dataEvaluationPanelDockContainer;
      this._dataEvaluationDockContainerItem.Name = "_dataEvaluationDockContainerItem";
      this._dataEvaluationDockContainerItem.Text = "Evaluation";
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
      // DatabaseTSDockingManager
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
      this.Name = "DatabaseTSDockingManager";
      this.Size = new System.Drawing.Size(727, 540);
      this._fillDockSite.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._detailViews)).EndInit();
      this._detailViews.ResumeLayout(false);
      this._leftDockSite.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._deviceMemoryBar)).EndInit();
      this._deviceMemoryBar.ResumeLayout(false);
      this._deviceMemoryPanelDockContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._databaseBar)).EndInit();
      this._databaseBar.ResumeLayout(false);
      this._databasePanelDockContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._generalInfoBar)).EndInit();
      this._generalInfoBar.ResumeLayout(false);
      this._generalInfoPanelDockContainer.ResumeLayout(false);
      this._rightDockSite.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._dataViewOptions)).EndInit();
      this._dataViewOptions.ResumeLayout(false);
      this._dataViewOptionsPanelDockContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._dataInfo)).EndInit();
      this._dataInfo.ResumeLayout(false);
      this._dataInfoPanelDockContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._dataEvaluation)).EndInit();
      this._dataEvaluation.ResumeLayout(false);
      this._dataEvaluationPanelDockContainer.ResumeLayout(false);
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
    private DevComponents.DotNetBar.Bar _databaseBar;
    private DevComponents.DotNetBar.PanelDockContainer _databasePanelDockContainer;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DatabaseWorkspace;
    private DevComponents.DotNetBar.DockContainerItem _databaseDockContainerItem;
    private DevComponents.DotNetBar.DockSite _rightDockSite;
    private DevComponents.DotNetBar.Bar _generalInfoBar;
    private DevComponents.DotNetBar.PanelDockContainer _generalInfoPanelDockContainer;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace GeneralInfoMainWorkspace;
    private DevComponents.DotNetBar.DockContainerItem _GeneralInfoContainerItem;
    private DevComponents.DotNetBar.Bar _dataViewOptions;
    private DevComponents.DotNetBar.PanelDockContainer _dataViewOptionsPanelDockContainer;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DataViewOptionsMainWorkspace;
    private DevComponents.DotNetBar.DockContainerItem _dataViewOptionsDockContainerItem;
    private DevComponents.DotNetBar.DockSite _topDockSite;
    private DevComponents.DotNetBar.DockSite _toolbarLeftDockSite;
    private DevComponents.DotNetBar.DockSite _toolbarRightDockSite;
    private DevComponents.DotNetBar.DockSite _toolbarTopDockSite;
    private DevComponents.DotNetBar.DockSite _toolbarBottomDockSite;
    private DevComponents.DotNetBar.Bar _detailViews;
    private DevComponents.DotNetBar.Bar _dataInfo;
    private DevComponents.DotNetBar.PanelDockContainer _dataInfoPanelDockContainer;
    private DevComponents.DotNetBar.DockContainerItem _dataInfoDockContainerItem;
    private DevComponents.DotNetBar.Bar _dataEvaluation;
    private DevComponents.DotNetBar.PanelDockContainer _dataEvaluationPanelDockContainer;
    private DevComponents.DotNetBar.DockContainerItem _dataEvaluationDockContainerItem;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace RegistersWorkspace;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DataInfoMainWorkspace;
    private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DataEvaluationMainWorkspace;
  }
}
