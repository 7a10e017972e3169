using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Base of the program's dialogs: an Office 2007 styled form whose caption is TitleText.
    /// </summary>
    public class ALRITRA2007Form : Office2007Form
    {
        /// <summary>
        /// Shows the dialog modally. When it closes, the control that had the focus before gets it
        /// back at once, as under Windows, so that the caller finds the focus where the user left
        /// it (Mono gives it back only later, when the window system reports the owner active).
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Control focused = null;
            foreach (Form form in Application.OpenForms)
            {
                focused = focused ?? FindFocused(form);
            }
            DialogResult result = base.ShowDialog();
            if (focused != null && !focused.IsDisposed)
            {
                focused.Focus();
            }
            return result;
        }

        private static Control FindFocused(Control control)
        {
            if (!control.ContainsFocus)
            {
                return null;
            }
            foreach (Control child in control.Controls)
            {
                Control focused = FindFocused(child);
                if (focused != null)
                {
                    return focused;
                }
            }
            return control;
        }
    }
}
