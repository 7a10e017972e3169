using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl
{
    /// <summary>
    /// Key press filters for text boxes that take numbers. A key is let through when the text it
    /// would give (typed over the selection) is still the start of a number; the decimal separator
    /// is the one of the current culture, which the boxes' values are parsed with. Control keys
    /// (backspace, copy, paste, Enter) always pass.
    /// </summary>
    public static class ValidatingKeyPressHelper
    {
        public static void OnKeyPressOnlyNumericValues(KeyPressEventArgs e, string text, int selectionStart, int selectionLength)
        {
            Filter(e, text, selectionStart, selectionLength, true);
        }

        public static void OnKeyPressOnlyPositiveNumericValues(KeyPressEventArgs e, string text, int selectionStart, int selectionLength)
        {
            Filter(e, text, selectionStart, selectionLength, false);
        }

        /// <summary>
        /// A frequency is a positive number.
        /// </summary>
        public static void OnKeyPressOnlyPositiveNumericValuesFrequence(KeyPressEventArgs e, string text, int selectionStart, int selectionLength)
        {
            Filter(e, text, selectionStart, selectionLength, false);
        }

        public static bool TryCheckIfPressedEnter(char keyChar)
        {
            return keyChar == (char)Keys.Enter;
        }

        private static void Filter(KeyPressEventArgs e, string text, int selectionStart, int selectionLength, bool allowNegative)
        {
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            text = text ?? string.Empty;
            selectionStart = System.Math.Max(0, System.Math.Min(selectionStart, text.Length));
            selectionLength = System.Math.Max(0, System.Math.Min(selectionLength, text.Length - selectionStart));
            string result = text.Remove(selectionStart, selectionLength).Insert(selectionStart, e.KeyChar.ToString());

            string decimalSeparator = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            string pattern = "^" + (allowNegative ? "-?" : string.Empty) + "[0-9]*(" + decimalSeparator + "[0-9]*)?$";
            e.Handled = !Regex.IsMatch(result, pattern);
        }
    }
}
