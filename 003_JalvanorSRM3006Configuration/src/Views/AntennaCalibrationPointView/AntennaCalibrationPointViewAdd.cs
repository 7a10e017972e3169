/*
 * A dialog form that collects a frequency with its unit, an input type and a calibration value,
 * then adds a new calibration point to the given antenna. The constructor builds the controls and
 * sizes the factor label, then localizes the texts. After that it fills both combo boxes according
 * to the antenna property and preselects the input type from the caller's unit, showing the values
 * of an existing entry if one is passed. Each input-type index maps to one of three antenna factor
 * units through three index fields set while filling. A change of input type runs the factor text
 * through the virtual conversion hook, using the unit remembered from the previous change. Both
 * action buttons parse the inputs and build an entry, which is passed to TryAdd on the antenna's
 * calibration point collection; one button keeps the dialog open and the other closes it on
 * success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Windows.Forms.Controls.CustomDataGridViewTextBoxEditingControl;
using Jalvanor.SRM3006.Configuration.ViewHelper;

namespace Jalvanor.SRM3006.Configuration.Views.AntennaCalibrationPointView
{
    /// <summary>
    /// view for adding new calibration point to the antenna
    /// </summary>
    public class AntennaCalibrationPointViewAdd : ALRITRA2007Form
    {
        #region private fields

        /// <summary>
        /// antenna we're adding new calibration point to
        /// </summary>
        private IAntenna actualAntenna;
        /// <summary>
        /// entry being edited
        /// </summary>
        private IAntennaCalibrationPointEntry actualEntry;
        /// <summary>
        /// unit selected before the last change of the input type
        /// </summary>
        private IUnitAntennaFactor _rememberCalUnit;

        #endregion private fields

        #region friend properties

        /// <summary>
        /// entry being edited or last added
        /// </summary>
        protected IAntennaCalibrationPointEntry ActualEntry
        {
            get { return actualEntry; }
            private set { actualEntry = value; }
        }

        /// <summary>
        /// antenna's property changes depending on antenna type selected
        /// ef, tf, gain, some combination and so on
        /// </summary>
        protected IAntenna ActualAntenna
        {
            get { return actualAntenna; }
            private set { actualAntenna = value; }
        }

        #endregion friend properties

        /// <summary>
        /// init value depends on composition of AntennaFactorUnits
        /// </summary>
        private int InputTypeIndexGain =-1;
        /// <summary>
        /// init value depends on composition of AntennaFactorUnits
        /// </summary>
        private int InputTypeIndexElectricAntennaFactor =-1;
        /// <summary>
        /// init value depends on composition of AntennaFactorUnits
        /// </summary>
        private int InputTypeIndexTransferImpedance = -1;

        /// <param name="entry">entry to be added, when cancelled must be removed from reference list</param>
        /// <param name="antenna">reference how to adjust view for specific item</param>
        /// <param name="shownUnit">unit chosen for display in calling view</param>
        public AntennaCalibrationPointViewAdd(IAntennaCalibrationPointEntry entry, IAntenna antenna, IUnitAntennaFactor shownUnit)
        {
            // The antenna is checked before any control is created; entry may be null, which
            // leaves the frequency and factor boxes empty.
            if (antenna == null)
            {
                throw new ArgumentException("Collection must not be null");
            }

            // Both fields must be set before FillViewEntries, which reads ActualEntry, and before
            // PerformAction, which adds to ActualAntenna's calibration points.
            ActualAntenna = antenna;
            ActualEntry = entry;
            //farbe framescroll hintergrund

            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, eOffice2007ColorScheme.Black);
            // The controls must exist before InitView measures with lblFactor's font and before
            // the other calls fill them; creating them also wires the input-type
            // SelectedIndexChanged handler, so later index changes already fire it.
            this.InitializeComponent();
            this.InitView();
            // Sets lblFactor to the generic factor text; FillViewEntries replaces it only if an
            // input type ends up selected.
            this.LocalizeView();
            this.FillViewEntries(shownUnit, antenna.Property);
        }

        /// <summary>
        /// Lets a derived view hide the add-and-stay-open button.
        /// </summary>
        protected bool ShowAddButton
        {
            get { return this.btnAdd.Visible; }
            set
            {
                this.btnAdd.Visible = value;
            }
        }

        /// <summary>
        /// Overwrites the text LocalizeView gave btnEdit, so it only has effect when called after
        /// the constructor's LocalizeView call.
        /// </summary>
        protected void LocalizeEditButton(string textId)
        {
            this.btnEdit.Text = LanguagePicker.Instance.GetValueForID(textId);
        }

        /// <summary>
        /// inits item entries in combo box and applies selected antenna type data
        /// </summary>
        private void FillViewEntries(IUnitAntennaFactor shownUnit, FieldType aProperty)
        {
            // One item per CombinedSIUnitKeys value in enum order, so the SelectedIndex = 0 below
            // picks the unit of the first enum member.
            foreach (CombinedSIUnitKeys cSIU in Enum.GetValues(typeof(CombinedSIUnitKeys)))
            {
                this.cbFrequencyUnit.Items.Add(UnitFlyweightFactory.Instance.GetCombinedSIUnit(cSIU));
            }

            // The order in which items are added fixes which combo index means which unit, and the
            // three index fields record that mapping for every later lookup.
            if (aProperty == FieldType.TE400_Shutdown)
            {
                //show ef and tf only for very limited unit composition
                cbInputType.Items.Add(LanguagePicker.Instance.GetValueForID("ID_AntennaTableGainFactor"));
                InputTypeIndexGain = 0;
                cbInputType.Items.Add(LanguagePicker.Instance.GetValueForID("ID_AntennaTableTransferImpedance"));
                InputTypeIndexTransferImpedance = 1;
                // Only two items are added in this branch, so index 2 matches no item and the
                // electric antenna factor cannot be chosen from the list.
                InputTypeIndexElectricAntennaFactor = 2;
            }
            else
            {
                //system wide unit composition
                cbInputType.Items.Add(LanguagePicker.Instance.GetValueForID("ID_AntennaTableGainFactor"));
                cbInputType.Items.Add(LanguagePicker.Instance.GetValueForID("ID_AntennaTableElectricAntennaFactor"));
                InputTypeIndexGain = 0;
                InputTypeIndexElectricAntennaFactor = 1;
                InputTypeIndexTransferImpedance = 2;
            }


            //update unit selected in input in calling window (AntennaCalibrationPointView with combo box enhanced unit list)
            //and pass this value again to the base view for dispplay
            if (shownUnit != null && shownUnit.GetType() == typeof(UnitDezibelIsotropic))
			{
                // Setting SelectedIndex fires the input-type handler immediately, which updates
                // the unit label and may fill the frequency fields from the entry.
                this.cbInputType.SelectedIndex = this.InputTypeIndexGain;
                // shownUnit is replaced by the factory's instance of the same unit, and that
                // instance is the target unit passed to the conversion hook below.
                shownUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelIsotropic);
			}
			else if (shownUnit != null && shownUnit.GetType() == typeof(UnitDezibelPerMeter))
			{
                this.cbInputType.SelectedIndex = this.InputTypeIndexElectricAntennaFactor;
                shownUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter);
			}
			else if (shownUnit != null && shownUnit.GetType() == typeof(UnitDezibelOhms))
			{
                this.cbInputType.SelectedIndex = this.InputTypeIndexTransferImpedance;
                shownUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelOhms);
			}
            
            //unit combo box must have first item in list as selected by default
            this.cbFrequencyUnit.SelectedIndex = 0;

            // When no input type was selected (index -1), none of the three indexes match and the
            // label is left unchanged.
            this.ShowFactorLabelForSpecificUnit();
            
            if (this.ActualEntry == null)
            {
                return;
            }

            // Applied again here because the SelectedIndex = 0 reset above overwrites the
            // frequency unit that the input-type handler may have already set from the entry.
            this.ShowFrequencyData(this.ActualEntry);
  
            // calculates view data depending of unit (there are 3 different options)
            this.tbFactorValue.Text = this.GetCalValueForSpecificUnit(this.ActualEntry.CalValue.ToString(), 
                shownUnit, this.tbFrequencyValue.Text, 
                this.cbFrequencyUnit.SelectedItem, this.ActualEntry.AntennaFactorUnit).ToString();
            
            //GetCalValueForSpecificUnit may return different unit than the assigned one
            this.ShowFactorLabelForSpecificUnit();
        }

        /// <summary>
        /// A null entry leaves both frequency controls untouched; otherwise the helper turns the
        /// stored frequency and unit into the value and unit that are shown.
        /// </summary>
        private void ShowFrequencyData(IAntennaCalibrationPointEntry entry)
        {
            if (entry != null)
            {
                this.tbFrequencyValue.Text = ShownEntryHelper.Instance.ShownFreqValue(entry.Frequency, entry.FrequencyUnit).ToString();
                this.cbFrequencyUnit.SelectedItem = ShownEntryHelper.Instance.ShownFreqUnit(entry.Frequency, entry.FrequencyUnit);
            }
        }

        /// <summary>
        /// this is solved in this way because we dont know how the items will change
        /// </summary>
        private IUnitAntennaFactor GetSelectedAntennaFactorUnit()
        {
            // Returns null when the selected index matches none of the three mappings, for example
            // -1 when nothing is selected.
            IUnitAntennaFactor antennaFactorUnit = null;

            if (this.cbInputType.SelectedIndex == this.InputTypeIndexGain)
            {
                antennaFactorUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelIsotropic);
            }
            else if (this.cbInputType.SelectedIndex == this.InputTypeIndexElectricAntennaFactor)
            {
                antennaFactorUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelPerMeter);
            }
            else if (this.cbInputType.SelectedIndex == this.InputTypeIndexTransferImpedance)
            {
                antennaFactorUnit = UnitFlyweightFactory.Instance.GetAntennaFactorUnit(AntennaFactorUnitKeys.DezibelOhms);
            }
            return antennaFactorUnit;
        }

        /// <summary>
        ///initial view set 
        /// </summary>
        private void InitView()
        {
            // Only the width is changed, to the widest of the three localized factor texts, so any
            // of them fits when ShowFactorLabelForSpecificUnit swaps the text; the height is kept.
            this.lblFactor.Size = new Size(this.GetFactorLabelNeededSize(), this.lblFactor.Size.Height);
        }

        /// <summary>
        /// factor label can be dbi or db(w/m)
        /// </summary>
        private int GetFactorLabelNeededSize()
        {
            SizeF factorSize = MeasureStringSize(LanguagePicker.Instance.GetValueForID("ID_AntennaTableGainFactor"), lblFactor.Font);
            SizeF electricAntennaFactorSize = MeasureStringSize(LanguagePicker.Instance.GetValueForID("ID_AntennaTableElectricAntennaFactor"), lblFactor.Font);
            SizeF transferImpedanceSize = MeasureStringSize(LanguagePicker.Instance.GetValueForID("ID_AntennaTableTransferImpedance"), lblFactor.Font);

            // The widest text wins: with widths gain 80, electric 70, transfer 80 the first test
            // holds and returns 80; with gain 80, electric 80, transfer 60 both tests fail and the
            // electric width 80 is returned.
            if (factorSize.Width > electricAntennaFactorSize.Width && factorSize.Width >= transferImpedanceSize.Width)
            {
                return Convert.ToInt32(factorSize.Width);
            }
            else if (transferImpedanceSize.Width > electricAntennaFactorSize.Width)
            {
                return Convert.ToInt32(transferImpedanceSize.Width);
            }
            else
            {
                return Convert.ToInt32(electricAntennaFactorSize.Width); 
            }
        }

        /// <param name="textToMeasure">
        /// text whos size should be measured
        /// </param>
        /// <param name="font">
        /// font for controll
        /// </param>
        /// <returns>
        /// returns needed size to know acurately
        /// </returns>
        private SizeF MeasureStringSize(string textToMeasure, Font font)
        {
            // A new Graphics is created for each measurement and disposed right after use.
            Graphics g = this.CreateGraphics();
            SizeF field = g.MeasureString(textToMeasure, font);
            g.Dispose();
            return field;
        }

        /// <summary>
        /// gets whatver we need from the view
        /// </summary>
        protected bool GetValuesEntered(out double frequency, out ICombinedSIUnit frequencyUnit, out float calValue, out IUnitAntennaFactor calUnit)
        {
            // The out values are reset first so callers get defined values when parsing fails
            // early; frequency is set by TryParse itself, 0 on failure.
            frequencyUnit = null;
            calValue = 0;
            calUnit = null;

            // Parsing uses the current culture; an invalid number shows an error box and returns
            // false before any unit is read.
            if (!Double.TryParse(this.tbFrequencyValue.Text, out frequency))
            {
                MessageBoxView view = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_InvalidValue"), LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                view.ShowDialog();
                return false;
            }
            // The cast with as yields null if the selected item is not an ICombinedSIUnit.
            frequencyUnit = this.cbFrequencyUnit.SelectedItem as ICombinedSIUnit;

            if (!float.TryParse(this.tbFactorValue.Text, out calValue))
            {
                MessageBoxView view = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_InvalidValue"), LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                view.ShowDialog();
                return false;
            }

            // Can be null if no input type is selected, even when the method returns true.
            calUnit = this.GetSelectedAntennaFactorUnit();

            return true;
        }

        /// <summary>
        /// fills the factor text box with the value for the selected and the previously shown unit
        /// </summary>
        protected void ShowCalValueForSpecificUnit()
        {
            // The current box text is converted from the previously remembered unit to the newly
            // selected one; the result replaces the text in the box.
            this.tbFactorValue.Text = this.GetCalValueForSpecificUnit(this.tbFactorValue.Text, this.GetSelectedAntennaFactorUnit(),
                this.tbFrequencyValue.Text, this.cbFrequencyUnit.SelectedItem, this._rememberCalUnit).ToString();
        }

        /// <summary>
        /// Virtual conversion hook that receives the value text, the target unit, the frequency
        /// text and unit, and the unit the value was last shown in; in this class it returns the
        /// value text unchanged.
        /// </summary>
        protected virtual string GetCalValueForSpecificUnit(string tbFactorValue, IUnitAntennaFactor calUnit,
            string tbFrequencyValue, Object cbFrequencyUnit, IUnitAntennaFactor rememberCalUnit)
        {
            return tbFactorValue;
        }

        /// <summary>
        /// Virtual, so a derived view can change the title and button texts; it is called from the
        /// constructor before the combo boxes are filled.
        /// </summary>
        protected virtual void LocalizeView()
        {
            Text = LanguagePicker.Instance.GetValueForID("ID_CalibrationPointViewTitleAdd");
            lblFrequency.Text = LanguagePicker.Instance.GetValueForID("ID_Frequency");
            lblInputTtype.Text = LanguagePicker.Instance.GetValueForID("ID_InputType");
            lblFactor.Text = LanguagePicker.Instance.GetValueForID("ID_Factor");
            this.btnAdd.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonAdd");
            this.btnEdit.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonAddAndClose");
            btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonClose");
        }

        /// <summary>
        /// sets text of label depending on unit chosen
        /// </summary>
        private void ShowFactorLabelForSpecificUnit()
        {
            // The label follows the input-type index mapping fixed in FillViewEntries, not the
            // item text.
            if (this.cbInputType.SelectedIndex == this.InputTypeIndexGain )
            {
                this.lblFactor.Text = LanguagePicker.Instance.GetValueForID("ID_AntennaTableGainFactor");
            }
            else if (this.cbInputType.SelectedIndex == this.InputTypeIndexElectricAntennaFactor)
            {
                this.lblFactor.Text = LanguagePicker.Instance.GetValueForID("ID_AntennaTableElectricAntennaFactor");
            }
            else if (this.cbInputType.SelectedIndex == this.InputTypeIndexTransferImpedance)
            {
                this.lblFactor.Text = LanguagePicker.Instance.GetValueForID("ID_AntennaTableTransferImpedance");
            }
        }

        /// <summary>
        /// remember usert chunky selection - since no other chance to do it
        /// to keep extraordinary functionality in the control
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every input-type change, including the ones FillViewEntries triggers while
            // the constructor is still running.
            lblFactorUnit.Text = GetSelectedAntennaFactorUnit().ToString(); 
            // The frequency fields are refilled from the entry only while the frequency box is
            // empty, so text already typed is not overwritten.
            if (string.IsNullOrEmpty(this.tbFrequencyValue.Text))
            {
                ShowFrequencyData(this.ActualEntry);
            }

            this.ShowFactorLabelForSpecificUnit();
            // Must run before _rememberCalUnit is updated, because the conversion needs the unit
            // the value was shown in before this change.
            this.ShowCalValueForSpecificUnit();
            // Stored as the source unit for the next conversion; on the first change it is still
            // null.
            _rememberCalUnit = GetSelectedAntennaFactorUnit();
        }

        /// <summary>
        /// Returns true only when the inputs parse and the collection accepts the new entry; every
        /// failure shows an error box and returns false.
        /// </summary>
        protected virtual bool PerformAction()
        {
            double frequency;
            ICombinedSIUnit frequencyUnit;
            float calValue;
            IUnitAntennaFactor calUnit;

            bool result = this.GetValuesEntered(out frequency, out frequencyUnit, out calValue, out calUnit);

            if (!result)
            {
                return false;
            }

            IAntennaCalibrationPointEntry entry;
            string errorMessage;
            try
            {
                // A new entry is always built from the entered values; the entry passed to the
                // constructor is not modified here.
                entry = new AntennaCalibrationPointEntry(frequency, frequencyUnit, calValue, calUnit);
                // TryAdd decides acceptance; on success the added entry becomes ActualEntry.
                if (this.ActualAntenna.CalibrationPoints.TryAdd(entry))
                {
                    this.ActualEntry = entry;
                    return true;
                }
                else
                {
                    // A refused add reports the collection's last error text.
                    errorMessage = this.ActualAntenna.CalibrationPoints.GetLastError();
                }
            }
            catch (Exception exception)
            {
                // An exception from building the entry or from TryAdd is shown with its message in
                // the same error box as a refused add.
                errorMessage = exception.Message;
            }
            MessageBoxView mBoxView = new MessageBoxView(errorMessage, LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            mBoxView.ShowDialog();

            return false;
        }

        /// <summary>
        /// The dialog stays open so further points can be added; the result of PerformAction is not
        /// used.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.PerformAction();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Closes only after a successful add, so the user can correct the input after an
            // error.
            if (this.PerformAction())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closes without adding anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <param name="sender">
        /// call back provided by method: ptr to calling chunk
        /// </param>
        /// <param name="e">
        /// values to perform validation
        /// </param>
        private void tbFrequencyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            //hack: dot char must be the one provided, not the one that is of regionalsettings.....
            ValidatingKeyPressHelper.OnKeyPressOnlyPositiveNumericValuesFrequence(e, this.tbFrequencyValue.Text, this.tbFrequencyValue.SelectionStart,
                this.tbFrequencyValue.SelectionLength);
        }

        /// <param name="sender">
        /// call back provided by method: ptr to calling chunk
        /// </param>
        /// <param name="e">
        /// values to perform validation
        /// </param>
        private void tbFactorValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            //hack: dot char must be the one provided, not the one that is of regionalsettings.....
            ValidatingKeyPressHelper.OnKeyPressOnlyNumericValues(e, this.tbFactorValue.Text, this.tbFactorValue.SelectionStart,
                this.tbFactorValue.SelectionLength);
        }

        #region new Windows generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if true dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base form releases its own resources after the components.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private Label lblFrequency;
        private Label lblFactor;
        /// <summary>
        /// Holds the combined SI unit objects added in FillViewEntries; GetValuesEntered reads the
        /// selected item back as ICombinedSIUnit.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbFrequencyUnit;
        /// <summary>
        /// Its key presses go to a validation helper with the current text and selection, and its
        /// text is parsed as a double in GetValuesEntered.
        /// </summary>
        private TextBox tbFrequencyValue;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Parsed as a float on submit and rewritten by the conversion hook whenever the input type
        /// changes.
        /// </summary>
        private TextBox tbFactorValue;
        /// <summary>
        /// Shows the selected antenna factor unit, set in the input-type handler.
        /// </summary>
        private Label lblFactorUnit;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblInputTtype;
        /// <summary>
        /// Its selected index, compared against the three index fields, decides the antenna factor
        /// unit, the factor label and the conversion target.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbInputType;
        private DevComponents.DotNetBar.ButtonX btnClose;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.lblFactor = new System.Windows.Forms.Label();
            this.cbFrequencyUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tbFrequencyValue = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbFactorValue = new System.Windows.Forms.TextBox();
            this.lblFactorUnit = new System.Windows.Forms.Label();
            this.lblInputTtype = new System.Windows.Forms.Label();
            this.cbInputType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.AutoSize = true;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnAdd.Location = new System.Drawing.Point(232, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(81, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "_btnAddNew";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.AutoSize = true;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnEdit.Location = new System.Drawing.Point(319, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "_btnUpdate";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(3, 10);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFrequency.Size = new System.Drawing.Size(54, 18);
            this.lblFrequency.TabIndex = 8;
            this.lblFrequency.Text = "frequency";
            // 
            // lblFactor
            // 
            this.lblFactor.Location = new System.Drawing.Point(3, 68);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFactor.Size = new System.Drawing.Size(74, 18);
            this.lblFactor.TabIndex = 10;
            this.lblFactor.Text = "factor";
            // 
            // cbFrequencyUnit
            // 
            this.cbFrequencyUnit.DisplayMember = "Text";
            this.cbFrequencyUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFrequencyUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrequencyUnit.FocusCuesEnabled = false;
            this.cbFrequencyUnit.FormattingEnabled = true;
            this.cbFrequencyUnit.Location = new System.Drawing.Point(379, 13);
            this.cbFrequencyUnit.Name = "cbFrequencyUnit";
            this.cbFrequencyUnit.Size = new System.Drawing.Size(78, 21);
            this.cbFrequencyUnit.TabIndex = 1;
            // 
            // tbFrequencyValue
            // 
            this.tbFrequencyValue.Location = new System.Drawing.Point(83, 13);
            this.tbFrequencyValue.Name = "tbFrequencyValue";
            this.tbFrequencyValue.Size = new System.Drawing.Size(283, 20);
            this.tbFrequencyValue.TabIndex = 0;
            this.tbFrequencyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFrequencyValue_KeyPress);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tableLayoutPanel1.Controls.Add(this.lblFrequency, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbFrequencyUnit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbFactorValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFactor, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFactorUnit, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblInputTtype, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbInputType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbFrequencyValue, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(478, 99);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tbFactorValue
            // 
            this.tbFactorValue.Location = new System.Drawing.Point(83, 71);
            this.tbFactorValue.Name = "tbFactorValue";
            this.tbFactorValue.Size = new System.Drawing.Size(283, 20);
            this.tbFactorValue.TabIndex = 3;
            this.tbFactorValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFactorValue_KeyPress);
            // 
            // lblFactorUnit
            // 
            this.lblFactorUnit.AutoSize = true;
            this.lblFactorUnit.Location = new System.Drawing.Point(379, 68);
            this.lblFactorUnit.Name = "lblFactorUnit";
            this.lblFactorUnit.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFactorUnit.Size = new System.Drawing.Size(53, 18);
            this.lblFactorUnit.TabIndex = 11;
            this.lblFactorUnit.Text = "factorUnit";
            // 
            // lblInputTtype
            // 
            this.lblInputTtype.AutoSize = true;
            this.lblInputTtype.Location = new System.Drawing.Point(3, 39);
            this.lblInputTtype.Name = "lblInputTtype";
            this.lblInputTtype.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInputTtype.Size = new System.Drawing.Size(30, 18);
            this.lblInputTtype.TabIndex = 9;
            this.lblInputTtype.Text = "input";
            // 
            // cbInputType
            // 
            this.cbInputType.DisplayMember = "Text";
            this.cbInputType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputType.DropDownWidth = 250;
            this.cbInputType.FocusCuesEnabled = false;
            this.cbInputType.FormattingEnabled = true;
            this.cbInputType.Location = new System.Drawing.Point(83, 42);
            this.cbInputType.Name = "cbInputType";
            this.cbInputType.Size = new System.Drawing.Size(283, 21);
            this.cbInputType.TabIndex = 2;
            this.cbInputType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnEdit, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 117);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(478, 34);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.AutoSize = true;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnClose.Location = new System.Drawing.Point(400, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "_btnCancel";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AntennaCalibrationPointViewAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(478, 151);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(558, 175);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(358, 175);
            this.Name = "AntennaCalibrationPointViewAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AntennaCalibrationPointViewAdd";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
