namespace Jalvanor.SRM3006.Configuration.Views.AntennaGraphView
{
    partial class AntennaGraphView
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
            if (disposing)
            {
                if (_presenter != null && _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tChart = new Steema.TeeChart.TChart();
            this._calibrationLine = new Steema.TeeChart.Styles.FastLine();
            this.SuspendLayout();
            // 
            // _tChart
            // 
            this._tChart.Aspect.View3D = false;
            this._tChart.Axes.Bottom.Title.Caption = "Frequency [MHz]";
            this._tChart.Axes.Bottom.Title.Font.Bold = true;
            this._tChart.Axes.Left.Title.Caption = " ";
            this._tChart.Axes.Left.Title.Font.Bold = true;
            this._tChart.BackColor = System.Drawing.Color.White;
            this._tChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tChart.Header.Text = "";
            this._tChart.Legend.Visible = false;
            this._tChart.Location = new System.Drawing.Point(0, 0);
            this._tChart.Name = "_tChart";
            this._tChart.Series.Add(this._calibrationLine);
            this._tChart.Size = new System.Drawing.Size(400, 300);
            this._tChart.TabIndex = 0;
            this._tChart.Zoomed += new System.EventHandler(this._tChart_Zoomed);
            this._tChart.UndoneZoom += new System.EventHandler(this._tChart_UndoneZoom);
            // 
            // _calibrationLine
            // 
            this._calibrationLine.LinePen.Color = System.Drawing.Color.Red;
            this._calibrationLine.LinePen.Width = 1;
            this._calibrationLine.Title = "calibrationLine";
            this._calibrationLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // AntennaGraphView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tChart);
            this.Name = "AntennaGraphView";
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private Steema.TeeChart.TChart _tChart;
        private Steema.TeeChart.Styles.FastLine _calibrationLine;
    }
}
