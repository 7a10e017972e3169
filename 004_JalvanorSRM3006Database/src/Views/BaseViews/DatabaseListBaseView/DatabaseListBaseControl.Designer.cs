namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView
{
    partial class DatabaseListBaseControl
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
         this.components                   = new System.ComponentModel.Container();
         this._contextMenu                 = new System.Windows.Forms.ContextMenuStrip(this.components);
         this._deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1          = new System.Windows.Forms.ToolStripSeparator();
         this.cutToolStripMenuItem         = new System.Windows.Forms.ToolStripMenuItem();
         this.copyToolStripMenuItem        = new System.Windows.Forms.ToolStripMenuItem();
         this.pasteToolStripMenuItem       = new System.Windows.Forms.ToolStripMenuItem();
         this._basePanel                   = new DevComponents.DotNetBar.PanelEx();
         this.tableLayoutPanel1            = new System.Windows.Forms.TableLayoutPanel();
         this.bar1                         = new DevComponents.DotNetBar.Bar();
         this._button1                     = new DevComponents.DotNetBar.ButtonItem();
         this._button2                     = new DevComponents.DotNetBar.ButtonItem();
         this.labelDeviceFilter            = new DevComponents.DotNetBar.LabelItem();
         this.comboBoxDeviceFilter         = new DevComponents.DotNetBar.ComboBoxItem();
         this._scrollPanel                 = new DevComponents.DotNetBar.PanelEx();
         this._itemList                    = new DevComponents.AdvTree.AdvTree();
         this.elementStyle1                = new DevComponents.DotNetBar.ElementStyle();
         this.columnSelection              = new DevComponents.AdvTree.ColumnHeader();
         this.toolTip1                     = new System.Windows.Forms.ToolTip(this.components);
         this.columnHeader2                = new DevComponents.AdvTree.ColumnHeader();
         this.node7                        = new DevComponents.AdvTree.Node();
         this._contextMenu.SuspendLayout();
         this._basePanel.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
         this._scrollPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
         this.SuspendLayout();
         // 
         // _contextMenu
         // 
         this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._deleteItemToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
         this._contextMenu.Name = "contextMenuStrip1";
         this._contextMenu.Size = new System.Drawing.Size(142, 98);
         // 
         // _deleteItemToolStripMenuItem
         // 
         this._deleteItemToolStripMenuItem.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.delete_entrance;
         this._deleteItemToolStripMenuItem.Name = "_deleteItemToolStripMenuItem";
         this._deleteItemToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this._deleteItemToolStripMenuItem.Text = "Delete Item";
         this._deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
         // 
         // cutToolStripMenuItem
         // 
         this.cutToolStripMenuItem.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Clipboard_Cut;
         this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
         this.cutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this.cutToolStripMenuItem.Text = "Cut";
         this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
         // 
         // copyToolStripMenuItem
         // 
         this.copyToolStripMenuItem.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Clipboard_Copy;
         this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
         this.copyToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this.copyToolStripMenuItem.Text = "Copy";
         this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
         // 
         // pasteToolStripMenuItem
         // 
         this.pasteToolStripMenuItem.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.Clipboard_Paste;
         this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
         this.pasteToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
         this.pasteToolStripMenuItem.Text = "Paste";
         this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
         // 
         // _basePanel
         // 
         this._basePanel.CanvasColor = System.Drawing.SystemColors.Control;
         this._basePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2005;
         this._basePanel.Controls.Add(this.tableLayoutPanel1);
         this._basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this._basePanel.Location = new System.Drawing.Point(0, 0);
         this._basePanel.Margin = new System.Windows.Forms.Padding(1);
         this._basePanel.Name = "_basePanel";
         this._basePanel.Size = new System.Drawing.Size(282, 425);
         // 
         // 
         // 
         this._basePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
         this._basePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
         this._basePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
         this._basePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
         this._basePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
         this._basePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
         this._basePanel.Style.GradientAngle = 90;
         this._basePanel.TabIndex = 1;
         this._basePanel.Text = "panelEx1";
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.bar1, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this._scrollPanel, 0, 2);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 3;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(282, 425);
         this.tableLayoutPanel1.TabIndex = 2;
         // 
         // bar1
         // 
         this.bar1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
         this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._button1,
            this._button2,
            this.labelDeviceFilter,
            this.comboBoxDeviceFilter});
         this.bar1.Location = new System.Drawing.Point(3, 3);
         this.bar1.Name = "bar1";
         this.bar1.RoundCorners = false;
         this.bar1.Size = new System.Drawing.Size(276, 26);
         this.bar1.Stretch = true;
         this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2005;
         this.bar1.TabIndex = 0;
         this.bar1.TabStop = false;
         this.bar1.Text = "bar1";
         this.bar1.Click += new System.EventHandler(this.bar1_Click);
         // 
         // _button1
         // 
         this._button1.Enabled = false;
         this._button1.Name = "_button1";
         // 
         // _button2
         // 
         this._button2.Name = "_button2";
         // 
         // labelDeviceFilter
         // 
         this.labelDeviceFilter.BackColor = System.Drawing.Color.Transparent;
         this.labelDeviceFilter.ForeColor = System.Drawing.Color.Black;
         this.labelDeviceFilter.Name = "labelDeviceFilter";
         this.labelDeviceFilter.PaddingLeft = 5;
         this.labelDeviceFilter.Text = "Device Selection";
         // 
         // comboBoxDeviceFilter
         // 
         this.comboBoxDeviceFilter.DropDownHeight = 106;
         this.comboBoxDeviceFilter.Name = "comboBoxDeviceFilter";
         this.comboBoxDeviceFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceFilter_SelectedIndexChanged);
         // 
         // _scrollPanel
         // 
         this._scrollPanel.AutoScroll = true;
         this._scrollPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this._scrollPanel.CanvasColor = System.Drawing.SystemColors.Control;
         this._scrollPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2005;
         this._scrollPanel.Controls.Add(this._itemList);
         this._scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this._scrollPanel.Location = new System.Drawing.Point(3, 35);
         this._scrollPanel.Name = "_scrollPanel";
         this._scrollPanel.Size = new System.Drawing.Size(276, 387);
         // 
         // 
         // 
         this._scrollPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
         this._scrollPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
         this._scrollPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
         this._scrollPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
         this._scrollPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
         this._scrollPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
         this._scrollPanel.Style.GradientAngle = 90;
         this._scrollPanel.TabIndex = 2;
         this._scrollPanel.Text = "panelEx1";
         // 
         // _itemList
         // 
         this._itemList.AllowDrop = true;
         this._itemList.AllowUserToResizeColumns = false;
         this._itemList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
         // 
         // 
         // 
         this._itemList.BackgroundStyle.Class = "";
         this._itemList.Dock = System.Windows.Forms.DockStyle.Fill;
         this._itemList.DoubleClickTogglesNode = false;
         this._itemList.DragDropEnabled = false;
         this._itemList.DragDropNodeCopyEnabled = false;
         this._itemList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
         this._itemList.ExpandWidth = 12;
         this._itemList.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         this._itemList.GridRowLines = true;
         this._itemList.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
         this._itemList.Location = new System.Drawing.Point(0, 0);
         this._itemList.MultiSelect = true;
         this._itemList.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AllNodes;
         this._itemList.Name = "_itemList";
         this._itemList.NodeSpacing = 2;
         this._itemList.PathSeparator = ";";
         this._itemList.Size = new System.Drawing.Size(276, 387);
         this._itemList.Styles.Add(this.elementStyle1);
         this._itemList.TabIndex = 0;
         this._itemList.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this._itemList_AfterCheck);
         this._itemList.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this._itemList_AfterCollapse);
         this._itemList.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this._itemList_AfterExpand);
         this._itemList.SizeChanged += new System.EventHandler(this._itemList_SizeChanged);
         this._itemList.MouseDown += new System.Windows.Forms.MouseEventHandler(this._itemList_MouseDown);
         this._itemList.MouseMove += new System.Windows.Forms.MouseEventHandler(this._itemList_MouseMove);
         this._itemList.MouseUp += new System.Windows.Forms.MouseEventHandler(this._itemList_MouseUp);
         this._itemList.SelectionChanged += new System.EventHandler(this._itemList_SelectionChanged);
         // 
         // elementStyle1
         // 
         this.elementStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
         this.elementStyle1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
         this.elementStyle1.BackColorGradientAngle = 90;
         this.elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
         this.elementStyle1.BorderBottomWidth = 1;
         this.elementStyle1.BorderColor = System.Drawing.Color.DarkGray;
         this.elementStyle1.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
         this.elementStyle1.BorderLeftWidth = 1;
         this.elementStyle1.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
         this.elementStyle1.BorderRightWidth = 1;
         this.elementStyle1.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
         this.elementStyle1.BorderTopWidth = 1;
         this.elementStyle1.Class = "";
         this.elementStyle1.CornerDiameter = 4;
         this.elementStyle1.Description = "Blue";
         this.elementStyle1.Name = "elementStyle1";
         this.elementStyle1.PaddingBottom = 1;
         this.elementStyle1.PaddingLeft = 1;
         this.elementStyle1.PaddingRight = 1;
         this.elementStyle1.PaddingTop = 1;
         this.elementStyle1.TextColor = System.Drawing.Color.Black;
         // 
         // columnSelection
         // 
         this.columnSelection.Name = "columnSelection";
         // 
         // toolTip1
         // 
         this.toolTip1.ShowAlways = true;
         // 
         // columnHeader2
         // 
         this.columnHeader2.Name = "columnHeader2";
         this.columnHeader2.Text = "Column";
         this.columnHeader2.Width.Absolute = 150;
         // 
         // node7
         // 
         this.node7.Expanded = true;
         this.node7.Name = "node7";
         this.node7.Text = "node7";
         // 
         // DatabaseListBaseControl
         // 
         this.AllowDrop = true;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this._basePanel);
         this.Name = "DatabaseListBaseControl";
         this.Size = new System.Drawing.Size(282, 425);
         this._contextMenu.ResumeLayout(false);
         this._basePanel.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
         this._scrollPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
         this.ResumeLayout(false);

        }

        #endregion

        protected DevComponents.AdvTree.AdvTree _itemList;
        protected System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        protected DevComponents.AdvTree.ColumnHeader columnSelection;
        protected DevComponents.DotNetBar.PanelEx    _basePanel;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected DevComponents.AdvTree.ColumnHeader _index;
        protected DevComponents.AdvTree.ColumnHeader _sub;
        protected DevComponents.AdvTree.ColumnHeader _modus;
        protected DevComponents.AdvTree.ColumnHeader _voiceCommentAvailable;
        protected DevComponents.AdvTree.ColumnHeader _info;
        protected DevComponents.AdvTree.ColumnHeader _date;
        protected DevComponents.AdvTree.ColumnHeader _serialNumber;
        protected DevComponents.AdvTree.ColumnHeader _comment;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected DevComponents.DotNetBar.ButtonItem _button1;
        protected DevComponents.DotNetBar.ButtonItem _button2;
        protected System.Windows.Forms.ContextMenuStrip _contextMenu;
        protected System.Windows.Forms.ToolStripMenuItem _deleteItemToolStripMenuItem;
        protected System.Windows.Forms.ToolTip toolTip1;
        protected DevComponents.DotNetBar.PanelEx _scrollPanel;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.Node node7;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        protected DevComponents.DotNetBar.ComboBoxItem comboBoxDeviceFilter;
        protected DevComponents.DotNetBar.LabelItem labelDeviceFilter;
        protected DevComponents.DotNetBar.Bar bar1;
    }
}
