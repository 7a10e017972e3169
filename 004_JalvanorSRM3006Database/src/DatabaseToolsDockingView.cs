/*
 * Hosts a docking manager that fills the control and leaves its logic to a presenter, which
 * ObjectBuilder creates and injects through the write-only Presenter property. The setter links
 * the presenter back to this view, OnLoad signals readiness, and Dispose removes the view from the
 * presenter's WorkItem before disposing the presenter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView;


namespace Jalvanor.SRM3006.Database
{
	[SmartPart]
    public partial class DatabaseToolsDockingView : UserControl, IDatabaseToolsDockingView
	{
		private DatabaseToolsDockingViewPresenter _presenter;

		protected override void Dispose(bool disposing)
		{

			if (disposing)
			{
				// The view is removed while the presenter is still usable, because its WorkItem is
				// reached through the presenter.
				if (this._presenter != null && this._presenter.WorkItem != null)
					this._presenter.WorkItem.Items.Remove(this);

				if (this._presenter != null)
					this._presenter.Dispose();

				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);

		}

		public DatabaseToolsDockingView()
		{
			InitializeComponent();

            _toolsDatabaseDockingManager.Name = "MainDatabaseDetailWorkspace";

        }
        protected override void OnLoad(EventArgs e)
        {
            // The Presenter property must be set before loading, or this dereferences null.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

		public DatabaseToolsDockingManager Workspace
		{
			get { return this._toolsDatabaseDockingManager; }
		}
		[CreateNew]
        public DatabaseToolsDockingViewPresenter Presenter
		{
			set 
			{
				this._presenter = value;
                this._presenter.View = (IDatabaseToolsDockingView)this;
			}
		}
	}
}
