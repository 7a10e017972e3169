using Jalvanor.SRM3006.Database.Views.RegistersView.Controls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace
{
    partial class RegistersView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tabControlDatabase = new DevComponents.DotNetBar.TabControl();
            this._tabControlCommonPanel = new DevComponents.DotNetBar.TabControlPanel();
            this._panelExScrollBackground = new DevComponents.DotNetBar.PanelEx();
            this.DataSetDisplayWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._pageHeader = new PageHeader();
            this._infoHeader = new InfoHeader();
            this._parameterFooter = new ParameterFooter();
            this._tabSafetyEvaluationGraph = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabLteTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabLteTDDTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabN5GTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabSafetyEvaluationTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabSpectrumGraph = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabSpectrumTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabScopeGraph = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabScopeTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabLevelRecorderTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabUmtsTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabScreenshot = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabDirectionTable = new DevComponents.DotNetBar.TabItem(this.components);
            this._tabDemodulationRecord = new DevComponents.DotNetBar.TabItem(this.components);
            this._labelRegistersViewEmpty = new System.Windows.Forms.Label();
            this._tabDemodulationRecord = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._tabControlDatabase)).BeginInit();
            this._tabControlDatabase.SuspendLayout();
            this._tabControlCommonPanel.SuspendLayout();
            this._panelExScrollBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControlDatabase
            // 
            this._tabControlDatabase.CanReorderTabs = false;
            this._tabControlDatabase.Controls.Add(this._tabControlCommonPanel);
            this._tabControlDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControlDatabase.Location = new System.Drawing.Point(0, 0);
            this._tabControlDatabase.Margin = new System.Windows.Forms.Padding(4);
            this._tabControlDatabase.Name = "_tabControlDatabase";
            this._tabControlDatabase.SelectedTabFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tabControlDatabase.SelectedTabIndex = 0;
            this._tabControlDatabase.Size = new System.Drawing.Size(551, 462);
            this._tabControlDatabase.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this._tabControlDatabase.TabIndex = 0;
            this._tabControlDatabase.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this._tabControlDatabase.Tabs.Add(this._tabSafetyEvaluationGraph);
            this._tabControlDatabase.Tabs.Add(this._tabSafetyEvaluationTable);
            this._tabControlDatabase.Tabs.Add(this._tabSpectrumGraph);
            this._tabControlDatabase.Tabs.Add(this._tabSpectrumTable);
            this._tabControlDatabase.Tabs.Add(this._tabScopeGraph);
            this._tabControlDatabase.Tabs.Add(this._tabScopeTable);
            this._tabControlDatabase.Tabs.Add(this._tabLevelRecorderTable);
            this._tabControlDatabase.Tabs.Add(this._tabUmtsTable);
            this._tabControlDatabase.Tabs.Add(this._tabLteTable);
            this._tabControlDatabase.Tabs.Add(this._tabLteTDDTable);
            this._tabControlDatabase.Tabs.Add(this._tabN5GTable);
            this._tabControlDatabase.Tabs.Add(this._tabScreenshot);
            this._tabControlDatabase.Tabs.Add(this._tabDirectionTable);
            this._tabControlDatabase.Tabs.Add(this._tabDemodulationRecord);
            this._tabControlDatabase.Text = "tabControl1";
            this._tabControlDatabase.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.OnModeChanged);
            // 
            // _tabControlCommonPanel
            // 
            this._tabControlCommonPanel.AutoScroll = true;
            this._tabControlCommonPanel.AutoScrollMinSize = new System.Drawing.Size(_minContentPanelWidth, _minContentPanelHeight);
            this._tabControlCommonPanel.Controls.Add(this._panelExScrollBackground);
            this._tabControlCommonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControlCommonPanel.Location = new System.Drawing.Point(0, 25);
            this._tabControlCommonPanel.Name = "_tabControlCommonPanel";
            this._tabControlCommonPanel.Padding = new System.Windows.Forms.Padding(1);
            this._tabControlCommonPanel.Size = new System.Drawing.Size(551, 437);
            this._tabControlCommonPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this._tabControlCommonPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this._tabControlCommonPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._tabControlCommonPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this._tabControlCommonPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this._tabControlCommonPanel.Style.GradientAngle = 90;
            this._tabControlCommonPanel.TabIndex = 1;
            this._tabControlCommonPanel.TabItem = this._tabSafetyEvaluationGraph;
            this._tabControlCommonPanel.SizeChanged += new System.EventHandler(this._tabControlCommonPanel_SizeChanged);
            // 
            // _panelExScrollBackground
            // 
            this._panelExScrollBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._panelExScrollBackground.CanvasColor = System.Drawing.SystemColors.Control;
            this._panelExScrollBackground.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._panelExScrollBackground.Controls.Add(this.DataSetDisplayWorkspace);
            this._panelExScrollBackground.Controls.Add(this._pageHeader);
            this._panelExScrollBackground.Controls.Add(this._infoHeader);
            this._panelExScrollBackground.Controls.Add(this._parameterFooter);
            this._panelExScrollBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelExScrollBackground.Location = new System.Drawing.Point(1, 1);
            this._panelExScrollBackground.Margin = new System.Windows.Forms.Padding(0);
            this._panelExScrollBackground.Name = "_panelExScrollBackground";
            this._panelExScrollBackground.Size = new System.Drawing.Size(549, 435);
            this._panelExScrollBackground.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panelExScrollBackground.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._panelExScrollBackground.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._panelExScrollBackground.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panelExScrollBackground.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._panelExScrollBackground.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._panelExScrollBackground.Style.GradientAngle = 90;
            this._panelExScrollBackground.TabIndex = 2;
            // 
            // DataSetDisplayWorkspace
            // 
            this.DataSetDisplayWorkspace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DataSetDisplayWorkspace.BackColor = System.Drawing.SystemColors.Window;
            this.DataSetDisplayWorkspace.Location = new System.Drawing.Point(3, 142);
            this.DataSetDisplayWorkspace.Name = "DataSetDisplayWorkspace";
            this.DataSetDisplayWorkspace.Size = new System.Drawing.Size(543, 243);
            this.DataSetDisplayWorkspace.TabIndex = 2;
            this.DataSetDisplayWorkspace.Text = "deckWorkspaceMesurementResults";
            // 
            // _pageHeader
            // 
            this._pageHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pageHeader.BackColor = System.Drawing.Color.Transparent;
            this._pageHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._pageHeader.Location = new System.Drawing.Point(0, 0);
            this._pageHeader.Margin = new System.Windows.Forms.Padding(0);
            this._pageHeader.MinimumSize = new System.Drawing.Size(200, 0);
            this._pageHeader.Name = "_pageHeader";
            this._pageHeader.Size = new System.Drawing.Size(549, 77);
            this._pageHeader.TabIndex = 1;
            // 
            // _infoHeader
            // 
            this._infoHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._infoHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._infoHeader.BackColor = System.Drawing.Color.Transparent;
            this._infoHeader.Location = new System.Drawing.Point(0, 91);
            this._infoHeader.Margin = new System.Windows.Forms.Padding(0);
            this._infoHeader.MinimumSize = new System.Drawing.Size(300, 0);
            this._infoHeader.Name = "_infoHeader";
            this._infoHeader.Size = new System.Drawing.Size(546, 48);
            this._infoHeader.TabIndex = 0;
            // 
            // _parameterFooter
            // 
            this._parameterFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._parameterFooter.BackColor = System.Drawing.Color.Transparent;
            this._parameterFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._parameterFooter.Location = new System.Drawing.Point(0, 394);
            this._parameterFooter.Margin = new System.Windows.Forms.Padding(0);
            this._parameterFooter.MinimumSize = new System.Drawing.Size(250, 0);
            this._parameterFooter.Name = "_parameterFooter";
            this._parameterFooter.Size = new System.Drawing.Size(549, 41);
            this._parameterFooter.TabIndex = 0;
            // 
            // _tabSafetyEvaluationGraph
            // 
            this._tabSafetyEvaluationGraph.AttachedControl = this._tabControlCommonPanel;
            this._tabSafetyEvaluationGraph.Name = "_tabSafetyEvaluationGraph";
            this._tabSafetyEvaluationGraph.Text = "Safety Evaluation Graph";
            this._tabSafetyEvaluationGraph.Visible = false;
            // 
            // _tabSafetyEvaluationTable
            // 
            this._tabSafetyEvaluationTable.AttachedControl = this._tabControlCommonPanel;
            this._tabSafetyEvaluationTable.Name = "_tabSafetyEvaluationTable";
            this._tabSafetyEvaluationTable.Text = "Safety Evaluation Table";
            this._tabSafetyEvaluationTable.Visible = false;
            // 
            // _tabSpectrumGraph
            // 
            this._tabSpectrumGraph.AttachedControl = this._tabControlCommonPanel;
            this._tabSpectrumGraph.Name = "_tabSpectrumGraph";
            this._tabSpectrumGraph.Text = "Spectrum Graph";
            this._tabSpectrumGraph.Visible = false;
            // 
            // _tabSpectrumTable
            // 
            this._tabSpectrumTable.AttachedControl = this._tabControlCommonPanel;
            this._tabSpectrumTable.Name = "_tabSpectrumTable";
            this._tabSpectrumTable.Text = "Spectrum Table";
            this._tabSpectrumTable.Visible = false;
            // 
            // _tabScopeGraph
            // 
            this._tabScopeGraph.AttachedControl = this._tabControlCommonPanel;
            this._tabScopeGraph.Name = "_tabScopeGraph";
            this._tabScopeGraph.Text = "Scope Graph";
            this._tabScopeGraph.Visible = false;
            // 
            // _tabScopeTable
            // 
            this._tabScopeTable.AttachedControl = this._tabControlCommonPanel;
            this._tabScopeTable.Name = "_tabScopeTable";
            this._tabScopeTable.Text = "Scope Table";
            this._tabScopeTable.Visible = false;
            // 
            // _tabLevelRecorderTable
            // 
            this._tabLevelRecorderTable.AttachedControl = this._tabControlCommonPanel;
            this._tabLevelRecorderTable.Name = "_tabLevelRecorder";
            this._tabLevelRecorderTable.Text = "Level Recorder";
            this._tabLevelRecorderTable.Visible = false;
            // 
            // _tabUmtsTable
            // 
            this._tabUmtsTable.AttachedControl = this._tabControlCommonPanel;
            this._tabUmtsTable.Name = "_tabUmtsTable";
            this._tabUmtsTable.Text = "UMTS Table";
            this._tabUmtsTable.Visible = false;
            // 
            // _tabLteTable
            // 
            this._tabLteTable.AttachedControl = this._tabControlCommonPanel;
            this._tabLteTable.Name = "_tabLteTable";
            this._tabLteTable.Text = "LTE FDD Table";
            this._tabLteTable.Visible = false;
            // 
            // _tabLteTDDTable
            // 
            this._tabLteTDDTable.AttachedControl = this._tabControlCommonPanel;
            this._tabLteTDDTable.Name = "_tabLteTDDTable";
            this._tabLteTDDTable.Text = "LTE TDD Table";
            this._tabLteTDDTable.Visible = false;
            // 
            // _tabN5GTable
            // 
            this._tabN5GTable.AttachedControl = this._tabControlCommonPanel;
            this._tabN5GTable.Name = "_tabN5GTable";
            this._tabN5GTable.Text = "5G NR Table";
            this._tabN5GTable.Visible = false;
            // 
            // _tabScreenshot
            // 
            this._tabScreenshot.AttachedControl = this._tabControlCommonPanel;
            this._tabScreenshot.Name = "_tabScreenshot";
            this._tabScreenshot.Text = "Screenshot";
            this._tabScreenshot.Visible = false;
            // 
            // _tabDemodulationRecord
            // 
            this._tabDemodulationRecord.AttachedControl = this._tabControlCommonPanel;
            this._tabDemodulationRecord.Name = "_tabDemodulationRecord";
            this._tabDemodulationRecord.Text = "Demodulation Record";
            this._tabDemodulationRecord.Visible = false;
            // 
            // _tabDirectionTable
            // 
            this._tabDirectionTable.AttachedControl = this._tabControlCommonPanel;
            this._tabDirectionTable.Name = "_tabDirectionTable";
            this._tabDirectionTable.Text = "Direction Finding";
            this._tabDirectionTable.Visible = false;
            // 
            // _labelRegistersViewEmpty
            // 
            this._labelRegistersViewEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelRegistersViewEmpty.Location = new System.Drawing.Point(0, 0);
            this._labelRegistersViewEmpty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelRegistersViewEmpty.Name = "_labelRegistersViewEmpty";
            this._labelRegistersViewEmpty.Size = new System.Drawing.Size(551, 462);
            this._labelRegistersViewEmpty.TabIndex = 1;
            this._labelRegistersViewEmpty.Text = "Nothing to display!";
            this._labelRegistersViewEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegistersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._tabControlDatabase);
            this.Controls.Add(this._labelRegistersViewEmpty);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RegistersView";
            this.Size = new System.Drawing.Size(551, 462);
            this.VisibleChanged += new System.EventHandler(this.RegistersView_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._tabControlDatabase)).EndInit();
            this._tabControlDatabase.ResumeLayout(false);
            this._tabControlCommonPanel.ResumeLayout(false);
            this._panelExScrollBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.TabControl _tabControlDatabase;
        private DevComponents.DotNetBar.TabItem _tabScopeGraph;
        private DevComponents.DotNetBar.TabItem _tabScopeTable;
        private DevComponents.DotNetBar.TabItem _tabSafetyEvaluationGraph;
        private DevComponents.DotNetBar.TabItem _tabSpectrumTable;
        private DevComponents.DotNetBar.TabItem _tabSpectrumGraph;
        private DevComponents.DotNetBar.TabItem _tabSafetyEvaluationTable;
        private DevComponents.DotNetBar.TabItem _tabUmtsTable;
        private DevComponents.DotNetBar.TabItem _tabLteTable;
        private DevComponents.DotNetBar.TabItem _tabLteTDDTable;
        private DevComponents.DotNetBar.TabItem _tabN5GTable;
        private DevComponents.DotNetBar.TabItem _tabLevelRecorderTable;
        private DevComponents.DotNetBar.TabItem _tabDirectionTable;
        private DevComponents.DotNetBar.TabItem _tabDemodulationRecord;
        private DevComponents.DotNetBar.TabItem _tabScreenshot;
        private DevComponents.DotNetBar.TabControlPanel _tabControlCommonPanel;
        private System.Windows.Forms.Label _labelRegistersViewEmpty;
        private DevComponents.DotNetBar.PanelEx _panelExScrollBackground;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace DataSetDisplayWorkspace;
        private PageHeader _pageHeader;
        private InfoHeader _infoHeader;
        private ParameterFooter _parameterFooter;
    }
}
