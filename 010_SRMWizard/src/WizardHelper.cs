/*
 * Styles a WinForms dialog and the DotNetBar Wizard that fills it. The constructor stores both and
 * hooks the wizard's VisibleChanged event. InitWizardForm sets the form's window chrome and then
 * cascades into wizard layout, footer button colors and per-page settings, in that order. Only
 * pages already in WizardPages when InitWizardForm runs are styled. The visibility handler
 * detaches itself on its first call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Windows.Forms.SRMWizard.Properties;


namespace SRMWizard
{
    public class WizardHelper
    {
        private readonly Wizard _wizard;
        private readonly Form _wizardForm;

        /// <summary>
        /// The wizard must be non-null here, because the subscription happens at once with no null
        /// check.
        /// </summary>
        public WizardHelper(Form wizardForm, Wizard wizard)
        {
            _wizardForm = wizardForm;
            _wizard = wizard;
            RegisterWizardEvents(wizard);
        }

        public void InitWizardForm()
        {
            // With no form, the method returns before InitWizard, so the wizard is left unstyled
            // as well.
            if (_wizardForm == null)
            {
                return;
            }

            _wizardForm.AutoScaleMode = AutoScaleMode.Dpi;
            _wizardForm.BackColor = Globals.ControlBackgroundColor;
            _wizardForm.ControlBox = false;
            _wizardForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            _wizardForm.MaximizeBox = false;
            _wizardForm.MinimizeBox = false;
            _wizardForm.ShowIcon = false;
            _wizardForm.ShowInTaskbar = false;
            _wizardForm.StartPosition = FormStartPosition.CenterParent;
            _wizardForm.TopMost = false;
            InitWizard(_wizard);
        }

        private void InitWizard(Wizard wizard)
        {
            if (wizard == null)
            {
                return;
            }

            // Suspending layout batches the many property changes below into one layout pass;
            // ResumeLayout(true) then applies that pending layout.
            wizard.SuspendLayout();
            wizard.BackColor = Globals.ControlBackgroundColor;
            wizard.Cursor = Cursors.Default;
            wizard.Dock = DockStyle.Fill;
            wizard.HeaderDescriptionVisible = false;
            wizard.HeaderHeight = 90;
            // The header image is hidden while its image, size and alignment are assigned, then
            // shown again once they are all set.
            wizard.HeaderImageVisible = false;
            wizard.HeaderImage = Resources.JalvanorLogo;
            // The size comes from the image's own pixel width and height, so the logo is drawn at
            // its native size.
            wizard.HeaderImageSize = new Size(wizard.HeaderImage.Width,wizard.HeaderImage.Height);
            wizard.HeaderImageAlignment = eWizardTitleImageAlignment.Left;
            wizard.HeaderImageVisible = true;
            wizard.HeaderCaptionFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            wizard.HelpButtonVisible = false;
            wizard.ForeColor = Color.FromArgb(15, 57, 129);
            wizard.ButtonStyle = eWizardStyle.Office2007;
            wizard.HeaderStyle.BackColor = Color.Transparent;
            wizard.HeaderStyle.BorderBottomColor = Color.Transparent;
            wizard.HeaderStyle.BorderBottom = eStyleBorderType.Solid;
            wizard.HeaderStyle.BorderBottomColor = Color.FromArgb(121, 157, 182);
            wizard.HeaderStyle.BorderBottomWidth = 1;
            wizard.HeaderStyle.BorderLeftWidth = 1;
            wizard.HeaderStyle.BorderTopWidth = 1;
            wizard.HeaderStyle.BorderRightWidth = 1;
            wizard.HeaderStyle.BorderWidth = 1;
            wizard.FooterStyle.BackColor = Color.Transparent;
            wizard.ResumeLayout(true);
            // Runs after layout resumes and walks the wizard's current child controls.
            ChangeButtonStyle(wizard);
            InitWizardPages(_wizard);
        }

        /// <summary>
        /// Because Wizard style is ignored make the change manually
        /// </summary>
        /// <param name="wizard"></param>
        private static void ChangeButtonStyle(Wizard wizard)
        {
            if (wizard == null)
            {
                return;
            }

            // Sets ButtonStyle again before the buttons are recolored by hand.
            wizard.ButtonStyle = eWizardStyle.Office2007;
            // Only panels that are direct children of the wizard are searched, and only one level
            // into each, so a ButtonX nested deeper keeps its color.
            foreach (Control control in wizard.Controls)
            {
                if (control is PanelControl)
                {
                    var panel = (PanelControl)control;
                    foreach (Control item in panel.Controls)
                    {
                        var buttonX = item as ButtonX;
                        if (buttonX != null)
                        {
                            buttonX.ColorTable = eButtonColor.OrangeWithBackground;
                        }
                    }
                }
            }
        }

        private static void InitWizardPages(Wizard wizard)
        {
            // Pages added after this call are not touched.
            foreach (WizardPage page in wizard.WizardPages)
            {
                // Anchoring to all four sides makes each page stretch with the wizard when the
                // resizable form changes size.
                page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))); 
                page.AntiAlias = false;
                page.BackColor = Color.Transparent;
                page.ColorSchemeStyle = eDotNetBarStyle.Office2007;
                page.HelpButtonVisible = eWizardButtonState.True;
            }
        }

        private void RegisterWizardEvents(Wizard wizard)
        {
            wizard.VisibleChanged += WizardVisibleChanged;
        }

        /// <summary>
        /// Redraw wizard if control gets visible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void WizardVisibleChanged(Object sender, EventArgs e)
        {
            var wizard = (Wizard)sender;
            // Unsubscribing first makes the handler run once per registration. If that first
            // change hides the wizard, the header is never refreshed by this handler.
            wizard.VisibleChanged -= WizardVisibleChanged;
            if (wizard.Visible)
            {
                // Assigning the alignment its own current value leaves it unchanged; only the
                // setter's side effects matter here.
                wizard.HeaderImageAlignment = wizard.HeaderImageAlignment;
            }
        }
    }
}
