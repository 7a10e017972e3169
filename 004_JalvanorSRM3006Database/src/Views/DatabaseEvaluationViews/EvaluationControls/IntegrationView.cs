/*
 * Shows and edits one set of frequency-integration settings inside a collapsible panel: an on/off
 * switch, a result trace type and four frequencies (minimum, maximum, centre, span). Show copies
 * the supplied data into the labels, read-only boxes, check box and combo, and builds a starting
 * IntegrationExtendedModel snapshot from it. Each later user action replaces that snapshot with a
 * new one that differs in a single field and raises SettingsChanged; listeners then read the
 * result through CurrentSettings. The _changedByCode flag mutes the check box and combo handlers
 * while code sets those controls. The control's height is set through ControlHeight, which raises
 * OnControlHeightChanged, and follows the panel's expanded state and Available.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.OptionAccess;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
{
    /// <summary>
    /// Collapsible UI control for the view of the frequency integration parameters
    /// </summary>
    public partial class IntegrationView : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Height of the panel's title strip, read from the table's top offset. It is also the
        /// collapsed height: with the designer layout the table starts at 25, so a collapsed
        /// control is 25 pixels tall.
        /// </summary>
        private int defaultSize;

        #endregion

        #region Public Events

        /// <summary>
        /// Event to indicate whether the state of the UI control has changed
        /// </summary>
        public event EventHandler SettingsChanged;
        #endregion

        #region Construction

        /// <summary>
        /// Default Constructor
        /// </summary>
        public IntegrationView()
        {
            InitializeComponent();

            // Set after InitializeComponent so these colours override the designer's values.
            BackColor                       = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;

            // AutoSize is turned off so that the height set through ControlHeight stays in place
            // instead of being recomputed from the child controls.
            AutoSize                        = false;
            Dock                            = DockStyle.Top;

            defaultSize                     = _expandablePanelTableLayoutPanel.Bounds.Y;
            
            // Expanded means title plus table: with the designer sizes this is 25 + 192 = 217,
            // which is the panel's own height.
            if (_expandablePanel.Expanded)
            {
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + defaultSize;
            }
            else
            {
                ControlHeight = defaultSize;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Height of the UI control which is avaylable to outside callers
        /// </summary>
        public int ControlHeight
        {
            get { return Bounds.Height; }

            set
            {
                // Setting the current height again does nothing and raises no event, so repeated
                // assignments cause no extra relayout. The setter keeps X, Y and Width as they
                // are.
                if (Bounds.Height != value)
                {
                    SetBounds(Bounds.X, Bounds.Y, Bounds.Width, value);
                    
                    if (OnControlHeightChanged != null)
                    {
                        OnControlHeightChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Indicates of this UI control is available
        /// </summary>
        public bool Available
        {
            get { return _available; }

            set
            {
                _available = value;

                // An available control takes the expandable panel's current height, so it opens
                // expanded or collapsed as the panel is. Only the height changes here; an
                // unavailable control stays in its parent at height 0.
                if (_available)
                {
                    ControlHeight = _expandablePanel.Size.Height;
                }
                else
                {
                    ControlHeight = 0;
                }
            }
        }

        /// <summary>
        /// Called when the UI control changed its state
        /// </summary>
        /// <param name="aIntegrationViewData">Raw data of the integration parameters</param>
        public void Show(IEvaluationIntegrationData aIntegrationViewData)
        {
            // Kept for the handlers: the frequency dialogs start from its values, parse failures
            // fall back to them and the check box handler compares against its IsOn.
            _integrationViewData = aIntegrationViewData;

            // When the data is not available, nothing below runs, so the labels, boxes and
            // snapshot keep the values from the previous call.
            Available = _integrationViewData.Available;

            if (Available)
            {
                _expandablePanel.TitleText = LanguagePicker.Instance.GetValueForID("ID_IntegrationTitleText");

                // The data object must be a GlobalizedObject whose property collection contains
                // the six names used below. Each label shows the localized display name of the
                // matching property.
                var globalizedData = (_integrationViewData as SRMUserControls.GlobalizedObject).GetProperties();
                _labelXIntegrationTitle.Text = (globalizedData["Integration"] as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;
                _labelXFmin.Text             = (globalizedData["FintMin"]     as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;
                _labelXFmax.Text             = (globalizedData["FintMax"]     as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;
                _checkBoxXOnOff.Text         = (globalizedData["IsOn"]        as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;
                _labelFcent.Text             = (globalizedData["FintCent"]    as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;
                _labelFspan.Text             = (globalizedData["FintSpan"]    as SRMUserControls.GlobalizedPropertyDescriptor).DisplayName;

                // The boxes are read-only and show the data's values, not _newSettings. A
                // frequency picked with a button therefore appears here only after Show runs again
                // with updated data.
                textBoxX1.Text = JalvanorConverter.FormatToMarkerFrequency(_integrationViewData.FintMin, 1d);
                textBoxX2.Text = JalvanorConverter.FormatToMarkerFrequency(_integrationViewData.FintMax, 1d);

                textBoxX3.Text = JalvanorConverter.FormatToMarkerFrequency(_integrationViewData.FintCent, 1d);
                textBoxX4.Text = JalvanorConverter.FormatToMarkerFrequency(_integrationViewData.FintSpan, 1d);

                // The flag makes checkBoxX1_CheckedChanged ignore this assignment, so loading data
                // reports no change.
                _changedByCode                      = true;
                _checkBoxXOnOff.Checked             = _integrationViewData.IsOn;
                _changedByCode                      = false;

                InitResultTypeCombo(_integrationViewData.TraceList, _integrationViewData.TraceType);

                // With a selected trace, the snapshot is rebuilt from the data and the check box,
                // which discards any earlier edits. If InitResultTypeCombo had to fall back to the
                // first trace, it has already built the same snapshot and raised SettingsChanged.
                if (comboBoxEx1.SelectedIndex >= 0)
                {
                    _newSettings          = new IntegrationExtendedModel(_checkBoxXOnOff.Checked, (TraceTypes)comboBoxEx1.Items[comboBoxEx1.SelectedIndex], _integrationViewData.FintMin, _integrationViewData.FintMax, _integrationViewData.FintCent, _integrationViewData.FintSpan);
                    _checkBoxXOnOff.Enabled = true;
                }
                else
                {
                    // With no trace to choose, the switch is forced off and locked. _newSettings
                    // keeps whatever it held before this call.
                    _changedByCode          = true;
                    _checkBoxXOnOff.Checked = false;
                    _changedByCode          = false;
                    _checkBoxXOnOff.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Available individual parameter of the integration parameters
        /// </summary>
        public IntegrationExtendedModel CurrentSettings
        {
            // Null until a call to Show has found at least one trace. After that it is replaced,
            // never changed in place.
            get { return _newSettings; }
        }

        #endregion

        #region InterfaceImpl

        public event EventHandler OnControlHeightChanged;

        #endregion

        #region Private Methods

        /// <summary>
        /// The control resizes only when a listener is attached. The ControlHeight setter already
        /// raises OnControlHeightChanged when the height differs, so a listener can receive two
        /// notifications for one expand or collapse.
        /// </summary>
        private void _expandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }

        /// <summary>
        /// Same list and selection logic as the overload below, but for any combo. It leaves
        /// _changedByCode alone and raises no event.
        /// </summary>
        private void InitResultTypeCombo(ComboBox aComboBox, IList<TraceTypes> aTraceList, TraceTypes aSelectedTrace)
        {
            // The items are refilled only when the count or the order differs. For example, a list
            // [A, B] against items [A, C] mismatches at index 1 and is reloaded, while an
            // identical list keeps the current items.
            if (aTraceList.Count != aComboBox.Items.Count)
            {
                aComboBox.Items.Clear();

                foreach (TraceTypes trace in aTraceList)
                {
                    aComboBox.Items.Add(trace);
                }
            }
            else
            {
                for (int i = 0; i < aTraceList.Count; i++)
                {
                    if ((TraceTypes) aComboBox.Items[i] != aTraceList[i])
                    {
                        aComboBox.Items.Clear();

                        foreach (TraceTypes trace in aTraceList)
                        {
                            aComboBox.Items.Add(trace);
                        }

                        break;
                    }
                }
            }

            if (aComboBox.Items.Count > 0)
            {
                // The requested trace is chosen if it is in the list; otherwise the first entry is
                // chosen. An empty list only clears the text.
                if (aComboBox.Items.Contains(aSelectedTrace))
                {
                    aComboBox.SelectedItem = aSelectedTrace;
                }
                else
                {
                    aComboBox.SelectedItem = aComboBox.Items[0];
                }
            }
            else
            {
                aComboBox.Text = String.Empty;
            }
        }

        /// <summary>
        /// Same resize-then-notify steps as _expandablePanel_ExpandedChanged.
        /// </summary>
        private void expandablePanel1_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }

        /// <summary>
        /// ResultTyp to include into the measurement procedur
        /// </summary>
        public TraceTypes Trace
        {
            // A trace must be selected: when SelectedIndex is -1, the Items lookup throws.
            get { return (TraceTypes)comboBoxEx1.Items[comboBoxEx1.SelectedIndex]; }
        }

        /// <summary>
        /// The flag stays raised for the whole method, so the SelectedIndexChanged events caused by
        /// Clear and SelectedItem do not build settings. Requires _integrationViewData to be set
        /// already, as Show does first.
        /// </summary>
        private void InitResultTypeCombo(IList<TraceTypes> aTraceList, TraceTypes aSelectedTrace)
        {
            _changedByCode = true;

            if (aTraceList.Count != comboBoxEx1.Items.Count)
            {
                comboBoxEx1.Items.Clear();

                foreach (TraceTypes trace in aTraceList)
                {
                    comboBoxEx1.Items.Add(trace);
                }
            }
            else
            {
                for (int i = 0; i < aTraceList.Count; i++)
                {
                    // Items are compared position by position, so the same traces in a different
                    // order also cause a reload.
                    if ((TraceTypes)comboBoxEx1.Items[i] != aTraceList[i])
                    {
                        comboBoxEx1.Items.Clear();

                        foreach (TraceTypes trace in aTraceList)
                        {
                            comboBoxEx1.Items.Add(trace);
                        }

                        break;
                    }
                }
            }

            if (comboBoxEx1.Items.Count > 0)
            {
                if (comboBoxEx1.Items.Contains(aSelectedTrace))
                {
                    comboBoxEx1.SelectedItem = aSelectedTrace;
                }
                else
                {
                    // The requested trace is missing, so the first one is chosen and reported
                    // here, because the selection handler is muted. For example, list [X, Y] with
                    // requested Z selects X, stores a snapshot with X and raises SettingsChanged.
                    comboBoxEx1.SelectedItem = comboBoxEx1.Items[0];

                    _newSettings                     = new IntegrationExtendedModel(_checkBoxXOnOff.Checked, (TraceTypes)comboBoxEx1.SelectedItem, _integrationViewData.FintMin, _integrationViewData.FintMax, _integrationViewData.FintCent, _integrationViewData.FintSpan);
                    if (SettingsChanged != null)
                    {
                        SettingsChanged(this, new EventArgs());
                    }
                }
            }
            else
            {
                // An empty combo keeps SelectedIndex at -1, which sends Show into its branch that
                // disables the switch.
                comboBoxEx1.Text = String.Empty;
            }

            _changedByCode = false;
        }

        /// <summary>
        /// Shared by the minimum and maximum boxes. It raises SettingsChanged without touching
        /// _newSettings, so listeners reread the current snapshot.
        /// </summary>
        private void _frequencyTextBoxX_Leave(object sender, EventArgs e)
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, new EventArgs());
            }
        }

        private void _frequencyTextBoxX_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return counts as a commit; other keys raise nothing.
            if (e.KeyCode == Keys.Return)
            {
                if (SettingsChanged != null)
                {
                    SettingsChanged(this, new EventArgs());
                }
            }
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                // A toggle is reported only when it differs from the IsOn that the data reads
                // from the model. A reported toggle is stored there, so toggling back is reported
                // as well.
                if (SettingsChanged != null && _checkBoxXOnOff.Checked != _integrationViewData.IsOn)
                {
                    // Built from the current snapshot, so a trace or frequencies chosen earlier
                    // are kept and only IsOn changes.
                    _newSettings = new IntegrationExtendedModel(_checkBoxXOnOff.Checked, _newSettings.TraceType, _newSettings.FintMin, _newSettings.FintMax, _newSettings.FintCent, _newSettings.FintSpan);
                    SettingsChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Helper method to parse a frequency value to a value in [Hz]
        /// </summary>
        private double Parse(string aValueString)
        {
            // Conversion and failure handling belong to JalvanorConverter; the result is in Hz.
            return JalvanorConverter.ParseToDouble(aValueString, "Hz");
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                // A user's trace choice keeps the snapshot's other fields. Code-driven selection
                // changes are skipped by the flag, so they never reach this line.
                _newSettings                             = new IntegrationExtendedModel(_newSettings.IsOn, (TraceTypes)comboBoxEx1.SelectedItem, _newSettings.FintMin, _newSettings.FintMax, _newSettings.FintCent, _newSettings.FintSpan);

                if (SettingsChanged != null)
                {
                    SettingsChanged(this, new EventArgs());
                }
            }
        }

        private void _btnSetYMinimum_Click(object sender, EventArgs e)
        {
            GraphicalZoomSettings viewSettings = new GraphicalZoomSettings();
            GenericParameterPointView viewEntry = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMin, viewSettings, "Integration");

            // The dialog starts from the data's minimum divided by 1 000 000, for example 2 000
            // 000 Hz shows as 2. Its returned text is treated as MHz, and an empty string means
            // nothing is applied.
            string _zoomString = viewEntry._callParaPointDialogMHz(GraphicalZoomRowIndex.FrequencyMin, ((double) (_integrationViewData.FintMin / 1000000)).ToString(), "0");

            if (!_zoomString.Equals(""))
            {
                double _newFrequencyValue;
                try
                {
                    // The unit is appended before parsing, so an entry of 2.5 becomes 2.5MHz,
                    // which is 2 500 000 Hz.
                    _newFrequencyValue = JalvanorConverter.ParseToDouble(_zoomString + "MHz", "Hz");
                }
                catch
                {
                    // Unparsable text falls back to the data's minimum. That value is still stored
                    // and reported below.
                    _newFrequencyValue = _integrationViewData.FintMin;
                }

                // Only FintMin is replaced; the switch, trace and the other frequencies come from
                // the current snapshot.
                _newSettings = new IntegrationExtendedModel(_newSettings.IsOn, _newSettings.TraceType, _newFrequencyValue, _newSettings.FintMax, _newSettings.FintCent, _newSettings.FintSpan);

                if (SettingsChanged != null)
                {
                    SettingsChanged(this, new EventArgs());
                }
            }
        }

        private void _btnSetYMaximum_Click(object sender, EventArgs e)
        {
            GraphicalZoomSettings          viewSettings = new GraphicalZoomSettings();
            GenericParameterPointView viewEntry    = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMax, viewSettings, "Integration");

			// The dialog starts from the data's maximum, not from a value picked earlier. A second
			// click before Show runs again starts from the old maximum.
			string _zoomString = viewEntry._callParaPointDialogMHz(GraphicalZoomRowIndex.FrequencyMax, ((double)(_integrationViewData.FintMax / 1000000)).ToString(), "0");

			if (!_zoomString.Equals(""))
			{
				double _newFrequencyValue;
				try
				{
					_newFrequencyValue = JalvanorConverter.ParseToDouble(_zoomString + "MHz", "Hz");
				}
				catch
				{
					_newFrequencyValue = _integrationViewData.FintMax;
				}

				// Same flow as the minimum button, but only FintMax is replaced.
				_newSettings = new IntegrationExtendedModel(_newSettings.IsOn, _newSettings.TraceType, _newSettings.FintMin, _newFrequencyValue, _newSettings.FintCent, _newSettings.FintSpan);

				if (SettingsChanged != null)
				{
					SettingsChanged(this, new EventArgs());
				}
			}
		}

        private void _btnSetYCent_Click(object sender, EventArgs e)
        {
            GraphicalZoomSettings          viewSettings = new GraphicalZoomSettings();
            GenericParameterPointView viewEntry    = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMax, viewSettings, "Integration");

			// The centre dialog uses the Cent row; the entered MHz text is parsed and falls back
			// to the data's FintCent in the same way.
			string _zoomString = viewEntry._callParaPointDialogMHz(GraphicalZoomRowIndex.Cent, ((double)(_integrationViewData.FintCent / 1000000)).ToString(), "0");

			if (!_zoomString.Equals(""))
			{
				double _newFrequencyValue;
				try
				{
					_newFrequencyValue = JalvanorConverter.ParseToDouble(_zoomString + "MHz", "Hz");
				}
				catch
				{
					_newFrequencyValue = _integrationViewData.FintCent;
				}

				// Only FintCent is replaced; the other fields come from the current snapshot.
				_newSettings = new IntegrationExtendedModel(_newSettings.IsOn, _newSettings.TraceType, _newSettings.FintMin, _newSettings.FintMax, _newFrequencyValue, _newSettings.FintSpan);

				if (SettingsChanged != null)
				{
					SettingsChanged(this, new EventArgs());
				}
			}
		}

		private void _btnSetYSpan_Click(object sender, EventArgs e)
		{
            GraphicalZoomSettings          viewSettings = new GraphicalZoomSettings();
            GenericParameterPointView viewEntry    = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMax, viewSettings, "Integration");

			// The span dialog uses the Span row and follows the same parse-and-fallback flow with
			// FintSpan.
			string _zoomString = viewEntry._callParaPointDialogMHz(GraphicalZoomRowIndex.Span, ((double)(_integrationViewData.FintSpan / 1000000)).ToString(),
                                                            "0");

			if (!_zoomString.Equals(""))
			{
				double _newFrequencyValue;
				try
				{
					_newFrequencyValue = JalvanorConverter.ParseToDouble(_zoomString + "MHz", "Hz");
				}
				catch
				{
					_newFrequencyValue = _integrationViewData.FintSpan;
				}

				// Only FintSpan is replaced, and listeners are then notified.
				_newSettings = new IntegrationExtendedModel(_newSettings.IsOn, _newSettings.TraceType, _newSettings.FintMin, _newSettings.FintMax, _newSettings.FintCent, _newFrequencyValue);

				if (SettingsChanged != null)
				{
					SettingsChanged(this, new EventArgs());
				}
			}
		}

        #endregion

        #region Private Fields

        /// <summary>
        /// Last data passed to Show; it is never changed here.
        /// </summary>
        IEvaluationIntegrationData              _integrationViewData;

        private bool                    _available;

        /// <summary>
        /// True while code assigns the check box or the combo, so their change handlers skip
        /// building settings.
        /// </summary>
        private bool                    _changedByCode;

        /// <summary>
        /// Snapshot of the edited settings, replaced as a whole by each change and exposed through
        /// CurrentSettings.
        /// </summary>
        private IntegrationExtendedModel          _newSettings;

        #endregion
    }
}
