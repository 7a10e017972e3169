using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions;
using Jalvanor.SRM3006.Windows.Forms.UserControls;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    /// <summary>
    /// A user control for zooming on graphical measurement and for displaying and changing the current axis range.
    /// </summary>
    public partial class DatabaseGraphicalZoomView : UserControl
    {
        /// <summary>
        /// The click handlers invoke this event without a null check, so a subscriber must be
        /// attached before any Set button is used.
        /// </summary>
        public delegate void OnZoomRangeChanged();
        public event OnZoomRangeChanged ZoomRangeChanged;
        public event EventHandler OnControlHeightChanged;
        public event EventHandler OnZoomOut;
        public event EventHandler OnZoomReset;

        #region Fields

        private bool _available;
        private IGraphicalZoomData _graphicalZoomData;
        private IDisplayRange _currentDisplayRange;
        /// <summary>
        /// This matches the panel's TitleHeight of 20 and is the base of the height calculations.
        /// </summary>
        private int defaultSize = 20;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseGraphicalZoomView()
        {
            InitializeComponent();

            // set the control back color
            this.BackColor = Globals.ControlBackgroundColor;
            _graphicalZoomTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;

            // sets the correct size of the control (used by other usercontrols for calculating their height)
            AutoSize = false;
            // Docking to the top lets several such views stack vertically, each sized by
            // ControlHeight.
            Dock = DockStyle.Top;

            // set the control back color
            SetControlBackColor();

            if (_graphicalZoomExpandablePanel.Expanded == true)
            {
                // When expanded, the height is the table's top edge (below the title) plus
                // defaultSize plus 2. With the designer values (table at Y = 20) this gives 20 +
                // 20 + 2 = 42.
                ControlHeight = _graphicalZoomTableLayoutPanel.Bounds.Y + defaultSize + 2;
            }
            else
            {
                // When collapsed, only the title strip is counted: 20 + 2 = 22.
                ControlHeight = defaultSize + 2;
            }
        }
        #endregion

        #region Properties
        public bool Available
        {
            set
            {
                _available = value;
                if (_available)
                {
                    // This follows the panel's actual height plus a 2 pixel border. With the
                    // designer size of 128 this gives 130.
                    ControlHeight = _graphicalZoomExpandablePanel.Size.Height + 2;
                }
                else
                {
                    // A height of zero frees the space, so controls stacked with it can lay out as
                    // if this view were absent.
                    ControlHeight = 0;
                }
            }

            get { return _available; }
        }

        public int ControlHeight
        {
            set
            {
                // Resizing and notifying only on a real change keeps the parent from re-laying out
                // for nothing.
                if (Bounds.Height != value)
                {
                    this.SetBounds(this.Bounds.X, this.Bounds.Y, this.Bounds.Width, value);

                    if (OnControlHeightChanged != null)
                    {
                        OnControlHeightChanged(this, new EventArgs());
                    }
                }
            }
            // The reported height is the control's current bounds, so it reads 0 while the view is
            // unavailable.
            get { return this.Bounds.Height; }
        }

        public string xMinimum
        {
            set { _txtXMinimumValue.Text = value; }
            get { return _txtXMinimumValue.Text; }
        }
        public string xMaximum
        {
            set { _txtXMaximumValue.Text = value; }
            get { return _txtXMaximumValue.Text; }
        }
        public string yMinimum
        {
            set { _txtYMinimumValue.Text = value; }
            get { return _txtYMinimumValue.Text; }
        }
        public string yMaximum
        {
            set { _txtYMaximumValue.Text = value; }
            get { return _txtYMaximumValue.Text; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The Show function displays data from the IGraphicalZoomData interface and
        /// updates various UI elements accordingly.
        /// </summary>
        /// <param name="aGraphicalZoomData">IGraphicalZoomData aGraphicalZoomData</param>
        public void Show(IGraphicalZoomData aGraphicalZoomData)
        {
            if (aGraphicalZoomData == null)
            {
                return;
            }

            _graphicalZoomData = aGraphicalZoomData;
            // Available is set before anything else so the height follows it. When it is false,
            // the labels, values and current range keep whatever an earlier call left in them.
            Available = _graphicalZoomData.Available;

            if (Available)
            {
                // The data object must derive from GlobalizedObject or this cast throws. Labels
                // are taken from the localized display names of its properties, looked up by
                // property name.
                PropertyDescriptorCollection properties = ((GlobalizedObject)(object)_graphicalZoomData).GetProperties();
                _graphicalZoomExpandablePanel.TitleText = properties["Available"].DisplayName;

                _txtYMinimumText.Text = properties["ZoomYmin"].DisplayName;
                _txtYMaximumText.Text = properties["ZoomYmax"].DisplayName;

                // A null Mode leaves the X labels unchanged. The X buttons call Mode.Equals, so
                // they need a non-null Mode.
                if (_graphicalZoomData.Mode != null)
                {
                    _txtXMinimumText.Text = ((GlobalizedPropertyDescriptor)properties["ZoomXmin"]).DisplayDependentName(_graphicalZoomData.Mode);
                    _txtXMaximumText.Text = ((GlobalizedPropertyDescriptor)properties["ZoomXmax"]).DisplayDependentName(_graphicalZoomData.Mode);
                }

                _btnZoom100.Text = properties["Zoom100Button"].DisplayName;
                // Undo and reset are only offered while the chart is zoomed.
                _btnZoom100.Enabled = _graphicalZoomData.IsZoomed;

                _btnZoomOut.Text = properties["ZoomUndoButton"].DisplayName;
                _btnZoomOut.Enabled = _graphicalZoomData.IsZoomed;

                // zoom axis ranges
                xMinimum = _graphicalZoomData.ZoomXmin;
                xMaximum = _graphicalZoomData.ZoomXmax;

                yMinimum = _graphicalZoomData.ZoomYmin;
                yMaximum = _graphicalZoomData.ZoomYmax;

                // The dialogs below edit this stored range, not the text boxes. The boxes change
                // only when Show is called again.
                _currentDisplayRange = _graphicalZoomData.CurrentDisplayRange;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The GetCurrentRange is a property that get the value of the current display range.
        /// </summary>
        public IDisplayRange GetCurrentRange
        {
            get { return this._currentDisplayRange; }
        }
        /// <summary>
        /// Sets the control back color for the DatabaseGraphicalZoomView control.
        /// </summary>
        private void SetControlBackColor()
        {
            // set the control back color
            this.BackColor = Globals.ControlBackgroundColor;
            _graphicalZoomTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;

            _graphicalZoomTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            _txtXMaximumText.BackColor = Globals.ControlBackgroundColor;
            _txtXMaximumValue.BackColor = Globals.ControlBackgroundColor;
            _txtXMinimumText.BackColor = Globals.ControlBackgroundColor;
            _txtXMinimumValue.BackColor = Globals.ControlBackgroundColor;
            _txtYMaximumText.BackColor = Globals.ControlBackgroundColor;
            _txtYMaximumValue.BackColor = Globals.ControlBackgroundColor;
            _txtYMinimumText.BackColor = Globals.ControlBackgroundColor;
            _txtYMinimumValue.BackColor = Globals.ControlBackgroundColor;
        }

        /// <summary>
        /// Event handler for handling the expanded changed event of the _graphicalZoomExpandablePanel.
        /// </summary>
        private void _graphicalZoomExpandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // The setter already raises OnControlHeightChanged when the height changes. The call
            // below raises it again on every toggle, with the panel as sender, even when the
            // height stayed the same.
            ControlHeight = _graphicalZoomExpandablePanel.Size.Height + 2;

            if (OnControlHeightChanged != null)
            {
                OnControlHeightChanged(sender, e);
            }
        }

        /// <summary>
        /// Event handler for handling the "Zoom Out" button click event.
        /// </summary>
        private void _btnZoomOut_Click(object sender, EventArgs e)
        {
            OnZoomOut(sender, new EventArgs());
        }

        /// <summary>
        /// Event handler for handling the "Zoom 100" button click event.
        /// </summary>
        private void _btnZoom100_Click(object sender, EventArgs e)
        {
            OnZoomReset(sender, new EventArgs());
        }
        #endregion

        #region Methods for changing the current display range

        /// <summary>
        /// Event handler for handling the "Set Y Minimum" button click event.
        /// </summary>
        private void _btnSetYMinimum_Click(object sender, EventArgs e)
        {
            // get the current (converted) value and unit, and the possible units list
            IList<string> currentUnitMapping;
            float unitFactor;
            int unitID;
            // This returns the limit already scaled into a display unit, together with the list of
            // selectable units and the id of the current unit.
            float currentValue = _graphicalZoomData.ZoomYminDisplayValue(out unitFactor, out currentUnitMapping, out unitID);
            ParameterFrequency freqFrm = new ParameterFrequency(currentUnitMapping, unitID, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewVertMin"));
            // The dialog receives the value rounded to 3 decimals. unitID is replaced by the unit
            // the user picked.
            float newValue = freqFrm.callParaService(Math.Round(currentValue, 3), out unitID);

            // only change the new zoom minimum if no cancel was performed
            if (newValue != 99999999)
            {
                float convertedValue;
                try
                {
                    convertedValue = newValue;
                    // This scales the entered value back by the chosen unit's factor. For example,
                    // 2.5 with a factor of 1000 becomes 2500. If the lookup throws, the old Ymin
                    // is kept, but ZoomRangeChanged is still raised.
                    unitFactor = _graphicalZoomData.UnitMultiplicator(unitID);
                    convertedValue *= unitFactor;
                }
                catch { convertedValue = _currentDisplayRange.Ymin; }

                // DisplayRange is rebuilt whole, and only Ymin takes the new value.
                _currentDisplayRange = new DisplayRange(_currentDisplayRange.Xmin, _currentDisplayRange.Xmax, convertedValue, _currentDisplayRange.Ymax);

                // display changed axis ranges
                ZoomRangeChanged();
            }
        }

        /// <summary>
        /// Event handler for handling the "Set Y Maximum" button click event.
        /// </summary>
        private void _btnSetYMaximum_Click(object sender, EventArgs e)
        {
            // get the current (converted) value and unit, and the possible units list
            IList<string> currentUnitMapping;
            float unitFactor;
            int unitID;
            float currentValue = _graphicalZoomData.ZoomYmaxDisplayValue(out unitFactor, out currentUnitMapping, out unitID);
            ParameterFrequency freqFrm = new ParameterFrequency(currentUnitMapping, unitID, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewVertMax"));
            float newValue = freqFrm.callParaService(Math.Round(currentValue, 3), out unitID);

            // only change the new zoom maximum if no cancel was performed
            if (newValue != 99999999)
            {
                float convertedValue;
                try
                {
                    convertedValue = newValue;
                    // This uses the same conversion as the Y minimum. On failure the old Ymax is
                    // kept and the event is still raised.
                    unitFactor = _graphicalZoomData.UnitMultiplicator(unitID);
                    convertedValue *= unitFactor;
                }
                catch { convertedValue = _currentDisplayRange.Ymax; }

                _currentDisplayRange = new DisplayRange(_currentDisplayRange.Xmin, _currentDisplayRange.Xmax, _currentDisplayRange.Ymin, convertedValue);

                // display changed axis ranges
                ZoomRangeChanged();
            }
        }

        /// <summary>
        /// Event handler for handling the "Set X Minimum" button click event.
        /// </summary>
        private void _btnSetXMinimum_Click(object sender, EventArgs e)
        {
            // Mode is compared as an exact, case-sensitive string. "Scope" edits time, "Safety"
            // and "SafetyCon" edit service values, and any other mode edits frequency.
            if (_graphicalZoomData.Mode.Equals("Scope"))
            {
                ParameterTime timeFrm = new ParameterTime(LanguagePicker.Instance.GetValueForID("ID_TMinParameter"));
                double newValue = timeFrm.callParaTime(Math.Round(_currentDisplayRange.Xmin, 3));

                // only change the new zoom minimum if no cancel was performed
                if (newValue != 99999999)
                {
                    _currentDisplayRange = new DisplayRange(newValue, _currentDisplayRange.Xmax, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
            else if (_graphicalZoomData.Mode.Equals("Safety") || _graphicalZoomData.Mode.Equals("SafetyCon"))
            {
                ParameterServices serviceFrm = new ParameterServices(_graphicalZoomData, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMinimum.Safety"));
                // The service dialog returns an int, so the new X minimum is always a whole
                // number.
                int newValue = serviceFrm.callParaService(_currentDisplayRange.Xmin);

                // only change the new zoom minimum if no cancel was performed
                if (newValue != 99999999)
                {
                    _currentDisplayRange = new DisplayRange(newValue, _currentDisplayRange.Xmax, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
            else
            {
                var strValue = "";
                GraphicalZoomSettings zoomSettings = new GraphicalZoomSettings();
                var viewPointFrm = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMin, zoomSettings, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewTitle"));
                // An empty string means the dialog was cancelled, and then the range stays as it
                // is.
                strValue = viewPointFrm._callParaPointDialog(GraphicalZoomRowIndex.FrequencyMin, xMinimum, "1");

                if (!strValue.Equals(""))
                {
                    // insert "MHz" as unit to prevent calculation errors if input has no unit
                    double newValue;
                    try
                    {
                        // Entered text such as "1.5" is parsed as "1.5MHz" and requested in Hz. If
                        // parsing fails, the old Xmin is kept, yet ZoomRangeChanged is still
                        // raised.
                        newValue = JalvanorConverter.ParseToDouble(strValue + "MHz", "Hz");
                    }
                    catch { newValue = _currentDisplayRange.Xmin; }

                    _currentDisplayRange = new DisplayRange(newValue, _currentDisplayRange.Xmax, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
        }

        /// <summary>
        /// Event handler for handling the "Set X Maximum" button click event.
        /// </summary>
        private void _btnSetXMaximum_Click(object sender, EventArgs e)
        {
            if (_graphicalZoomData.Mode.Equals("Scope"))
            {
                ParameterTime timeFrm = new ParameterTime(LanguagePicker.Instance.GetValueForID("ID_TMaxParameter"));
                double newValue = timeFrm.callParaTime(_currentDisplayRange.Xmax);

                // only change the new zoom maximum if no cancel was performed
                if (newValue != 99999999)
                {
                    _currentDisplayRange = new DisplayRange(_currentDisplayRange.Xmin, newValue, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
            else if (_graphicalZoomData.Mode.Equals("Safety") || _graphicalZoomData.Mode.Equals("SafetyCon"))
            {
                ParameterServices serviceFrm = new ParameterServices(_graphicalZoomData, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomXMaximum.Safety"));
                // As with the minimum, the result is truncated to an int service value.
                int newValue = serviceFrm.callParaService(Math.Round(_currentDisplayRange.Xmax, 3));

                // only change the new zoom maximum if no cancel was performed
                if (newValue != 99999999)
                {
                    _currentDisplayRange = new DisplayRange(_currentDisplayRange.Xmin, newValue, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
            else
            {
                var strValue = "";
                GraphicalZoomSettings zoomSettings = new GraphicalZoomSettings();
                var viewPointFrm = new GenericParameterPointView(GraphicalZoomRowIndex.FrequencyMax, zoomSettings, LanguagePicker.Instance.GetValueForID("ID_GraphicalZoomPointViewTitle"));
                strValue = viewPointFrm._callParaPointDialog(GraphicalZoomRowIndex.FrequencyMax, xMaximum, "1");

                if (!strValue.Equals(""))
                {
                    // insert "MHz" as unit to prevent calculation errors if input has no unit
                    double newValue;
                    try
                    {
                        // This mirrors the X minimum parse. A failed parse keeps the old Xmax.
                        newValue = JalvanorConverter.ParseToDouble(strValue + "MHz", "Hz");
                    }
                    catch { newValue = _currentDisplayRange.Xmax; }

                    _currentDisplayRange = new DisplayRange(_currentDisplayRange.Xmin, newValue, _currentDisplayRange.Ymin, _currentDisplayRange.Ymax);

                    // display changed axis ranges
                    ZoomRangeChanged();
                }
            }
        }
        #endregion
    }
}
