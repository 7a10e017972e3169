/*
 * Hosts the peak table settings panel: a trace combo, a peak-count combo, a threshold check box
 * and a read-only threshold box that is edited through a unit dialog. SetPeakTableData must run
 * first. It keeps the data, copies its settings into _currentSettings, shows the control, sets the
 * captions and fills the controls while _changedByCode mutes their change handlers. User edits
 * raise SettingsChanged, and listeners then read CurrentSettings, which builds a descriptor from
 * the combos and check box plus the trace list and threshold held in _currentSettings. Height
 * changes go through ControlHeight, which resizes the control and raises OnControlHeightChanged so
 * a parent can lay out again.
 */
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;

using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    /// <summary>
    /// User control to display or guide the user through the peak table settings, namely select the trace, the number of peaks and the threshold.
    /// </summary>
    public partial class PeakTableView : UserControl
    {
        #region Fields

        /// <summary>
        /// Vertical offset of the table below the panel title, taken in the constructor and used as
        /// the height of the collapsed control.
        /// </summary>
        private int defaultSize;
        private int _controlHeight;

        /// <summary>
        /// Data source set by SetPeakTableData; the threshold button reads units and multipliers
        /// from it, so it must be set before that button is used.
        /// </summary>
        private IPeakTableData _peakTableData;

        private bool _available;

        /// <summary>
        /// Snapshot of the data's settings; CurrentSettings takes its trace list and threshold from
        /// here, and the threshold button replaces it.
        /// </summary>
        private IPeakTableDescriptorModel _currentSettings;
        /// <summary>
        /// True while code fills the controls, so their change handlers do not raise
        /// SettingsChanged.
        /// </summary>
        private bool _changedByCode = false;
        private String _currentdisplayUnit;
        #endregion

        #region Events

        /// <summary>
        /// Raised after a user edit, a threshold set through the dialog, or a substituted trace;
        /// listeners then read CurrentSettings.
        /// </summary>
        public event EventHandler SettingsChanged;
        /// <summary>
        /// Raised when the control height changes so a parent can lay out again.
        /// </summary>
        public event EventHandler OnControlHeightChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of a peak table user control
        /// </summary>
        public PeakTableView()
        {
            this.InitializeComponent();
            this.AutoSize = false;
            this.Dock = DockStyle.Top;
            // In the designer the table sits directly under the title (Y of 20), so its Y equals
            // the title height.
            this.defaultSize = _expandablePanelTableLayoutPanel.Bounds.Y;  // size of title
            this.BackColor = Globals.ControlBackgroundColor;
            this._expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            // Expanded means table height plus title, e.g. 107 + 20 = 127 with the designer sizes;
            // collapsed means the title only.
            if (this._expandablePanel.Expanded)
            {
                this.ControlHeight = this._expandablePanelTableLayoutPanel.Size.Height + defaultSize;
            }
            else
            {
                this.ControlHeight = defaultSize;
            }

            // Peak counts are kept as strings: CurrentSettings parses the selected item and
            // SetPeakTableData looks the count up by its ToString form.
            comboBoxEx2.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "20", "30", "50" });
        }
        #endregion

        #region Properties

        /// <summary>
        /// Property to provide the control height
        /// </summary>
        public int ControlHeight
        {
            get { return _controlHeight; }
            set
            {
                // Compared with the actual height, not the stored field, so setting the current
                // height stores nothing and raises no event.
                if (this.Size.Height != value)
                {
                    _controlHeight = value;

                    this.SetBounds(this.Bounds.X, this.Bounds.Y, this.Bounds.Width, this.ControlHeight);

                    if (OnControlHeightChanged != null)
                        OnControlHeightChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Property to show the user control
        /// </summary>
        public Boolean Available
        {
            set
            {
                this._available = value;

                // Shown sizes the control to the panel; hidden sets height 0 so it takes no space
                // while staying in its parent.
                if (this._available)
                {
                    this.AutoSize = true;
                    this.ControlHeight = this._expandablePanel.Size.Height;
                }
                else
                {
                    this.AutoSize = false;
                    this.ControlHeight = 0;
                }
            }
            get
            {
                return this._available;
            }
        }

        /// <summary>
        /// Property to provide the current settings of the peak table
        /// </summary>
        public IPeakTableDescriptorModel CurrentSettings
        {
            get
            {
                int _numberOfPeaks;

                try
                {
                    // With no selection the cast gives null and int.Parse throws, as it does for
                    // any non-numeric item; the catch then reports 10 peaks.
                    _numberOfPeaks = int.Parse((string)comboBoxEx2.SelectedItem);
                }
                catch
                {
                    _numberOfPeaks = 10;
                }

                // Needs SetPeakTableData to have run with data and a trace to be selected; the
                // threshold comes from _currentSettings, which the dialog button updates.
                return new PeakTableDescriptorModel(this._currentSettings.TraceList, (TraceTypes)comboBoxEx1.SelectedItem, _numberOfPeaks, checkBoxX1.Checked, this._currentSettings.PeakThreshold);

            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Method to set the peak table data, parameter can be null to hide the user control
        /// </summary>
        /// <param name="aPeakTableData"></param>
        public void SetPeakTableData(IPeakTableData aPeakTableData)
        {
            if (aPeakTableData != null)
            {
                this._peakTableData = aPeakTableData;

                this._currentSettings = new PeakTableDescriptorModel( this._peakTableData.TraceList,
                                                                        this._peakTableData.TraceType,
                                                                        this._peakTableData.MaxNumberOfPeaks,
                                                                        this._peakTableData.IsOnThreshold,
                                                                        this._peakTableData.PreakThreshold);
                this.Available = true;

                // Captions come from the data's globalized property display names, so the data
                // must be a GlobalizedObject that has these property names.
                PropertyDescriptorCollection globalPropertyDescriptorCollection = ((GlobalizedObject)this._peakTableData).GetProperties();

                this._expandablePanel.TitleText = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["ExpandablePanelTitle"]).DisplayName;
                this.labelX1.Text = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["TraceType"]).DisplayName;
                this.labelX2.Text = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["MaxNumberOfPeaks"]).DisplayName;
                this.labelX3.Text = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["PreakThreshold"]).DisplayName;
                // labelX3 and labelX4 both show the PreakThreshold display name.
                this.labelX4.Text = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["PreakThreshold"]).DisplayName;
                this.checkBoxX1.Text = ((GlobalizedPropertyDescriptor)globalPropertyDescriptorCollection["IsOnThreshold"]).DisplayName;

                this.InitResultTypeCombo(this.comboBoxEx1, this._peakTableData.TraceList, this._peakTableData.TraceType);
                // Muting the handlers keeps the following programmatic selections from raising
                // SettingsChanged.
                this._changedByCode = true;
                
                // A count not in the fixed list makes IndexOf return -1, which clears the
                // selection; e.g. MaxNumberOfPeaks 4 selects nothing, and CurrentSettings then
                // reports 10.
                this.comboBoxEx2.SelectedIndex = this.comboBoxEx2.Items.IndexOf(this._peakTableData.MaxNumberOfPeaks.ToString());
                this.checkBoxX1.Checked = this._peakTableData.IsOnThreshold;

                this._changedByCode = false;

                // The text holds a value and a unit; the threshold button splits it again with
                // GetFormattedValueOnly.
                this._textBoxXthreshold.Text = _peakTableData.PreakThresholdAsString;           
            }
            else
            { //No peak table data to provide, then hide
                this.Available = false;
            }
        }

        /// <summary>
        /// Method to initialize a IList in the combox and to preselect the given trace.
        /// </summary>
        private void InitResultTypeCombo(ComboBox aComboBox, IList<TraceTypes> aTraceList, TraceTypes aSelectedTrace)
        {
            // Rebuilds only when the count differs or the list does not report equality with the
            // combo's items.
            if (aTraceList.Count != aComboBox.Items.Count || !aTraceList.Equals(aComboBox.Items))
            {
                _changedByCode = true;
                aComboBox.Items.Clear();
                // Std is not offered
                foreach (TraceTypes _trace in aTraceList)
                {
                    // Only traces the data reports as visible are offered, and Std never is.
                    if (this._peakTableData.IsTraceVisible(_trace) && _trace != TraceTypes.Std)
                    {
                        aComboBox.Items.Add(_trace);
                    }
                }

                if (aComboBox.Items.Count > 0)
                {
                    if (aComboBox.Items.Contains(aSelectedTrace))
                    {
                        aComboBox.SelectedItem = aSelectedTrace;
                    }
                    else
                    {
                        // The wanted trace is not offered, so the first one is taken and
                        // SettingsChanged is raised explicitly, since the muted handler stays
                        // silent.
                        aComboBox.SelectedItem = aComboBox.Items[0];
                        if (this.SettingsChanged != null)
                            this.SettingsChanged(this, new EventArgs());
                    }
                }
                else
                {
                    // Nothing to offer, so the shown text is cleared.
                    aComboBox.Text = String.Empty;
                }
                // Leaves _changedByCode false on exit, which is why SetPeakTableData sets it again
                // after this call.
                _changedByCode = false;
            }
        }
        #endregion

        #region event handler

        private void _expandablePanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            if (this.OnControlHeightChanged != null)
            {
                // The height is only updated when someone listens; the setter may already raise
                // OnControlHeightChanged, and the next line raises it again with the panel as
                // sender.
                this.ControlHeight = this._expandablePanel.Size.Height;
                this.OnControlHeightChanged(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// This and the two combo handlers forward user changes only; changes made by code while
        /// _changedByCode is set stay silent.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._changedByCode && this.SettingsChanged != null)
                this.SettingsChanged(this, new EventArgs());
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._changedByCode && this.SettingsChanged != null)
                this.SettingsChanged(this, new EventArgs());
        }

        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._changedByCode && this.SettingsChanged != null)
                this.SettingsChanged(this, new EventArgs());

        }
        private void _btnSetYMinimum_Click(object sender, EventArgs e)
        {
            float multiplier = 0.0f;
            float result = 0.0f;

            int defaultIndex = 0;
            int idx = 0;


            ParameterFrequency pF = null;

            SRMUnit unit = this._peakTableData.LevelUnit;

            // Display name of the current level unit, used to preselect the matching unit in the
            // dialog.
            _currentdisplayUnit = Jalvanor.SRM3006.Database.Services.JalvanorConverter.ToString(unit);

            string valueUnit = "";

            // Returns the number part of the threshold text and writes its unit to valueUnit.
            string defaultValue = JalvanorConverter.GetFormattedValueOnly(_textBoxXthreshold.Text, out valueUnit);

            // The last matching unit wins; with no match the index stays 0.
            for (int i = 0; i < this._peakTableData.LevelUnits.Count; i++)
            {
                if (_currentdisplayUnit.Equals(this._peakTableData.LevelUnits[i].ToString()))
                    defaultIndex = i;
            }
            // No number in the text, so the dialog opens at 0 with the current level unit
            // preselected.
            if (string.IsNullOrEmpty(defaultValue))
            {
                pF = new ParameterFrequency(this._peakTableData.LevelUnits, defaultIndex,
                    Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Treshold"));
                // idx receives the index of the unit chosen in the dialog.
                result = pF.callParaService(0, out idx);
            }
            else
            {
                // double.Parse uses the current culture; any exception here reopens the dialog at
                // 0 with the first unit.
                try
                {
                    // A number is present, so the unit written in the text picks the preselected
                    // index instead.
                    for (int i = 0; i < this._peakTableData.LevelUnits.Count; i++)
                    {
                        if (valueUnit.Equals(this._peakTableData.LevelUnits[i].ToString()))
                            defaultIndex = i;
                    }
                    pF = new ParameterFrequency(this._peakTableData.LevelUnits, defaultIndex,
                        Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Treshold"));
                    if (string.IsNullOrEmpty(defaultValue))
                        result = pF.callParaService(0, out idx);
                    else
                        result = pF.callParaService(double.Parse(defaultValue), out idx);
                }
                catch
                {
                    pF = new ParameterFrequency(this._peakTableData.LevelUnits, 0,
                        Jalvanor.SRM3006.ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_Treshold"));
                    result = pF.callParaService(0, out idx);
                }
            }

            // The chosen unit's factor scales the entered number into the stored threshold.
            multiplier = this._peakTableData.UnitMultiplicator(idx);

            // Only results other than 1e+08f are applied; e.g. a result of 3 with a multiplier of
            // 1000 stores a threshold of 3000.
            if (result != 1e+08f)
            {
                double returnValue = result * multiplier;
                // Trace and check box come from the controls and the peak count from the old
                // snapshot; the new threshold reaches listeners through CurrentSettings.
                this._currentSettings = new PeakTableDescriptorModel(this._currentSettings.TraceList,
                                                                        (TraceTypes)comboBoxEx1.SelectedItem,
                                                                        this._currentSettings.MaxNumberOfPeaks,
                                                                        checkBoxX1.Checked,
                                                                        returnValue);

                if (this.SettingsChanged != null)
                    this.SettingsChanged(this, new EventArgs());
            }
        }
    }
}
