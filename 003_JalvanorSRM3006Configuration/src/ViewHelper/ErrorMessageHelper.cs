using System;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration.ViewHelper
{
    /// <summary>
    /// The error message of the library views.
    /// </summary>
    internal static class ErrorMessageHelper
    {
        /// <summary>
        /// Shows the text in an error message box; an empty text shows nothing.
        /// </summary>
        internal static void ShowError(string errorText)
        {
            if (String.IsNullOrEmpty(errorText))
            {
                return;
            }
            MessageBoxView view = new MessageBoxView(errorText, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            view.ShowDialog();
        }
    }
}
