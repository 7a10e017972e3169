using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using System;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView
{
    /// <summary>
    /// the ToolStrip docking window of the database mode
    /// </summary>
    [SmartPart]
    public partial class DatabaseTSDockingView : UserControl, IDatabaseTSDockingView
    {
        /// <summary>
        /// the presenter of this view
        /// </summary>
        DatabaseTSDockingViewPresenter _presenter;

        /// <summary>
        /// required component class for the VS designer
        /// </summary>
        private IContainer components;

        /// <summary>
        /// the docking manager used in this view
        /// </summary>
        private DatabaseTSDockingManager _tsDatabaseDockingManager;

        #region SMART PART OVERRIDES
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        [CreateNew]
        public DatabaseTSDockingViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region COMPONENT DESIGNER GENERATED CODE

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _tsDatabaseDockingManager = new DatabaseTSDockingManager();
            this.SuspendLayout();
            // 
            // _tsDatabaseDockingManager
            // 
            _tsDatabaseDockingManager.BarStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            _tsDatabaseDockingManager.Dock = DockStyle.Fill;
            _tsDatabaseDockingManager.Location = new System.Drawing.Point(0, 0);
            _tsDatabaseDockingManager.Name = "_tsDatabaseDockingManager";
            _tsDatabaseDockingManager.ProjectManager = null;
            _tsDatabaseDockingManager.Size = new System.Drawing.Size(780, 444);
            _tsDatabaseDockingManager.TabIndex = 0;
            // 
            //DatabaseTSDockingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_tsDatabaseDockingManager);
            this.Name = "DatabaseTSDockingView";
            this.Size = new System.Drawing.Size(780, 444);
            this.ResumeLayout(false);
        }
        #endregion

        #region CONSTRUCTION
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseTSDockingView"/> class.
        /// </summary>
        public DatabaseTSDockingView()
        {
            InitializeComponent();
            _tsDatabaseDockingManager.Name = "MainDatabaseDetailWorkspace";
        }
        #endregion

        #region PROTECTED METHODS
        /// <summary>
        /// Raises the <see cref="E:Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Gets the database docking manager.
        /// </summary>
        /// <value>The database docking manager.</value>
        public DatabaseTSDockingManager Workspace
        {
            get
            {
                return _tsDatabaseDockingManager;
            }
        }
        #endregion
    }


}
