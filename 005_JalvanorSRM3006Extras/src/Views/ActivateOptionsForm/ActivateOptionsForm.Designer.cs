namespace Jalvanor.SRM3006.Extras.Views.ActivateOptionsForm
{
   partial class ActivateOptionsForm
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
         this._btnActivate = new DevComponents.DotNetBar.ButtonX();
         this._btnDeactivate = new DevComponents.DotNetBar.ButtonX();
         this._optionsTree = new DevComponents.AdvTree.AdvTree();
         this.CheckBoxColumn = new DevComponents.AdvTree.ColumnHeader();
         this.OptionColumn = new DevComponents.AdvTree.ColumnHeader();
         this.node1 = new DevComponents.AdvTree.Node();
         this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
         this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
         this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this._lblAvailableOptions = new DevComponents.DotNetBar.LabelX();
         this._lblOptionCode = new DevComponents.DotNetBar.LabelX();
         this._btnClose = new DevComponents.DotNetBar.ButtonX();
         this._tbToken1 = new DevComponents.DotNetBar.Controls.TextBoxX();
         this._tbToken2 = new DevComponents.DotNetBar.Controls.TextBoxX();
         this._tbToken3 = new DevComponents.DotNetBar.Controls.TextBoxX();
         this._tbToken4 = new DevComponents.DotNetBar.Controls.TextBoxX();
         ((System.ComponentModel.ISupportInitialize)(this._optionsTree)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // _btnActivate
         // 
         this._btnActivate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this._btnActivate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
         this._btnActivate.Location = new System.Drawing.Point(433, 66);
         this._btnActivate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._btnActivate.Name = "_btnActivate";
         this._btnActivate.Size = new System.Drawing.Size(100, 28);
         this._btnActivate.TabIndex = 0;
         this._btnActivate.Text = "_btnActivate";
         this._btnActivate.Click += new System.EventHandler(this.buttonActivate_Click);
         // 
         // _btnDeactivate
         // 
         this._btnDeactivate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this._btnDeactivate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
         this._btnDeactivate.Location = new System.Drawing.Point(433, 103);
         this._btnDeactivate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._btnDeactivate.Name = "_btnDeactivate";
         this._btnDeactivate.Size = new System.Drawing.Size(100, 28);
         this._btnDeactivate.TabIndex = 1;
         this._btnDeactivate.Text = "buttonX2";
         this._btnDeactivate.Click += new System.EventHandler(this._btnDeactivate_Click);
         // 
         // _optionsTree
         // 
         this._optionsTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
         this._optionsTree.AllowDrop = true;
         this._optionsTree.BackColor = System.Drawing.SystemColors.Window;
         this._optionsTree.BackgroundStyle.Class = "TreeBorderKey";
         this._optionsTree.Columns.Add(this.CheckBoxColumn);
         this._optionsTree.Columns.Add(this.OptionColumn);
         this.tableLayoutPanel1.SetColumnSpan(this._optionsTree, 5);
         this._optionsTree.Dock = System.Windows.Forms.DockStyle.Fill;
         this._optionsTree.DragDropEnabled = false;
         this._optionsTree.ExpandWidth = 0;
         this._optionsTree.HScrollBarVisible = false;
         this._optionsTree.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
         this._optionsTree.Location = new System.Drawing.Point(31, 66);
         this._optionsTree.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._optionsTree.Name = "_optionsTree";
         this._optionsTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
         this._optionsTree.NodesConnector = this.nodeConnector1;
         this._optionsTree.NodeStyle = this.elementStyle1;
         this._optionsTree.PathSeparator = ";";
         this.tableLayoutPanel1.SetRowSpan(this._optionsTree, 4);
         this._optionsTree.SelectionFocusAware = false;
         this._optionsTree.Size = new System.Drawing.Size(367, 207);
         this._optionsTree.Styles.Add(this.elementStyle1);
         this._optionsTree.Styles.Add(this.elementStyle2);
         this._optionsTree.TabIndex = 2;
         this._optionsTree.Text = "_optionsTree";
         this._optionsTree.BeforeCheck += new DevComponents.AdvTree.AdvTreeCellBeforeCheckEventHandler(this._optionsTree_BeforeCheck);
         this._optionsTree.SelectedIndexChanged += new System.EventHandler(this._optionsTree_SelectedIndexChanged);
         this._optionsTree.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this._optionsTree_AfterCheck);
         // 
         // CheckBoxColumn
         // 
         this.CheckBoxColumn.Editable = false;
         this.CheckBoxColumn.Name = "CheckBoxColumn";
         this.CheckBoxColumn.Width.AutoSize = true;
         // 
         // OptionColumn
         // 
         this.OptionColumn.Name = "OptionColumn";
         this.OptionColumn.Text = "Option";
         this.OptionColumn.Width.Relative = 100;
         // 
         // node1
         // 
         this.node1.Expanded = true;
         this.node1.Name = "node1";
         this.node1.Text = "node1";
         // 
         // nodeConnector1
         // 
         this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
         // 
         // elementStyle1
         // 
         this.elementStyle1.Class = "";
         this.elementStyle1.Name = "elementStyle1";
         this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
         // 
         // elementStyle2
         // 
         this.elementStyle2.Class = "";
         this.elementStyle2.Name = "elementStyle2";
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
         this.tableLayoutPanel1.ColumnCount = 7;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.Controls.Add(this._lblAvailableOptions, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this._lblOptionCode, 0, 5);
         this.tableLayoutPanel1.Controls.Add(this._optionsTree, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this._btnActivate, 6, 1);
         this.tableLayoutPanel1.Controls.Add(this._btnDeactivate, 6, 2);
         this.tableLayoutPanel1.Controls.Add(this._btnClose, 6, 3);
         this.tableLayoutPanel1.Controls.Add(this._tbToken1, 1, 5);
         this.tableLayoutPanel1.Controls.Add(this._tbToken2, 2, 5);
         this.tableLayoutPanel1.Controls.Add(this._tbToken3, 3, 5);
         this.tableLayoutPanel1.Controls.Add(this._tbToken4, 4, 5);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(27, 25, 27, 25);
         this.tableLayoutPanel1.RowCount = 6;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(587, 327);
         this.tableLayoutPanel1.TabIndex = 3;
         // 
         // _lblAvailableOptions
         // 
         this._lblAvailableOptions.AutoSize = true;
         this._lblAvailableOptions.BackgroundStyle.Class = "";
         this._lblAvailableOptions.Location = new System.Drawing.Point(31, 29);
         this._lblAvailableOptions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._lblAvailableOptions.Name = "_lblAvailableOptions";
         this._lblAvailableOptions.Size = new System.Drawing.Size(46, 17);
         this._lblAvailableOptions.TabIndex = 3;
         this._lblAvailableOptions.Text = "labelX1";
         // 
         // _lblOptionCode
         // 
         this._lblOptionCode.AutoSize = true;
         this._lblOptionCode.BackgroundStyle.Class = "";
         this._lblOptionCode.Location = new System.Drawing.Point(31, 281);
         this._lblOptionCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._lblOptionCode.Name = "_lblOptionCode";
         this._lblOptionCode.Size = new System.Drawing.Size(46, 17);
         this._lblOptionCode.TabIndex = 4;
         this._lblOptionCode.Text = "labelX2";
         // 
         // _btnClose
         // 
         this._btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
         this._btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
         this._btnClose.Location = new System.Drawing.Point(433, 140);
         this._btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._btnClose.Name = "_btnClose";
         this._btnClose.Size = new System.Drawing.Size(100, 28);
         this._btnClose.TabIndex = 5;
         this._btnClose.Text = "buttonX3";
         this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
         // 
         // _tbToken1
         // 
         this._tbToken1.Border.Class = "TextBoxBorder";
         this._tbToken1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this._tbToken1.Location = new System.Drawing.Point(138, 281);
         this._tbToken1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._tbToken1.Name = "_tbToken1";
         this._tbToken1.Size = new System.Drawing.Size(59, 22);
         this._tbToken1.TabIndex = 6;
         this._tbToken1.TextChanged += new System.EventHandler(this._tbToken1_TextChanged);
         // 
         // _tbToken2
         // 
         this._tbToken2.Border.Class = "TextBoxBorder";
         this._tbToken2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this._tbToken2.Location = new System.Drawing.Point(205, 281);
         this._tbToken2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._tbToken2.Name = "_tbToken2";
         this._tbToken2.Size = new System.Drawing.Size(59, 22);
         this._tbToken2.TabIndex = 7;
         this._tbToken2.TextChanged += new System.EventHandler(this._tbToken2_TextChanged);
         // 
         // _tbToken3
         // 
         this._tbToken3.Border.Class = "TextBoxBorder";
         this._tbToken3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this._tbToken3.Location = new System.Drawing.Point(272, 281);
         this._tbToken3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._tbToken3.Name = "_tbToken3";
         this._tbToken3.Size = new System.Drawing.Size(59, 22);
         this._tbToken3.TabIndex = 8;
         this._tbToken3.TextChanged += new System.EventHandler(this._tbToken3_TextChanged);
         // 
         // _tbToken4
         // 
         this._tbToken4.Border.Class = "TextBoxBorder";
         this._tbToken4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this._tbToken4.Location = new System.Drawing.Point(339, 281);
         this._tbToken4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this._tbToken4.Name = "_tbToken4";
         this._tbToken4.Size = new System.Drawing.Size(59, 22);
         this._tbToken4.TabIndex = 9;
         this._tbToken4.TextChanged += new System.EventHandler(this._tbToken4_TextChanged);
         // 
         // ActivateOptionsForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(587, 327);
         this.ControlBox = false;
         this.Controls.Add(this.tableLayoutPanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this.Name = "ActivateOptionsForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "ActivateOptionsForm";
         this.Load += new System.EventHandler(this.ActivateOptionsForm_Load);
         ((System.ComponentModel.ISupportInitialize)(this._optionsTree)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private DevComponents.DotNetBar.ButtonX _btnActivate;
      private DevComponents.DotNetBar.ButtonX _btnDeactivate;
      private DevComponents.AdvTree.AdvTree _optionsTree;
      private DevComponents.AdvTree.NodeConnector nodeConnector1;
      private DevComponents.DotNetBar.ElementStyle elementStyle1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private DevComponents.DotNetBar.LabelX _lblAvailableOptions;
      private DevComponents.DotNetBar.LabelX _lblOptionCode;
      private DevComponents.DotNetBar.ButtonX _btnClose;
      private DevComponents.DotNetBar.Controls.TextBoxX _tbToken1;
      private DevComponents.DotNetBar.Controls.TextBoxX _tbToken2;
      private DevComponents.DotNetBar.Controls.TextBoxX _tbToken3;
      private DevComponents.DotNetBar.Controls.TextBoxX _tbToken4;
      private DevComponents.DotNetBar.ElementStyle elementStyle2;
      private DevComponents.AdvTree.ColumnHeader CheckBoxColumn;
      private DevComponents.AdvTree.ColumnHeader OptionColumn;
      private DevComponents.AdvTree.Node node1;
   }
}
