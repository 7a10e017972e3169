using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls;
namespace Jalvanor.SRM3006.Database
{
    partial class DatabaseInfoView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != _presenter)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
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
            this._panelExBackGround = new DevComponents.DotNetBar.PanelEx();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._infoNote = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.DatabaseInfoNoteControl();
            this._infoLocation = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.DatabaseInfoLocationControl();
            this._infoImages = new Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls.DatabaseInfoImageControl();
            this._labelViewEmpty = new System.Windows.Forms.Label();
            this._panelExBackGround.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelExBackGround
            // 
            this._panelExBackGround.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._panelExBackGround.CanvasColor = System.Drawing.SystemColors.Control;
            this._panelExBackGround.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._panelExBackGround.Controls.Add(this._tableLayoutPanel);
            this._panelExBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelExBackGround.Location = new System.Drawing.Point(0, 0);
            this._panelExBackGround.Margin = new System.Windows.Forms.Padding(0);
            this._panelExBackGround.Name = "_panelExBackGround";
            this._panelExBackGround.Size = new System.Drawing.Size(294, 674);
            this._panelExBackGround.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._panelExBackGround.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._panelExBackGround.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._panelExBackGround.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._panelExBackGround.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._panelExBackGround.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._panelExBackGround.Style.GradientAngle = 90;
            this._panelExBackGround.TabIndex = 1;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._infoNote, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._infoLocation, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._infoImages, 0, 2);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(294, 674);
            this._tableLayoutPanel.TabIndex = 1;
            // 
            // _infoNote
            // 
            this._infoNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._infoNote.AutoSize = true;
            this._infoNote.BackColor = System.Drawing.Color.Transparent;
            this._infoNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._infoNote.ControlHeight = 152;
            this._infoNote.Location = new System.Drawing.Point(0, 0);
            this._infoNote.Margin = new System.Windows.Forms.Padding(0);
            this._infoNote.Name = "_infoNote";
            this._infoNote.Size = new System.Drawing.Size(294, 156);
            this._infoNote.TabIndex = 0;
            this._infoNote.OnSave += new System.EventHandler(this._infoNote_OnSave);
            this._infoNote.OnControlHeightChanged += new System.EventHandler(this.Clients_SizeChanged);
            this._infoNote.OnClear += new System.EventHandler(this._infoNote_OnClear);
            // 
            // _infoLocation
            //
            this._infoLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._infoLocation.AutoSize = true;
            this._infoLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._infoLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._infoLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._infoLocation.ControlHeight = 342;
            this._infoLocation.Location = new System.Drawing.Point(0, 156);
            this._infoLocation.Margin = new System.Windows.Forms.Padding(0);
            this._infoLocation.Name = "_infoLocation";
            this._infoLocation.Size = new System.Drawing.Size(294, 328);
            this._infoLocation.TabIndex = 1;
            this._infoLocation.OnLearn += new System.EventHandler(this._infoLocation_OnLearn);
            this._infoLocation.OnLocationInfoChanged += new System.EventHandler(this._infoLocation_OnLocationInfoChanged);
            this._infoLocation.OnControlHeightChanged += new System.EventHandler(this.Clients_SizeChanged);
            this._infoLocation.OnShowInBrowser += new System.EventHandler(this._infoLocation_OnShowInBrowser);
            // 
            // _infoImages
            // 
            this._infoImages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._infoImages.AutoSize = true;
            this._infoImages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._infoImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this._infoImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._infoImages.ControlHeight = 524;
            this._infoImages.Location = new System.Drawing.Point(0, 484);
            this._infoImages.Margin = new System.Windows.Forms.Padding(0);
            this._infoImages.MinimumSize = new System.Drawing.Size(250, 2);
            this._infoImages.Name = "_infoImages";
            this._infoImages.Size = new System.Drawing.Size(294, 526);
            this._infoImages.TabIndex = 2;
            this._infoImages.OnControlHeightChanged += new System.EventHandler(this.Clients_SizeChanged);
            // 
            // _labelViewEmpty
            // 
            this._labelViewEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelViewEmpty.Location = new System.Drawing.Point(0, 0);
            this._labelViewEmpty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelViewEmpty.Name = "_labelViewEmpty";
            this._labelViewEmpty.Size = new System.Drawing.Size(294, 674);
            this._labelViewEmpty.TabIndex = 4;
            this._labelViewEmpty.Text = "Nothing to display!";
            this._labelViewEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DatabaseInfoView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._panelExBackGround);
            this.Controls.Add(this._labelViewEmpty);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DatabaseInfoView";
            this.Size = new System.Drawing.Size(294, 674);
            this._panelExBackGround.ResumeLayout(false);
            this._panelExBackGround.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx _panelExBackGround;

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private DatabaseInfoNoteControl _infoNote;
        private DatabaseInfoLocationControl _infoLocation;
        private DatabaseInfoImageControl _infoImages;

        private System.Windows.Forms.Label _labelViewEmpty;
    }
}
