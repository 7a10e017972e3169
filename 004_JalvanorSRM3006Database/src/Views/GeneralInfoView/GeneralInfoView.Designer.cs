namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    partial class GeneralInfoView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null )
                {
                    if (_presenter.WorkItem != null)
                    {
                        _presenter.WorkItem.Items.Remove(this);
                    }
                }

				if (_presenter != null)
				{
					_presenter.Dispose();
				}

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._panel = new DevComponents.DotNetBar.PanelEx();
            this._generalInfo = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._generalInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.AutoScroll = true;
            this._panel.CanvasColor = System.Drawing.SystemColors.Control;
            this._panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this._panel.Controls.Add(this._generalInfo);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(301, 237);
            this._panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._panel.TabIndex = 0;
            this._panel.Text = "GeneralInfoView";
            // 
            // _generalInfo
            // 
            this._generalInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this._generalInfo.AllowDrop = true;
            this._generalInfo.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this._generalInfo.BackgroundStyle.Class = "TreeBorderKey";
            this._generalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalInfo.DragDropEnabled = false;
            this._generalInfo.DragDropNodeCopyEnabled = false;
            this._generalInfo.ExpandWidth = 0;
            this._generalInfo.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._generalInfo.GridRowLines = true;
            this._generalInfo.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._generalInfo.Location = new System.Drawing.Point(0, 0);
            this._generalInfo.Name = "_generalInfo";
            this._generalInfo.NodesConnector = this.nodeConnector1;
            this._generalInfo.NodeStyle = this.elementStyle1;
            this._generalInfo.PathSeparator = ";";
            this._generalInfo.Size = new System.Drawing.Size(301, 237);
            this._generalInfo.Styles.Add(this.elementStyle1);
            this._generalInfo.TabIndex = 0;
            this._generalInfo.Text = "advTree1";
            this._generalInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._generalInfo_KeyPress);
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
            // GeneralInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Name = "GeneralInfoView";
            this.Size = new System.Drawing.Size(301, 237);
            this.VisibleChanged += new System.EventHandler(this.GeneralInfoView_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.GeneralInfoView_SizeChanged);
            this._panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._generalInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private DevComponents.DotNetBar.PanelEx _panel;
		private DevComponents.AdvTree.AdvTree _generalInfo;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
    }
}
