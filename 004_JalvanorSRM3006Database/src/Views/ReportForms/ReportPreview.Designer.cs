namespace Jalvanor.SRM3006.Database.Views.ReportForms
{
    partial class ReportPreview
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
            this._genericGraphControl = new Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.GenericGraphControl(800, 600);
            this.SuspendLayout();
            // 
            // _genericGraphControl
            // 
            this._genericGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._genericGraphControl.Location = new System.Drawing.Point(0, 0);
            this._genericGraphControl.Name = "_genericGraphControl";
            this._genericGraphControl.Size = new System.Drawing.Size(800, 600);
            this._genericGraphControl.TabIndex = 0;
            // 
            // ReportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this._genericGraphControl);
            this.Name = "ReportPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report preview";
            this.ResumeLayout(false);

        }

        #endregion

        private Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls.GenericGraphControl _genericGraphControl;
    }
}
