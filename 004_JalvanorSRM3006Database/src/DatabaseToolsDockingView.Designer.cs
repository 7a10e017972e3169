namespace Jalvanor.SRM3006.Database
{
    partial class DatabaseToolsDockingView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Views.DatabaseWorkspace.DatabaseView.DatabaseToolsDockingManager _toolsDatabaseDockingManager;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._toolsDatabaseDockingManager = new Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView.DatabaseToolsDockingManager();
            this.SuspendLayout();
            // 
            // _toolsDatabaseDockingManager
            // 
            this._toolsDatabaseDockingManager.BarStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this._toolsDatabaseDockingManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this._toolsDatabaseDockingManager.Location = new System.Drawing.Point(0, 0);
            this._toolsDatabaseDockingManager.Name = "_toolsDatabaseDockingManager";
            this._toolsDatabaseDockingManager.ProjectManager = null;
            this._toolsDatabaseDockingManager.Size = new System.Drawing.Size(452, 400);
            this._toolsDatabaseDockingManager.TabIndex = 0;
            // 
            // DatabaseToolsDockingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolsDatabaseDockingManager);
            this.Name = "DatabaseToolsDockingView";
            this.Size = new System.Drawing.Size(452, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
