using System;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Asks for a service of a safety evaluation as an axis limit: the services of the shown data
    /// are offered by index and name, the index of the chosen one is the value.
    /// </summary>
    public partial class ParameterServices : ALRITRA2007Form
    {
        /// <summary>
        /// Returned when the dialog ends without OK or with no service chosen.
        /// </summary>
        private const int DefaultServiceValue = 99999999;

        #region Construction and Destruction

        public ParameterServices(IGraphicalZoomData aGraphicalZoomData, string label)
        {
            _label = label;

            InitializeComponent();

            for (int i = 0; i < aGraphicalZoomData.ServiceInfoList.Count; i++)
            {
                comboBoxServices.Items.Add("[" + i.ToString() + "]   " + aGraphicalZoomData.ServiceInfoList[i].ServiceName);
            }

            LocalizeView();
        }

        #endregion

        #region Operations

        private void LocalizeView()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewTitle");
            labelX1.Text = _label;
            btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewCancel");
            btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewOK");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the dialog modally with the service of the given index chosen (rounded to the
        /// nearest index) and blocks until it closes. Returns the index of the chosen service, or
        /// DefaultServiceValue.
        /// </summary>
        public int callParaService(double value)
        {
            int serviceIndex = Convert.ToInt32(value);
            if (serviceIndex >= 0 && serviceIndex < comboBoxServices.Items.Count)
            {
                comboBoxServices.SelectedIndex = serviceIndex;
            }

            if (this.ShowDialog() == DialogResult.OK && comboBoxServices.SelectedIndex >= 0)
            {
                return comboBoxServices.SelectedIndex;
            }
            return DefaultServiceValue;
        }

        #endregion
    }
}
