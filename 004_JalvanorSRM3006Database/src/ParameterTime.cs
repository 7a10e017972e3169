/*
 * A modal dialog that asks for a positive number of seconds. callParaTime writes a start value
 * into the text box, shows the dialog and turns the way it closed into a double. OK or Enter
 * return the parsed text. Cancel, Escape or text that cannot be parsed return DefaultTimeValue.
 */
using System;

using System.Windows.Forms;



using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database
{
    public partial class ParameterTime : ALRITRA2007Form
    {
        /// <summary>
        /// Returned both when the dialog is cancelled and when its text cannot be parsed, so
        /// callers cannot tell these two cases apart.
        /// </summary>
        private const Double DefaultTimeValue = 99999999.0;

        #region Construction and Destruction

        public ParameterTime(string label)
        {
            // Stored before InitializeComponent so that LocalizeView, which needs the
            // designer-created label, can replace the designer's placeholder text with it.
            _label = label;

            InitializeComponent();

            LocalizeView();
        }

        #endregion // CONSTRUCTION AND DESCTRUCTION

        #region Operations

        private void LocalizeView()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewTitle");
            labelX1.Text = _label;  
            LocalizeButtons();
        }

        private void LocalizeButtons()
        {
            btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewCancel");
            btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonGraphicalZoomPointViewOK");
        }

        private void RegisterEvents()
        {
            LanguagePicker.Instance.SelectedLanguageChanged += SelectedLanguageChanged;
        }

        void SelectedLanguageChanged(object sender, EventArgs e)
        {
            LocalizeView();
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
            char ch = e.KeyChar;

            // Enter is marked handled so the text box does not act on it; e.KeyChar is unchanged,
            // so the Enter check below still sees it.
            if (ch == '\r')
            {
                e.Handled = true;
            }

            // Lets through only keys that keep the text a positive number, judged against the
            // current text and selection.
            ValidatingKeyPressHelper.OnKeyPressOnlyPositiveNumericValues(e, this.textBoxX1.Text, this.textBoxX1.SelectionStart, this.textBoxX1.SelectionLength);

            if (ValidatingKeyPressHelper.TryCheckIfPressedEnter(e.KeyChar))
            {
                SaveValuesAndClose();
            }

            if ((e.KeyChar == (char)Keys.Escape))
            {
                this.Close();
            }
        }

        private void SaveValuesAndClose()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public Double callParaTime(Double value)
        {
            textBoxX1.Text = value.ToString();
            return _dialogresult();
        }


        private Double _dialogresult()
        {
            DialogResult dlgres = DialogResult.None;

            // Blocks until the dialog closes. Cancel and Escape close it without an OK result.
            dlgres = this.ShowDialog();

            Double returnvalue;

            if (dlgres == DialogResult.OK)
            {
                this.Close();
                try
                {
                    // For example, callParaTime(2.5) shows "2.5" and OK returns 2.5. Clearing the
                    // box before OK makes Parse throw, so 99999999.0 is returned.
                    returnvalue = Double.Parse(textBoxX1.Text);
                }
                catch
                {
                    returnvalue = DefaultTimeValue;
                }
            }
            else
            {
                this.Close();
                return DefaultTimeValue;
            }
            return returnvalue;
        }
        #endregion
    }
}
