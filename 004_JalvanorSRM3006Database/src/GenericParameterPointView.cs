using System;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl;

using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Asks for one frequency point of a zoom or integration range, in MHz. The row says which
    /// point is asked for and names it.
    /// </summary>
    public partial class GenericParameterPointView : ALRITRA2007Form
    {
        #region Construction and Destruction

        /// <summary>
        /// The title becomes the dialog's caption.
        /// </summary>
        public GenericParameterPointView(GraphicalZoomRowIndex aRowIndex, GraphicalZoomSettings aSettings, string aTitle)
        {
            InitializeComponent();

            Text = aTitle;
            SetRow(aRowIndex);
            btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewCancel");
            btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewOK");
        }

        #endregion

        #region Operations

        /// <summary>
        /// Shows the dialog for the row, prefilled with the number of a formatted frequency such as
        /// "2 400.5 MHz", or with aDefault when aValue holds none. Returns the entered number in MHz,
        /// or "" when the dialog ends without OK.
        /// </summary>
        public string _callParaPointDialog(GraphicalZoomRowIndex aRowIndex, string aValue, string aDefault)
        {
            string unit;
            return _callParaPointDialogMHz(aRowIndex, JalvanorConverter.GetFormattedValueOnly(aValue, out unit), aDefault);
        }

        /// <summary>
        /// Shows the dialog for the row, prefilled with a number in MHz, or with aDefault when aValue
        /// is empty. Returns the entered number in MHz, or "" when the dialog ends without OK.
        /// </summary>
        public string _callParaPointDialogMHz(GraphicalZoomRowIndex aRowIndex, string aValue, string aDefault)
        {
            SetRow(aRowIndex);
            textBoxX1.Text = string.IsNullOrEmpty(aValue) ? aDefault : aValue;

            if (this.ShowDialog() == DialogResult.OK)
            {
                return textBoxX1.Text.Trim();
            }
            return string.Empty;
        }

        private void SetRow(GraphicalZoomRowIndex aRowIndex)
        {
            switch (aRowIndex)
            {
                case GraphicalZoomRowIndex.VerticalMin:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomYMinimum");
                    break;
                case GraphicalZoomRowIndex.VerticalMax:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomYMaximum");
                    break;
                case GraphicalZoomRowIndex.FrequencyMin:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMinimum");
                    break;
                case GraphicalZoomRowIndex.FrequencyMax:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMaximum");
                    break;
                case GraphicalZoomRowIndex.Cent:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_IntegrationFintCent");
                    break;
                case GraphicalZoomRowIndex.Span:
                    labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_IntegrationFintSpan");
                    break;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            SaveValuesAndClose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBoxX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }

            ValidatingKeyPressHelper.OnKeyPressOnlyPositiveNumericValuesFrequence(e, this.textBoxX1.Text, this.textBoxX1.SelectionStart, this.textBoxX1.SelectionLength);

            if (ValidatingKeyPressHelper.TryCheckIfPressedEnter(e.KeyChar))
            {
                SaveValuesAndClose();
            }
        }

        private void SaveValuesAndClose()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
