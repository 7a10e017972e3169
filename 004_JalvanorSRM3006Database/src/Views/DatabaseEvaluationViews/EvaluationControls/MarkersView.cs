/*
 * A user control for two markers, A and B, each with an on/off check box, a trace list and five
 * peak-search buttons; it reports user changes through events and does not write to the marker
 * data itself. Show copies an IEvaluationMarkerData into the controls while the lock flags keep
 * the change handlers from raising events. The handlers build new TraceMarkerModel copies for
 * OnCheckChanged and OnTraceChanged, or raise OnButtonClick with a PeakFunction as sender.
 * EnableButtons recomputes the button states after each change, and ControlHeight collapses the
 * control to 0 or follows the expandable panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Enums;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationControls
	{
	/// <summary>
	/// Anzeige und Konfiguration der Marker im Evaluationsview.
	/// </summary>
	public partial class MarkersView : UserControl
		{
		#region Properties

		/// <summary>
		/// Höhe des Controls.
		/// </summary>
		public int ControlHeight
			{
			get { return _controlHeight; }
			// The check is against the current Size.Height, not _controlHeight, so setting a value
			// equal to the displayed height neither stores it nor raises OnControlHeightChanged.
			set
				{
				if (Size.Height != value)
					{
					_controlHeight = value;
					SetBounds(Bounds.X, Bounds.Y, Bounds.Width, ControlHeight);
					// OnControlHeightChanged-Event auslösen
					if (_controlHeightChanged != null)
						_controlHeightChanged(this, new EventArgs());
					}
				}
			}

		/// <summary>
		/// Liegen Markerdaten vor, und ist der Marker relevant?
		/// </summary>
		public bool Available
			{
			get { return _available; }
			// False shrinks the control to height 0; true restores it to the expandable panel's
			// current height, which differs between expanded and collapsed.
			set
				{
				_available = value;
				if (_available)
					ControlHeight = _expandablePanel.Size.Height;
				else
					ControlHeight = 0;
				}
			}

		#endregion

		#region Public Methods

		/// <summary>
		/// Erstellt das Control.
		/// </summary>
		/// <param name="aEvaluationMarkerData"></param>
		public void Show(IEvaluationMarkerData aEvaluationMarkerData)
			{
			// Available is assigned before the data is stored and before any text is filled in, so
			// an unavailable marker set only hides the control and leaves the previous labels,
			// selections and _evaluationMarkerData reference in place.
			Available = aEvaluationMarkerData.Available;
			_evaluationMarkerData = aEvaluationMarkerData;
			if (Available)
				{
				// The display texts come from the globalized property descriptors, so
				// aEvaluationMarkerData must actually be a GlobalizedObject, or this cast throws.
				var propertyDescriptorCollection = ((GlobalizedObject) aEvaluationMarkerData).GetProperties();

				_expandablePanel.TitleText = ((GlobalizedPropertyDescriptor)
				                              propertyDescriptorCollection["Available"]).DisplayName;

				checkBox1.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["MarkerA"]).DisplayName;
				checkBox2.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["MarkerB"]).DisplayName;
				// The lock keeps checkBox_CheckedChanged from raising OnCheckChanged or
				// OnButtonClick for this programmatic update; Checked is only written when it
				// differs.
				checkBoxEventLocked = true;
				if (checkBox1.Checked != aEvaluationMarkerData.MarkerA.IsOn)
					checkBox1.Checked = aEvaluationMarkerData.MarkerA.IsOn;
				if (checkBox2.Checked != aEvaluationMarkerData.MarkerB.IsOn)
					checkBox2.Checked = aEvaluationMarkerData.MarkerB.IsOn;
				checkBoxEventLocked = false;
				label1.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["TraceList"]).DisplayName;
				label2.Text = label1.Text;
				// Substring(2) drops the marker letter and underscore from the PeakFunction name,
				// e.g. A_NEXTLOWER gives "NEXTLOWER" + ButtonText, so the A and B buttons of the
				// same kind get the same text.
				button1.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button1.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button2.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button2.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button3.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button3.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button4.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button4.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button5.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button5.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button6.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button6.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button7.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button7.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button8.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button8.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button9.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button9.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);
				button10.Text = ((GlobalizedPropertyDescriptor) propertyDescriptorCollection["ButtonText"]).DisplayDependentName((button10.Tag).ToString().Substring(2) + aEvaluationMarkerData.ButtonText);

				// Each combo is filled from the same TraceList; EnableButtons relies on the item
				// order matching TraceList index for index.
				InitResultTypeCombo(comboBox1, aEvaluationMarkerData.TraceList, aEvaluationMarkerData.MarkerA.Trace);
				InitResultTypeCombo(comboBox2, aEvaluationMarkerData.TraceList, aEvaluationMarkerData.MarkerB.Trace);

				EnableButtons();
				}
			}

		/// <summary>
		/// Füllt die Auswahllisten mit der Auswahl an gültigen Traces.
		/// </summary>
		/// <param name="aComboBox"></param>
		/// <param name="aTraceList">Liste der gültigen Traces</param>
		/// <param name="aSelectedTrace">aktuell eingestellter Trace</param>
		private void InitResultTypeCombo(System.Windows.Forms.ComboBox aComboBox, IList<TraceTypes> aTraceList,
		                                 TraceTypes aSelectedTrace)
			{
		    // The items are rebuilt only when the count or any entry differs, so an unchanged list
		    // keeps its items and avoids needless clearing.
		    if (aTraceList.Count != aComboBox.Items.Count)
		        {
		        aComboBox.Items.Clear();
		        foreach (TraceTypes resultType in aTraceList)
		            aComboBox.Items.Add(resultType);
		        }
		    else
		        {
		        for (int i = 0; i < aTraceList.Count; i++)
		        {
		            if ((TraceTypes) aComboBox.Items[i] != aTraceList[i])
		                {
		                aComboBox.Items.Clear();
		                foreach (TraceTypes resultType in aTraceList)
		                    aComboBox.Items.Add(resultType);
		                break;
		                }
		        }
		        }

		    if (aComboBox.Items.Count > 0)
				{
				// Only the selection of the stored trace is made with events blocked. If the trace
				// is not in the list, index is -1 and the fallback to the first entry happens
				// after unblocking, so that change does reach comboBox_SelectedIndexChanged and
				// OnTraceChanged.
				comboBoxEventBlocked = true;
				int index = aComboBox.Items.IndexOf(aSelectedTrace);
				aComboBox.SelectedIndex = index;
				comboBoxEventBlocked = false;
				if (index < 0)
					aComboBox.SelectedIndex = 0;
				}
			else
				aComboBox.Text = String.Empty;
			}

		/// <summary>
		/// Height is only updated when someone listens; the panel's new size is taken over and the
		/// expand event is forwarded with the panel as sender, besides any event the ControlHeight
		/// setter raises itself.
		/// </summary>
		private void expandablePanel1_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
			{
			if (_controlHeightChanged != null)
				{
				ControlHeight = _expandablePanel.Size.Height;
				_controlHeightChanged(sender, e);
				}
			}

		/// <summary>
		/// Gibt den Trace zurück, der zum angegebenen Markers gehört.
		/// </summary>
		/// <param name="aPeakFunction"></param>
		/// <returns></returns>
		public TraceTypes Trace(PeakFunction aPeakFunction)
			{
			// The first letter of the PeakFunction name picks the marker. Any name not starting
			// with 'A' or 'B' falls through to TraceTypes.Act.
			switch (aPeakFunction.ToString()[0])
				{
				case 'A':
					// SelectedItem is whatever InitResultTypeCombo or the user selected in the
					// combo for marker A.
					return (TraceTypes) comboBox1.SelectedItem;
				case 'B':
					return (TraceTypes) comboBox2.SelectedItem;
				}
			return TraceTypes.Act;
			}

		#endregion

		#region Control-Events

		/// <summary>
		/// For a button tagged B_NEXTLEFT the letter 'B' checks checkBox2 first; if that box was
		/// off and marker B's Y is 0, the check box handler already raises OnButtonClick with
		/// B_HIGHEST before B_NEXTLEFT is raised here.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
			{
			if (sender is ButtonX)
				{
				ButtonX button = (ButtonX) sender;
				string markerText = button.Tag.ToString();
				switch (markerText[0])
					{
					case 'A':
						checkBox1.Checked = true;
						break;
					case 'B':
						checkBox2.Checked = true;
						break;
					}
				if (_buttonClick != null)
					_buttonClick(button.Tag, e);
				}
			}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
			{
			// The handler builds a fresh TraceMarkerModel from the stored marker with the new
			// on/off state; the stored marker object itself is not modified.
			if (!checkBoxEventLocked)
				{
				ITraceMarkerModel aMarker = null;
				CheckBoxX checkBox = (CheckBoxX) sender;
				ComboBoxEx comboBox = null;
				PeakFunction peakFunction;
				switch (checkBox.Tag.ToString()[0])
					{
					case 'A':
						aMarker = _evaluationMarkerData.MarkerA;
						comboBox = comboBox1;
						peakFunction = PeakFunction.A_HIGHEST;
						break;
					case 'B':
						aMarker = _evaluationMarkerData.MarkerB;
						comboBox = comboBox2;
						peakFunction = PeakFunction.B_HIGHEST;
						break;
					default:
						return;
					}
				aMarker = new TraceMarkerModel(
					new MarkerModel(aMarker.Name, aMarker.X, aMarker.Y, checkBox.Checked),
					comboBox.SelectedItem == null ? aMarker.Trace : (TraceTypes) comboBox.SelectedItem);

				// Locked while subscribers run, so a check box they set in response does not
				// re-enter this handler.
				checkBoxEventLocked = true;
				// Wenn für diesen Trace noch keine Peaksuche gestartet wurde, stattdessen 
				// sofort nach dem Maximum suchen
				if (checkBox.Checked && aMarker.Y == 0.0F)
					{
					if (_buttonClick != null)
						_buttonClick(peakFunction, e);
					}
				else
					{
					if (_checkChanged != null)
						_checkChanged(aMarker);
					}
				checkBoxEventLocked = false;
				}
			// Runs also when the event was locked, so the buttons follow programmatic check
			// changes from Show.
			EnableButtons();
			}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (!comboBoxEventBlocked)
				{
				if (_traceChanged != null)
					{
					ITraceMarkerModel aMarker = null;
					ComboBoxEx comboBox = (ComboBoxEx) sender;
					// An empty combo raises nothing, e.g. after a rebuild to an empty trace list.
					if (comboBox.Items.Count > 0)
						{
						TraceTypes aTrace = (TraceTypes) comboBox.SelectedItem;
						switch (comboBox.Tag.ToString()[0])
							{
							case 'A':
								aMarker = _evaluationMarkerData.MarkerA;
								break;
							case 'B':
								aMarker = _evaluationMarkerData.MarkerB;
								break;
							}
						// The new marker keeps name, position and on/off state and only takes the
						// selected trace.
						aMarker = new TraceMarkerModel(
							new MarkerModel(aMarker.Name, aMarker.X, aMarker.Y, aMarker.IsOn), aTrace);
						_traceChanged(aMarker);
						}
					}
				}
			EnableButtons();
			}

		#endregion

		#region Private Methods

		/// <summary>
		/// Needs _evaluationMarkerData set by Show. The first button of each marker is enabled when
		/// a trace is selected, the index lies inside TraceList and that trace is not Std; the
		/// other four also need the marker's check box on. Example: TraceList [Act, Std] with
		/// comboBox1 at index 1 disables button1 to button5.
		/// </summary>
		private void EnableButtons()
			{
			// Buttons für Marker A
			button1.Enabled = comboBox1.SelectedIndex >= 0 &&
			                  _evaluationMarkerData.TraceList.Count > comboBox1.SelectedIndex &&
			                  _evaluationMarkerData.TraceList[comboBox1.SelectedIndex] != TraceTypes.Std;

			bool state = button1.Enabled && checkBox1.Checked;
			button2.Enabled = state;
			button3.Enabled = state;
			button4.Enabled = state;
			button5.Enabled = state;
			// Buttons für Marker B
			button6.Enabled = comboBox2.SelectedIndex >= 0 &&
			                  _evaluationMarkerData.TraceList.Count > comboBox2.SelectedIndex &&
			                  _evaluationMarkerData.TraceList[comboBox2.SelectedIndex] != TraceTypes.Std;

			state = button6.Enabled && checkBox2.Checked;
			button7.Enabled = state;
			button8.Enabled = state;
			button9.Enabled = state;
			button10.Enabled = state;
			}

		#endregion

		#region Events

		/// <summary>
		/// Wird ausgelöst, wenn sich die Höhe des Controls ändert
		/// </summary>
		public event EventHandler OnControlHeightChanged
			{
			add { _controlHeightChanged += value; }
			remove { _controlHeightChanged -= value; }
			}

		/// <summary>
		/// Wird ausgelöst, wenn ein Button gedrückt wird.
		/// </summary>
		public event EventHandler OnButtonClick
			{
			add { _buttonClick += value; }
			remove { _buttonClick -= value; }
			}

		/// <summary>
		/// Wird ausgelöst, wenn sich eine Markereinstellung ändert.
		/// </summary>
		public event MarkerChange OnCheckChanged
			{
			add { _checkChanged += value; }
			remove { _checkChanged -= value; }
			}

		/// <summary>
		/// Wird ausgelöst, wenn sich der Trace eines Markers ändert.
		/// </summary>
		public event MarkerChange OnTraceChanged
			{
			add { _traceChanged += value; }
			remove { _traceChanged -= value; }
			}

		#endregion

		#region Member

		/// <summary>
		/// Height of the panel header above the table, used as the collapsed height.
		/// </summary>
		protected int defaultSize;
		protected int _controlHeight = 0;
		private IEvaluationMarkerData _evaluationMarkerData;
		private bool _available = false;
		private EventHandler _controlHeightChanged;
		private EventHandler _buttonClick;
		private MarkerChange _checkChanged;
		private MarkerChange _traceChanged;
		/// <summary>
		/// Suppresses checkBox_CheckedChanged events while Show or the handler itself changes check
		/// boxes.
		/// </summary>
		private bool checkBoxEventLocked;
		/// <summary>
		/// Suppresses comboBox_SelectedIndexChanged events while InitResultTypeCombo selects the
		/// stored trace.
		/// </summary>
		private bool comboBoxEventBlocked;

		#endregion

		#region Constructor, Destructor

		/// <summary>
		/// The order matters: defaultSize is read after InitializeComponent has laid out the table,
		/// and ControlHeight is computed from it as table height plus header when expanded, or
		/// header only when collapsed.
		/// </summary>
		public MarkersView()
			{
			InitializeComponent();
			// Nach dem Einfügen von Controls muss autosize wieder auf false gesetzt werden,
			// da sich das Control sonst nur um -2 in size.height ändert (wenn es verkleinert wird)
			AutoSize = false;
			// Damit das Control in einem Panel oben aufgehängt ist (Tower & Phase-Dotting-View)
			Dock = DockStyle.Top;

			// Offset von Control (Header) zu ExpandablePanel (Inhalt).
			defaultSize = _expandablePanelTableLayoutPanel.Bounds.Y;
			// den PeakFunctions einen Namen zuweisen
			button1.Tag = PeakFunction.A_HIGHEST;
			// The tags replace the designer's texts; button_Click, checkBox_CheckedChanged and
			// Show read the enum names, whose first letter selects the marker.
			button2.Tag = PeakFunction.A_NEXTLOWER;
			button3.Tag = PeakFunction.A_NEXTHIGHER;
			button4.Tag = PeakFunction.A_NEXTLEFT;
			button5.Tag = PeakFunction.A_NEXTRIGHT;
			button6.Tag = PeakFunction.B_HIGHEST;
			button7.Tag = PeakFunction.B_NEXTLOWER;
			button8.Tag = PeakFunction.B_NEXTHIGHER;
			button9.Tag = PeakFunction.B_NEXTLEFT;
			button10.Tag = PeakFunction.B_NEXTRIGHT;

			// This virtual call runs in the constructor, so an override in a derived class
			// executes before that class's own constructor body.
			SetControlBackColor();

			if (_expandablePanel.Expanded)
				ControlHeight = _expandablePanelTableLayoutPanel.Height + defaultSize;
			else
				ControlHeight = defaultSize;

			checkBoxEventLocked = false;
			}

		/// <summary>
		/// Setzen der Hintergrundfarbe.
		/// </summary>
		protected virtual void SetControlBackColor()

			{
			// Setze die Hintergrundfarbe des Basisviews
			this.BackColor = Globals.ControlBackgroundColor;
			// Setze die Hintergrundfarbe des Tablepanel
			_expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
			}

		/// <summary>
		/// Releases the designer component container before the base control disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#endregion
		}
	}
