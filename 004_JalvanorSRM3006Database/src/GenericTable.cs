/*
 * A table view hosted as a smart part and driven by a presenter. The presenter is injected through
 * the Presenter setter and told when the control loads. It then pushes data in through ShowTable,
 * UpdateTable or ClearTable.
 */
using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;


using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;


namespace Jalvanor.SRM3006.Database
{
    [SmartPart]
    public partial class GenericTable : System.Windows.Forms.UserControl, IGenericTable
    {
        #region Members

        private IGenericTableData _genericTableData;
        private GenericTablePresenter _presenter;

        #endregion

        #region Construction and Destruction 

        [CreateNew]
        public GenericTablePresenter Presenter
        {
            set 
            {
                _presenter = value;
                // Links the view back to the presenter; OnLoad relies on this setter having run
                // before the control loads.
                _presenter.View = this;
            }
        }

        public GenericTable()
        {
            // Any exception from building the controls or clearing the table is swallowed, so
            // construction itself never throws.
            try
            {
                InitializeComponent();

                ClearTable();
            }
            catch{ }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Throws if no presenter was injected before the control loads.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        #endregion

        #region Operations

        public void ClearTable()
        {
            _genericTableControl.Clear();
        }

        public void ShowTable(IGenericTableData aGenericTableData)
        {
            _genericTableData = aGenericTableData;

            _genericTableControl.Show(_genericTableData);
        }

        public void LocalizeThis()
        {
            // Guards the case where the control was never created, for example when
            // InitializeComponent failed in the constructor.
            if (_genericTableControl != null)
            {
                _genericTableControl.LocalizeThis();
            }
        }
        public void UpdateTable(IGenericTableData aGenericTableData)
        {
            // Only the stored data changes here; the control is re-localized but is not passed the
            // new data.
            _genericTableData = aGenericTableData;

            LocalizeThis();
        }

        #endregion

        private void _genericTableControl_Load(object sender, EventArgs e)
        {

        }
    }
}
