/*
 * Builds a modal message dialog by hand, measuring the text and placing an optional system icon, a
 * label and a row of buttons at fixed pixel spacing. The constructor works left to right, icon
 * first, then text, and sizes the client area to fit whichever is wider, the content or the button
 * row. Button captions are looked up by text ID in the current language, and each button carries
 * the DialogResult the dialog ends with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// The program's message box: a modal dialog with the text, an icon and the buttons asked for.
    /// ShowDialog returns the DialogResult of the button pressed.
    /// </summary>
    public class MessageBoxView : Form
    {
        /// <summary>
        /// Margin in pixels around the content and between the icon, the text and the button row.
        /// </summary>
        private const int EdgeSpace = 12;
        /// <summary>
        /// Width in pixels at which the text wraps onto further lines.
        /// </summary>
        private const int MaximumTextWidth = 480;
        private static readonly Size ButtonSize = new Size(80, 25);

        /// <summary>
        /// A message with an OK button, no icon and the program's name as caption.
        /// </summary>
        public MessageBoxView(string text)
            : this(text, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.None)
        {
        }

        public MessageBoxView(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Every position is set explicitly, so layout is held while controls are added and
            // resumed without a layout pass.
            SuspendLayout();
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            // Scaling is off so the pixel positions computed below stay as placed.
            AutoScaleMode = AutoScaleMode.None;

            int left = EdgeSpace;
            int contentHeight = 0;
            Icon systemIcon = GetSystemIcon(icon);
            if (systemIcon != null)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = systemIcon.ToBitmap();
                pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBox.Location = new Point(EdgeSpace, EdgeSpace);
                Controls.Add(pictureBox);
                // The text starts right of the icon: for an icon 32 pixels wide, left becomes 12 +
                // 32 + 12 = 56.
                left += pictureBox.Width + EdgeSpace;
                contentHeight = pictureBox.Height;
            }

            Label label = new Label();
            label.Text = text;
            label.AutoSize = false;
            label.UseMnemonic = false;
            // Measured with word wrapping at the maximum width, with a null text measured as
            // empty; the label is made 4 pixels larger each way than the measured size.
            Size textSize = TextRenderer.MeasureText(text ?? String.Empty, Font, new Size(MaximumTextWidth, 0), TextFormatFlags.WordBreak);
            label.Size = new Size(textSize.Width + 4, textSize.Height + 4);
            label.Location = new Point(left, EdgeSpace);
            Controls.Add(label);
            contentHeight = Math.Max(contentHeight, label.Height);

            List<Button> buttonList = CreateButtons(buttons);
            // Buttons sit 6 pixels apart: three buttons need 3 * 80 + 2 * 6 = 252 pixels.
            int buttonsWidth = buttonList.Count * ButtonSize.Width + (buttonList.Count - 1) * 6;
            // For example, icon and text give 56 + 200 + 12 = 268, the button row 252 + 24 = 276,
            // so the client width is 276.
            int clientWidth = Math.Max(left + label.Width + EdgeSpace, buttonsWidth + 2 * EdgeSpace);
            int buttonTop = EdgeSpace + contentHeight + EdgeSpace;
            // The button row is right-aligned: in that example it starts at 276 - 12 - 252 = 12.
            int buttonLeft = clientWidth - EdgeSpace - buttonsWidth;
            foreach (Button button in buttonList)
            {
                button.Size = ButtonSize;
                button.Location = new Point(buttonLeft, buttonTop);
                Controls.Add(button);
                buttonLeft += ButtonSize.Width + 6;
            }
            // The height covers the top margin, the taller of icon and text, the gap, the buttons
            // and the bottom margin.
            ClientSize = new Size(clientWidth, buttonTop + ButtonSize.Height + EdgeSpace);
            ResumeLayout(false);
        }

        /// <summary>
        /// The buttons in their usual order; Enter presses the first, Escape the one that backs out.
        /// Without a way to back out (Yes/No) the close box is hidden.
        /// </summary>
        private List<Button> CreateButtons(MessageBoxButtons buttons)
        {
            List<Button> buttonList = new List<Button>();
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    buttonList.Add(CreateButton("ID_ButtonOk", DialogResult.OK));
                    buttonList.Add(CreateButton("ID_ButtonCancel", DialogResult.Cancel));
                    CancelButton = buttonList[1];
                    break;
                case MessageBoxButtons.YesNo:
                    buttonList.Add(CreateButton("ID_YesButtonMessageBox", DialogResult.Yes));
                    buttonList.Add(CreateButton("ID_NoButtonMessageBox", DialogResult.No));
                    ControlBox = false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttonList.Add(CreateButton("ID_YesButtonMessageBox", DialogResult.Yes));
                    buttonList.Add(CreateButton("ID_NoButtonMessageBox", DialogResult.No));
                    buttonList.Add(CreateButton("ID_ButtonCancel", DialogResult.Cancel));
                    CancelButton = buttonList[2];
                    break;
                default:
                    buttonList.Add(CreateButton("ID_ButtonOk", DialogResult.OK));
                    CancelButton = buttonList[0];
                    break;
            }
            AcceptButton = buttonList[0];
            return buttonList;
        }

        private static string ProgramName
        {
            get
            {
                Assembly program = Assembly.GetEntryAssembly();
                // Without an entry assembly the caption is left empty.
                return program != null ? program.GetName().Name : String.Empty;
            }
        }

        private static Button CreateButton(string textId, DialogResult result)
        {
            Button button = new Button();
            // The caption is looked up by its text ID in the current language.
            button.Text = LanguagePicker.Instance.GetValueForID(textId);
            button.DialogResult = result;
            return button;
        }

        private static Icon GetSystemIcon(MessageBoxIcon icon)
        {
            // Hand and Stop share Error's value, Asterisk Information's and Exclamation Warning's,
            // so they map the same way; None gives no icon and the text starts at the left margin.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
