/*
 * Shows a table of display settings in an expandable panel: up to seven result-type rows, each
 * with a visibility checkbox, colour picker and line-width combo, and up to ten signal rows with a
 * visibility checkbox. InitializeTable gathers the designer controls into parallel lists, so a
 * control's index in its list is the index of the type it edits in _resultTypes or _signals. Show
 * fills those type lists from an IStyleData, sets the controls and hides unused rows. Each handler
 * then turns a user edit into a new TraceAttributesModel and raises OnAttributesChanged or
 * OnSignalsChanged. Show must run before the user edits anything, because the handlers index into
 * lists that only Show fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;
using SRMUserControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{

    public partial class DatabaseStyleView : UserControl
    {

        #region Eventhandler

        /// <summary>
        /// Realizes interactive change of trace attributes 
        /// </summary>
        public event StyleOptionsHandler OnAttributesChanged;

        /// <summary>
        /// Realizes interactive change of signal visibility
        /// </summary>
        public event StyleOptionsHandler OnSignalsChanged;

        #endregion        

        #region Constants

        /// <summary>
        /// Matches the TitleHeight of 20 that the designer gives the expandable panel, and is added
        /// to the table height to get the expanded height.
        /// </summary>
        private const int defaultSize = 20;
        
        #endregion

        private int _controlHeight;
        /// <summary>
        /// The style data last passed to Show. The handlers read the current visibility, colour and
        /// width from it, so that a single edit can be reported as a complete attribute set.
        /// </summary>
        private IStyleData _expandablePanelInfo;

        /// <summary>
        /// All result types belonging to the constant "expandable panel info",
        /// if changed, recall method show
        /// </summary>
        private List<TraceTypes> _resultTypes;

        /// <summary>
        /// Label list of result types
        /// </summary>
        private List<LabelX> _resultTypeLabels;

        /// <summary>
        /// List of CheckBoxes according to the result types 
        /// </summary>
        private List<CheckBoxX> _onOff;

        /// <summary>
        /// List of colors according to the result types
        /// </summary>
        private List<ColorPickerButton> _colors;

        /// <summary>
        /// List of line width according to result types
        /// </summary>
        private List<ComboBoxEx> _lineWidth;
                
        #region Signal

        /// <summary>
        /// Signal types in the order Show placed them; entry i belongs to _signalLabels[i] and
        /// _onOffSignal[i], and there are ten such slots.
        /// </summary>
        private List<SignalTypes> _signals;
        private List<LabelX> _signalLabels;
        private List<CheckBoxX> _onOffSignal;

        #endregion

        /// <summary>
        /// Set to true around the programmatic Checked assignments in Show, so the checkbox
        /// handlers return without raising events while the table is being filled. Only the two
        /// checkbox handlers test it.
        /// </summary>
        bool _changedByCode;
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DatabaseStyleView()
        {
            // Must come first, since every later line reads controls that the designer code
            // creates.
            InitializeComponent();

            BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;            

            if (_expandablePanel.Expanded)
            {
                // With the designer's table height of 282, this gives 282 + 20 + 2 = 304.
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + defaultSize + 2; //20 is the default title height
            }
            else
            {
                // Title height of 20 plus 2, the height of the collapsed panel.
                ControlHeight = 22;
            }

            // Created here, while _resultTypes is created in InitializeTable; both must exist
            // before Show clears them.
            _signals = new List<SignalTypes>();
            
            InitializeTable();
            
        }

        #endregion

        #region Property

        /// <summary>
        /// The getter works from the live layout rather than the stored field. When expanded, it
        /// adds the table's top and height plus 2; a table at Y 20 that is 282 high gives 304. When
        /// collapsed, it is the table's top plus 2, for example 22. The setter only stores the
        /// value in _controlHeight.
        /// </summary>
        public int ControlHeight
        {
            get
            {
                if (_expandablePanel.Expanded)
                {
                    Rectangle rect = _expandablePanelTableLayoutPanel.Bounds;
                    return (rect.Y + _expandablePanelTableLayoutPanel.Bounds.Height + 2);
                }
                else
                {
                    return (_expandablePanelTableLayoutPanel.Bounds.Y + 2);
                }
            }
            set
            {
                _controlHeight = value;
            }
        } 

        #endregion

        #region Public method
        
        /// <summary>
        /// Collects the table controls into lists and fills the line width choices
        /// </summary>
        private void InitializeTable()
        {
            // Starts empty and is filled by Show; list position i in each list below is designer
            // table row i + 1.
            _resultTypes = new List<TraceTypes>();

            _resultTypeLabels = new List<LabelX>();
            _resultTypeLabels.Add(labelX1);
            _resultTypeLabels.Add(labelX2);
            _resultTypeLabels.Add(labelX3);
            _resultTypeLabels.Add(labelX4);
            _resultTypeLabels.Add(labelX5);
            _resultTypeLabels.Add(labelX6);
            _resultTypeLabels.Add(labelX7);

            _onOff = new List<CheckBoxX>();
            _onOff.Add(checkBoxX1);
            _onOff.Add(checkBoxX2);
            _onOff.Add(checkBoxX3);
            _onOff.Add(checkBoxX4);
            _onOff.Add(checkBoxX5);
            _onOff.Add(checkBoxX6);
            _onOff.Add(checkBoxX7);

            _colors = new List<ColorPickerButton>();
            _colors.Add(colorPickerButton1);
            _colors.Add(colorPickerButton2);
            _colors.Add(colorPickerButton3);
            _colors.Add(colorPickerButton4);
            _colors.Add(colorPickerButton5);
            _colors.Add(colorPickerButton6);
            _colors.Add(colorPickerButton7);

            _lineWidth = new List<ComboBoxEx>();
            _lineWidth.Add(comboBoxEx1);
            _lineWidth.Add(comboBoxEx2);
            _lineWidth.Add(comboBoxEx3);
            _lineWidth.Add(comboBoxEx4);
            _lineWidth.Add(comboBoxEx5);
            _lineWidth.Add(comboBoxEx6);
            _lineWidth.Add(comboBoxEx7);

            // The same five items, with texts "1" to "5", go into all seven combos, so index k
            // always holds width k + 1. Show relies on this with SelectedIndex = LineWidth - 1,
            // and the handlers parse the item text back: width 3 becomes index 2, item "3", and
            // parses back to 3.
            object[] _width = new object[] { comboItem1, comboItem2, comboItem3, comboItem4, comboItem5 };
            for (int i = 0; i < _lineWidth.Count; i++)
            {
                _lineWidth[i].Items.AddRange(_width);
            }

            _signalLabels = new List<LabelX>();
            _signalLabels.Add(labelXSignal1);
            _signalLabels.Add(labelXSignal2);
            _signalLabels.Add(labelXSignal3);
            _signalLabels.Add(labelXSignal4);
            _signalLabels.Add(labelXSignal5);
            _signalLabels.Add(labelXSignal6);
            _signalLabels.Add(labelXSignal7);
            _signalLabels.Add(labelXSignal8);
            _signalLabels.Add(labelXSignal9);
            _signalLabels.Add(labelXSignal10);

            _onOffSignal = new List<CheckBoxX>();
            _onOffSignal.Add(checkBoxXSignal1);
            _onOffSignal.Add(checkBoxXSignal2);
            _onOffSignal.Add(checkBoxXSignal3);
            _onOffSignal.Add(checkBoxXSignal4);
            _onOffSignal.Add(checkBoxXSignal5);
            _onOffSignal.Add(checkBoxXSignal6);
            _onOffSignal.Add(checkBoxXSignal7);
            _onOffSignal.Add(checkBoxXSignal8);
            _onOffSignal.Add(checkBoxXSignal9);
            _onOffSignal.Add(checkBoxXSignal10);
        }

        /// <summary>
        /// Fills the table from the given style data. A null argument returns at once and leaves
        /// the previous contents and _expandablePanelInfo as they were. Rows follow the enumeration
        /// order of the dictionary keys. More than seven result types, or more than ten signals,
        /// makes the row index run past the control lists and throws ArgumentOutOfRangeException.
        /// </summary>
        public void Show(IStyleData aStyleData)
        {

            if (aStyleData == null) // No data to show
            {
                return;
            }
            _expandablePanelInfo = aStyleData;

            // The cast throws InvalidCastException unless the data is a GlobalizedObject. The
            // display names of its properties supply the header texts, and a missing property name
            // returns null, so the following .DisplayName throws.
            PropertyDescriptorCollection properties = ((GlobalizedObject)_expandablePanelInfo).GetProperties();
            _expandablePanel.TitleText = properties["StyleTitle"].DisplayName;

            _lblTitleResultType.Text = properties["TraceNameText"].DisplayName;
            _lblTitleOnOff.Text = properties["TraceVisibleText"].DisplayName;
            
            _lblTitleColor.Text = properties["TraceColorAvailable"].DisplayName;
            // Both the header and each row's colour picker hide when TraceColorAvailable is false;
            // line width follows the same rule below.
            _lblTitleColor.Visible = _expandablePanelInfo.TraceColorAvailable;
            
            _lblTitleLineWidth.Text = properties["TraceWidthAvailable"].DisplayName;
            _lblTitleLineWidth.Visible = _expandablePanelInfo.TraceWidthAvailable;

            // All row and signal filling depends on TraceAttributes being non-null; if it is null,
            // the rows keep whatever an earlier call put there.
            if (_expandablePanelInfo.TraceAttributes != null)
            {
                int i = 0;
                _resultTypes.Clear();
                foreach (TraceTypes resultType in _expandablePanelInfo.ResultTypeAttributes.Keys)
                {
                    _resultTypes.Add(resultType);
                    _resultTypeLabels[i].Text = resultType.ToString();
                    _resultTypeLabels[i].Visible = true;

                    // Suppresses the checkbox handler while Checked is set from the model; it is
                    // cleared again right after.
                    _changedByCode = true;

                    _onOff[i].Visible = true;
                    
                    ITraceAttributesModel _mode = _expandablePanelInfo.ResultTypeAttributes[resultType];
                    _onOff[i].Checked = _mode.Visible;
                    _changedByCode = false;

                    // Widths 1 to 5 map to indexes 0 to 4. A width of 0 gives -1, which clears the
                    // selection; a width above 5 throws ArgumentOutOfRangeException.
                    _lineWidth[i].SelectedIndex = _mode.LineWidth - 1;
                    _lineWidth[i].Visible = _expandablePanelInfo.TraceWidthAvailable;

                    // Expects four comma-separated integers in A,R,G,B order, the same order the
                    // handlers write; "255,0,128,255" gives alpha 255, red 0, green 128, blue 255.
                    // Fewer than four parts throws IndexOutOfRangeException, text that is not a
                    // number throws FormatException, and a part outside 0–255 makes Color.FromArgb
                    // throw.
                    string[] arr = _mode.ColorAsString.Split(new char[] { ',' });
                    _colors[i].SelectedColor = Color.FromArgb(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]), int.Parse(arr[3]));

                    _colors[i].Visible = _expandablePanelInfo.TraceColorAvailable;

                    i++;
                }

                // Hides the unused rows; with three result types, rows 3 to 6 are hidden.
                for (int j = i; j < _resultTypeLabels.Count; j++)
                {
                    _resultTypeLabels[j].Visible = false;
                    _onOff[j].Visible = false;
                    _colors[j].Visible = false;
                    _lineWidth[j].Visible = false;
                }

                #region Signal

                _lblTitleSignal.Text = properties["SignalNameText"].DisplayName;
                // The signal on/off header reuses the trace visibility text.
                _lblTitleSignalOnOff.Text = properties["TraceVisibleText"].DisplayName;

                _signals.Clear();
                i = 0;
                foreach (SignalTypes signalType in _expandablePanelInfo.SignalAttributes.Keys)
                {
                    _signals.Add(signalType);
                    _signalLabels[i].Text = JalvanorConverter.Signal(signalType);

                    _changedByCode = true;
                    _onOffSignal[i].Checked = _expandablePanelInfo.SignalAttributes[signalType].Visible;
                    _changedByCode = false;

                    _signalLabels[i].Visible = true;
                    _onOffSignal[i].Visible = true;
                    
                    i++;
                }

                for (int j = i; j < _signalLabels.Count; j++)
                {
                    _signalLabels[j].Visible = false;
                    _onOffSignal[j].Visible = false;
                }

                // The signal headers appear only when at least one signal row is shown.
                if (_signals.Count > 0)
                {
                    _lblTitleSignal.Visible = true;
                    _lblTitleSignalOnOff.Visible = true;
                }
                else
                {
                    _lblTitleSignal.Visible = false;
                    _lblTitleSignalOnOff.Visible = false;
                }

                #endregion
            }
        }        

        #endregion

        #region EventHandler

        #region Private methods

        /// <summary>
        /// Raised on every expand or collapse with the panel as sender, so a subscriber can read
        /// ControlHeight and resize the host.
        /// </summary>
        public event EventHandler OnControlHeightChanged;
        private void _expandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (OnControlHeightChanged != null)
            {
                OnControlHeightChanged(sender, e);
            }
        }

        #region OneResultType        

        /// <summary>
        /// Finds the row from the checkbox's position in _onOff and reports that row's checkbox
        /// state together with its current colour picker and combo values. An empty width selection
        /// makes SelectedItem null, so the parse line throws NullReferenceException.
        /// </summary>
        private void checkBoxResultTypeVisible_CheckStateChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                CheckBoxX _comb = (CheckBoxX)sender;
                int _pos = _onOff.IndexOf(_comb);

                TraceTypes _resultType = _resultTypes[_pos];
                TraceAttributesModel _newTraceAttribute = new TraceAttributesModel(_resultType);
            
                if ((_expandablePanelInfo != null) && (_expandablePanelInfo.TraceAttributes != null))
                {
                    _newTraceAttribute.Visible = _comb.Checked;
                    Color _col = _colors[_pos].SelectedColor;
                    // Built in A,R,G,B order, the order Show parses.
                    _newTraceAttribute.ColorAsString = _col.A + "," + _col.R + "," + _col.G + "," + _col.B;
                    _newTraceAttribute.LineWidth = int.Parse(((ComboBox)_lineWidth[_pos]).SelectedItem.ToString());
                    
                    if (OnAttributesChanged != null)
                    {
                        OnAttributesChanged.Invoke(_newTraceAttribute);
                    }                    
                }
            }
        }

        /// <summary>
        /// Unlike the checkbox handlers, this does not test _changedByCode. Visibility and width
        /// come from the stored TraceAttributes rather than from the row's controls. The event is
        /// raised only when that dictionary has a non-null entry for the row's type.
        /// </summary>
        private void colorPickerResultType_SelectedColorChanged(object sender, EventArgs e)
        {
            ColorPickerButton _comb = (ColorPickerButton)sender;
            int _pos = _colors.IndexOf(_comb);

            TraceTypes _resultType = _resultTypes[_pos];
           
            Color _col = _comb.SelectedColor;
            TraceAttributesModel _newTraceAttribute = new TraceAttributesModel(_resultType);
            if ((_expandablePanelInfo != null) && (_expandablePanelInfo.TraceAttributes != null) &&
                (_expandablePanelInfo.TraceAttributes.ContainsKey(_resultType) == true) &&
                (_expandablePanelInfo.TraceAttributes[_resultType] != null))
            {
                _newTraceAttribute.Visible = _expandablePanelInfo.TraceAttributes[_resultType].Visible;
                _newTraceAttribute.ColorAsString = _col.A + "," + _col.R + "," + _col.G + "," + _col.B;
                _newTraceAttribute.LineWidth = _expandablePanelInfo.TraceAttributes[_resultType].LineWidth;
                
                if (OnAttributesChanged != null)
                {
                    OnAttributesChanged.Invoke(_newTraceAttribute);
                }
            }
        }

        private void comboBoxTraceWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEx _comb = (ComboBoxEx)sender;
            int _pos = _lineWidth.IndexOf(_comb);

            // A combo position past the filled result types falls back to row 0; for example,
            // position 5 with three types reports for _resultTypes[0]. With no result types at
            // all, the next line throws.
            if (_pos >= _resultTypes.Count)
            {
                _pos = 0;
            }
            TraceTypes _resultType = _resultTypes[_pos];

            TraceAttributesModel _newTraceAttribute = new TraceAttributesModel(_resultType);

            // Visibility and colour come from the stored attributes, and the width from the chosen
            // item's text, so "4" reports 4.
            if ((_expandablePanelInfo.TraceAttributes != null) && (_expandablePanelInfo.TraceAttributes.ContainsKey(_resultType)))
            {
                _newTraceAttribute.Visible = _expandablePanelInfo.TraceAttributes[_resultType].Visible;
                _newTraceAttribute.ColorAsString = _expandablePanelInfo.TraceAttributes[_resultType].ColorAsString;
                _newTraceAttribute.LineWidth = int.Parse(((ComboBox)_comb).SelectedItem.ToString());
                if (OnAttributesChanged != null)
                {
                    OnAttributesChanged.Invoke(_newTraceAttribute);
                }
            }
        }

        #endregion

        #region Signals

        /// <summary>
        /// Maps the checkbox to its signal by position. The new model takes its TraceType from the
        /// signal's stored attributes and sets only Visible before raising OnSignalsChanged. A
        /// signal missing from SignalAttributes throws KeyNotFoundException.
        /// </summary>
        private void checkBoxSignalVisible_CheckStateChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                CheckBoxX _comb = (CheckBoxX)sender;
                int _pos = _onOffSignal.IndexOf(_comb);

                SignalTypes _signalType = _signals[_pos];

                if (_expandablePanelInfo != null && _expandablePanelInfo.SignalAttributes != null)
                {
                    TraceAttributesModel _newTraceAttribute = new TraceAttributesModel(_expandablePanelInfo.SignalAttributes[_signalType].TraceType);
                    
                    _newTraceAttribute.Visible = _comb.Checked;
                    if (OnSignalsChanged != null)
                    {
                        OnSignalsChanged.Invoke(_newTraceAttribute);
                    }
                }
            }        
        }
        
        #endregion

        #endregion

        #endregion
    }
}
