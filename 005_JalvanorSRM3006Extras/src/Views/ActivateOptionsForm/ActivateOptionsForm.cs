/*
 * Shows the options a device offers and lets the user switch them on with a code split over four
 * text boxes, or switch them off. On load, FetchNewDataAndShow asks the communication manager for
 * the options through ReadOptions, and FillData rebuilds the tree with one node per option, each
 * tagged with its DeviceOption. Selecting a node or typing into the code boxes re-evaluates which
 * buttons are enabled. After each successful activation or deactivation the whole list is read
 * again, so the tree reflects the device's new state. The manager may be null, and then each
 * helper that talks to the device reports failure with an empty error message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;

using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls;


namespace Jalvanor.SRM3006.Extras.Views.ActivateOptionsForm
{
   public partial class ActivateOptionsForm : ALRITRA2007Form
   {
      /// <summary>
      /// Each box takes four characters, so a complete code is 16 characters; the same value is the
      /// length that triggers auto-advance and the one ActivateActivateButton requires in every
      /// box.
      /// </summary>
      private const Int32 numberCharactersPerToken = 4;

      /// <summary>
      /// Null when the parameterless constructor is used; ReadOptions, ActivateOption and
      /// DeactivateOption then return false without calling anything.
      /// </summary>
      private readonly ICommunicationManagerService _cm;

      #region Constructor (2)
      /// <summary>
      /// public ctor initializes the dialog without a communication manager object
      /// </summary>
      public ActivateOptionsForm() : this(null)
      {}

      /// <summary>
      /// public ctor initializes the dialog using the communication manager object
      /// </summary>
      /// <param name="manager">communication manager object</param>
      public ActivateOptionsForm(ICommunicationManagerService manager)
      {
         // Must run first, because every following call reads or sets controls created here.
         this.InitializeComponent();

         // The designer node carries no DeviceOption tag, so the two button checks below both find
         // no selected option and leave Activate and Deactivate disabled.
         this.InitView();
         this.ActivateActivateButton();
         this.ActivateDeactivateButton();
         this.LocalizeView();

         // Assigned last; none of the setup calls above read the manager.
         this._cm = manager;
      }
      #endregion


      #region public interface (0)
      #endregion


      #region protected interface (0)
      #endregion


      #region private implementation (24)
      private void InitView()
      {
         RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
         this.BackColor = Globals.ControlBackgroundColor;

         // MaxLength stops typing at four characters, so a box can reach but never exceed the
         // auto-advance length.
         this._tbToken1.MaxLength = numberCharactersPerToken;
         this._tbToken2.MaxLength = numberCharactersPerToken;
         this._tbToken3.MaxLength = numberCharactersPerToken;
         this._tbToken4.MaxLength = numberCharactersPerToken;
      }

      private void LocalizeView()
      {
         this.TitleText = LanguagePicker.Instance.GetValueForID("ID_ActivateOptionsTitle");
         this.Text = LanguagePicker.Instance.GetValueForID("ID_ActivateOptionsTitle");

         this._btnActivate.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonActivate");
         this._btnDeactivate.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonDeactivate");
         this._btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonClose");

         this._lblAvailableOptions.Text = LanguagePicker.Instance.GetValueForID("ID_AvailableOptions");
         this._lblOptionCode.Text = LanguagePicker.Instance.GetValueForID("ID_OptionCode");
      }

      private void FillData(List<DeviceOption> options)
      {
         // Cleared before the null check, so a failed read leaves an empty list instead of stale
         // entries, including the designer's placeholder node.
         this._optionsTree.Nodes.Clear();
         if (options == null)
            return;

         foreach (DeviceOption o in options)
         {
            Node node = new Node();
            // Emptied so the checkbox cell lands in the first column and the name in the second,
            // matching the two column headers.
            node.Cells.Clear();

            Cell cellCheckBox = new Cell();
            cellCheckBox.CheckBoxVisible = true;
            // The checkbox only displays state; the BeforeCheck handler also rejects user toggles.
            cellCheckBox.Enabled = false;
            node.Cells.Add(cellCheckBox);

            Cell cellOption = new Cell(o.Name);
            node.Cells.Add(cellOption);
            // The tag is how GetSelectedOption maps the selected node back to its option.
            node.Tag = o;

            // Checked only for Active options; any other state shows an unchecked box.
            cellCheckBox.Checked = (o.State == OptionState.Active);

            node.Editable = false;

            this._optionsTree.Nodes.Add(node);
         }
      }

      private Boolean ReadOptions(out List<DeviceOption> options, out String errorMessage)
      {
         options = null;
         errorMessage = String.Empty;

         if (this._cm == null)
            return false;

         // Both the option list and the error text come back from the manager through the ref
         // arguments.
         return this._cm.GetAvailableOptions(ref options, ref errorMessage);
      }

      private Boolean ActivateOption(DeviceOption option, String code, out String errorMessage)
      {
         errorMessage = String.Empty;

         // Returns false with an empty error message, which the caller still shows in its error
         // dialog.
         if (option == null)
            return false;

         if (this._cm == null)
            return false;

         return this._cm.ActivateOption(option, code, ref errorMessage);
      }

      private Boolean DeactivateOption(DeviceOption option, out String errorMessage)
      {
         errorMessage = String.Empty;

         if (option == null)
            return false;

         if (this._cm == null)
            return false;

         return this._cm.DeactivateOption(option, ref errorMessage);
      }

      private void buttonActivate_Click(object sender, EventArgs e)
      {
         // fetch selected option
         DeviceOption option = this.GetSelectedOption();
         // With nothing selected the click does nothing and no wait form appears.
         if (option == null)
            return;

         // read code from screen
         String code = this.GetEnteredCode();

         // Every path below closes the wait form before showing a dialog or returning.
         WaitFormHelper _waitForm = new WaitFormHelper(this);

         // execute
         String errorMessage;
         // On failure the list is not reloaded and the typed code stays in the boxes, so the user
         // can correct it.
         if (!this.ActivateOption(option, code, out errorMessage))
         {
            _waitForm.WaitFormClose();
            MessageBoxView dialog = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.ShowDialog(this);
            return;
         }

         // A failed re-read empties the tree, because FetchNewDataAndShow calls FillData(null) in
         // that case.
         if (!this.FetchNewDataAndShow(out errorMessage))
         {
            _waitForm.WaitFormClose();
            MessageBoxView dialog = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.ShowDialog(this);
            return;
         }

         // Clearing the boxes raises TextChanged on each one, which disables the Activate button
         // again because the boxes are no longer full.
         this.ClearEnteredCode();
         _waitForm.WaitFormClose();

      }

      private void ClearEnteredCode()
      {
         this._tbToken1.Text = String.Empty;
         this._tbToken2.Text = String.Empty;
         this._tbToken3.Text = String.Empty;
         this._tbToken4.Text = String.Empty;
      }

      private String GetEnteredCode()
      {
         // For example "AB12" + "CD34" + "EF56" + "GH78" gives "AB12CD34EF56GH78"; the boxes
         // already force upper case.
         return this._tbToken1.Text + this._tbToken2.Text + this._tbToken3.Text + this._tbToken4.Text;
      }

      private void _btnDeactivate_Click(object sender, EventArgs e)
      {
         // fetch selected option
         DeviceOption option = this.GetSelectedOption();
         if (option == null)
            return;

         WaitFormHelper _waitForm = new WaitFormHelper(this);

         // execute
         String errorMessage;
         // Deactivation needs no code, only the selected option.
         if (!this.DeactivateOption(option, out errorMessage))
         {
            _waitForm.WaitFormClose();
            MessageBoxView dialog = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.ShowDialog(this);
            return;
         }

         if (!this.FetchNewDataAndShow(out errorMessage))
         {
            _waitForm.WaitFormClose();
            MessageBoxView dialog = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.ShowDialog(this);
            return;
         }

         _waitForm.WaitFormClose();
      }

      private Boolean FetchNewDataAndShow(out String errorMessage)
      {
         List<DeviceOption> options;
         // On failure the tree is emptied and the error message is passed back to the caller.
         if (!this.ReadOptions(out options, out errorMessage))
         {
            this.FillData(null);
            return false;
         }

         this.FillData(options);

         return true;
      }

      private void _btnClose_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      private void ActivateOptionsForm_Load(object sender, EventArgs e)
      {
         // Fetch fresh data from the device and show them
         String errorMessage;
         // The wait form is closed before Activate brings the dialog to the front and before any
         // error box is shown.
         WaitFormHelper waitForm = new WaitFormHelper(this);
         Boolean success = this.FetchNewDataAndShow(out errorMessage);
         waitForm.WaitFormClose();
         this.Activate();

         if (!success)
         {
            // The title appends the manager's ErrorDetails when a manager exists; otherwise it is
            // the plain error title.
            MessageBoxView dialog = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle") + (this._cm != null ? this._cm.ErrorDetails : String.Empty), MessageBoxButtons.OK, MessageBoxIcon.Error);
            dialog.ShowDialog(this);
            return;
         }
      }

      private void _tbToken1_TextChanged(object sender, EventArgs e)
      {
         // Each box names the next control to focus; the fourth box passes the Activate button.
         this.SwitchToNextBox(sender, this._tbToken2);
         this.ActivateActivateButton();
      }

      private void _tbToken2_TextChanged(object sender, EventArgs e)
      {
         this.SwitchToNextBox(sender, this._tbToken3);
         this.ActivateActivateButton();
      }

      private void _tbToken3_TextChanged(object sender, EventArgs e)
      {
         this.SwitchToNextBox(sender, this._tbToken4);
         this.ActivateActivateButton();
      }

      private void _tbToken4_TextChanged(object sender, EventArgs e)
      {
         this.SwitchToNextBox(sender, this._btnActivate);
         this.ActivateActivateButton();
      }

      private void SwitchToNextBox(object sender, Control nextControl)
      {
         TextBoxX tb = sender as TextBoxX;
         // Moves on only when the box holds exactly four characters; shorter text keeps focus in
         // place.
         if (tb != null)
            if (tb.Text.Length == numberCharactersPerToken)
            {
               // Puts the caret after the last character of the box being left.
               tb.SelectionStart = tb.Text.Length;
               // The Activate button is not a text box, so SelectAll is called only when the
               // target is the next box, letting new typing replace its contents.
               if (nextControl != this._btnActivate)
                  ((TextBox)nextControl).SelectAll();
               nextControl.Focus();
            }
      }

      private DeviceOption GetSelectedOption()
      {
         if (this._optionsTree.SelectedNode == null)
            return null;

         // Returns null for a node without a DeviceOption tag, such as the designer's placeholder.
         return this._optionsTree.SelectedNode.Tag as DeviceOption;
      }

      private void _optionsTree_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A new selection can change both the option state and whether a code applies, so both
         // buttons are re-evaluated.
         this.ActivateActivateButton();
         this.ActivateDeactivateButton();
      }

      private void ActivateActivateButton()
      {
         DeviceOption option = this.GetSelectedOption();

         // Example: all four boxes hold four characters and the selected option is Inactive, so
         // the button is enabled; the same code with an Active option leaves it disabled.
         if (this._tbToken1.Text.Length == numberCharactersPerToken &&
             this._tbToken2.Text.Length == numberCharactersPerToken &&
             this._tbToken3.Text.Length == numberCharactersPerToken &&
             this._tbToken4.Text.Length == numberCharactersPerToken &&
             option != null &&
             option.State == OptionState.Inactive)
            this._btnActivate.Enabled = true;
         else
            this._btnActivate.Enabled = false;
      }

      private void ActivateDeactivateButton()
      {
         DeviceOption option = this.GetSelectedOption();

         // Enabled for any selected option whose state is not Inactive.
         if (option == null ||
             option.State == OptionState.Inactive)
            this._btnDeactivate.Enabled = false;
         else
            this._btnDeactivate.Enabled = true;
      }

      private void _optionsTree_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
      {
      }

      /// <summary>
      /// Prevents user displayed data from changing
      /// 
      /// Only check data can be changed by the computer programme
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void _optionsTree_BeforeCheck(object sender, DevComponents.AdvTree.AdvTreeCellBeforeCheckEventArgs e)
      {
         // Only check changes made by the program pass; any user click on a checkbox is cancelled,
         // so the tree keeps mirroring the device.
         if (e.Action != DevComponents.AdvTree.eTreeAction.Code)
         {
            e.Cancel = true;
         }
      }
      #endregion

   }
}
