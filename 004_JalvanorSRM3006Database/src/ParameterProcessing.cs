/*
 * Shows a small modal dialog that asks for one number and returns it as a float.
 * callParaProcessing fills the text box with the given factor, shows the form and, once it closes,
 * parses the text. The OK button and the Enter key both go through SaveValuesAndClose, which sets
 * DialogResult to OK; the cancel button closes without doing so. Every keystroke in the box first
 * passes through a helper named for positive numeric input.
 */
using System;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Asks for the extrapolation factor of the post-processing.
    /// </summary>
    public partial class ParameterProcessing : ALRITRA2007Form
    {
        /// <summary>
        /// Returned when the dialog ends without OK or the text fails to parse.
        /// </summary>
        private const float DefaultFactorValue = 100000000;

        #region Construction and Destruction

        public ParameterProcessing()
        {
            // The controls must exist before LocalizeView replaces their placeholder texts.
            InitializeComponent();

            LocalizeView();
        }

        #endregion

        #region Operations

        private void LocalizeView()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_PostProcessingTitleText");
            labelX1.Text = LanguagePicker.Instance.GetValueForID("ID_PostProcessingExptrapolationFactor");
            btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewCancel");
            btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewOK");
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
            // Enter is marked handled here, yet it is still checked below so that it confirms the
            // dialog.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }

            ValidatingKeyPressHelper.OnKeyPressOnlyPositiveNumericValues(e, this.textBoxX1.Text, this.textBoxX1.SelectionStart, this.textBoxX1.SelectionLength);

            if (ValidatingKeyPressHelper.TryCheckIfPressedEnter(e.KeyChar))
            {
                SaveValuesAndClose();
            }
        }

        private void SaveValuesAndClose()
        {
            // Setting OK here is what makes ShowDialog in callParaProcessing return OK; a modal
            // form closed with no result reports Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shows the dialog modally, prefilled with the current factor, and blocks until it closes.
        /// Returns the entered factor, or DefaultFactorValue.
        /// </summary>
        public float callParaProcessing(float aFactor)
        {
            // ToString and TryParse both use the current culture, so an unchanged value survives.
            // For example, 2.5 shows as "2.5" and returns 2.5, while Cancel or an empty box
            // returns DefaultFactorValue.
            textBoxX1.Text = aFactor.ToString();

            float returnvalue;
            if (this.ShowDialog() == DialogResult.OK && float.TryParse(textBoxX1.Text, out returnvalue))
            {
                return returnvalue;
            }
            return DefaultFactorValue;
        }

        #endregion
    }
}
