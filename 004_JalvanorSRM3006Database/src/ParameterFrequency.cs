using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    /// <summary>
    /// Asks for a value and its unit prefix, e.g. a level limit or threshold: a number box and a
    /// choice of the units offered by the caller.
    /// </summary>
    public partial class ParameterFrequency : ALRITRA2007Form
    {
        /// <summary>
        /// Returned when the dialog ends without OK or the text fails to parse.
        /// </summary>
        private const float DefaultValue = 99999999;

        #region Construction and Destruction

        /// <summary>
        /// The units are offered in the given order, aUnitIndex is chosen first; the label names the
        /// value.
        /// </summary>
        public ParameterFrequency(IList<string> aUnits, int aUnitIndex, string label)
        {
            _label = label;

            InitializeComponent();

            foreach (string unit in aUnits)
            {
                comboBoxUnit.Items.Add(unit);
            }
            if (aUnitIndex >= 0 && aUnitIndex < comboBoxUnit.Items.Count)
            {
                comboBoxUnit.SelectedIndex = aUnitIndex;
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

            ValidatingKeyPressHelper.OnKeyPressOnlyNumericValues(e, this.textBoxX1.Text, this.textBoxX1.SelectionStart, this.textBoxX1.SelectionLength);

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

        /// <summary>
        /// Shows the dialog modally, prefilled with value, and blocks until it closes. Returns the
        /// entered number and, in aUnitIndex, the unit chosen; or DefaultValue.
        /// </summary>
        public float callParaService(double value, out int aUnitIndex)
        {
            textBoxX1.Text = value.ToString();

            DialogResult dlgres = this.ShowDialog();
            aUnitIndex = comboBoxUnit.SelectedIndex;

            float returnvalue;
            if (dlgres == DialogResult.OK && float.TryParse(textBoxX1.Text, out returnvalue))
            {
                return returnvalue;
            }
            return DefaultValue;
        }

        #endregion
    }
}
