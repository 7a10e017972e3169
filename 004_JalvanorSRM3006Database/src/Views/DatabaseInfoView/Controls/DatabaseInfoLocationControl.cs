/*
 * Displays one location record in a collapsible panel: read-only latitude and longitude, an
 * editable name and description, a map service list, a clickable globe image and a learn button.
 * Show stores the record and fills the widgets while changedByCode is set, so the change handlers
 * skip raising OnLocationInfoChanged for those writes; only user edits raise it. LocalizeThis and
 * CheckMapServiceEnable read the stored record, so Show must run before either of them. Mouse
 * moves over the globe update Inside, which swaps the cursor, the tooltip and the image. A click
 * inside its circle raises OnShowInBrowser. A change of the user's format settings runs Show
 * again.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using SRMUserControls;
using Math = System.Math;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Controls
{
    public partial class DatabaseInfoLocationControl : UserControl
    {
        // Attribute
        int _controlHeight;
        /// <summary>
        /// Pixel height used when the panel is collapsed, and added to the table height when it is
        /// expanded; with the designer table height of 364, an expanded panel gives 384.
        /// </summary>
        private const int defaultSize = 20;
        /// <summary>
        /// Record passed to Show; the handlers and CheckMapServiceEnable read its current values
        /// rather than copies.
        /// </summary>
        IDatabaseInfoLocationData _databaseInfoLocationData;

        // tooltip text on world icon
        String _webToolTipText;
        /// <summary>
        /// True only while Show writes values into the widgets, so the change handlers neither
        /// raise OnLocationInfoChanged nor recompute the learn button for those writes.
        /// </summary>
        bool changedByCode;
        /// <summary>
        /// Whether the last pointer position lay inside the round area of the globe image; changed
        /// only through Inside.
        /// </summary>
        bool _inside;


        // Events
        public event EventHandler OnControlHeightChanged;

        /// <summary>
        /// Occurs when [on show in browser].
        /// </summary>
        public event EventHandler OnShowInBrowser;

        /// <summary>
        /// Occurs when [on location info changed].
        /// </summary>
        public event EventHandler OnLocationInfoChanged;

        /// <summary>
        /// Occurs when [on learn].
        /// </summary>
        public event EventHandler OnLearn;

        // Constructor 
        public DatabaseInfoLocationControl()
        {
            InitializeComponent();
            // Overwrite color
            BackColor = Globals.ControlBackgroundColor;
            _expandablePanelTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            // Set the height of the control
            if (_expandablePanel.Expanded)
                ControlHeight = _expandablePanelTableLayoutPanel.Size.Height + defaultSize;
            else
                ControlHeight = defaultSize;

            // add event handlers
            _textBoxXName.TextChanged += _locationInfo_TextChanged;
            _textBoxXDescription.TextChanged += _locationInfo_TextChanged;
            // Only the selection event of the combo box is wired here; the text boxes' handlers
            // are attached in this block and also in InitializeComponent.
            _comboBoxExMapService.SelectedIndexChanged += _comboBoxExMapService_SelectedIndexChanged;

            // react on user settings change
            SRMUserSettings.Instance.FormatSettingsChanged += Instance_FormatSettingsChanged;
        }

        // Properties
        /// <summary>
        /// Gets or sets the height of the control.
        /// </summary>
        /// <value>
        /// The height of the control.
        /// </value>
        public int ControlHeight
        {
            get
            {
                return _controlHeight;
            }
            set
            {
                _controlHeight = value;
            }
        }
        /// <summary>
        /// Localizes the this.
        /// </summary>
        public void LocalizeThis()
        {
            // The cast needs a record that is a GlobalizedObject; before Show the field is null
            // and this line throws a NullReferenceException.
            PropertyDescriptorCollection lProperties = ((GlobalizedObject)_databaseInfoLocationData).GetProperties();
            // Localize the Title
            _expandablePanel.TitleText = lProperties["LocationInfo"].DisplayName;
            labelX1.Text = lProperties["Latitude"].DisplayName;
            labelX2.Text = lProperties["Longitude"].DisplayName;
            labelX3.Text = lProperties["Name"].DisplayName;
            labelX4.Text = lProperties["Description"].DisplayName;
            labelX5.Text = lProperties["SelectedMapService"].DisplayName;
            labelX6.Text = ((GlobalizedPropertyDescriptor)lProperties["LocationInfo"]).DisplayDependentName("ImageCopyright");
            // Learn button
            _buttonLearn.Text = ((GlobalizedPropertyDescriptor)lProperties["LocationInfo"]).DisplayDependentName("SiteLearn");
            // tooltip on world icon
            _webToolTipText = ObjectModel.Miscellaneous.LanguagePicker.Instance.GetValueForID("ID_InfoLocationOpenInBrowser");
        }

        /// <summary>
        /// Shows the specified DatabaseInfoLocationData object.
        /// </summary>
        public void Show(IDatabaseInfoLocationData aDatabaseInfoLocationData)
        {
            _databaseInfoLocationData = aDatabaseInfoLocationData;
            // gps values
            if (double.IsNaN(_databaseInfoLocationData.Latitude))
                _labelXLatitude.Text = String.Empty;
            else
                _labelXLatitude.Text = GpsHelper.GpsValueToString(_databaseInfoLocationData.Latitude, SRMUserSettings.Instance.SelectedGpsFormat, true); 
            // NaN marks a missing coordinate and blanks the label; otherwise the value is
            // formatted in the user's chosen GPS format, where the flag is true for latitude and
            // false for longitude.
            if (double.IsNaN(_databaseInfoLocationData.Longitude))
                _labelXLongitude.Text = String.Empty;
            else
                _labelXLongitude.Text = GpsHelper.GpsValueToString(_databaseInfoLocationData.Longitude, SRMUserSettings.Instance.SelectedGpsFormat, false);
            // The coordinate labels are dimmed by HasGpsCoordinates, a test separate from the NaN
            // checks above.
            bool lIsValid = _databaseInfoLocationData.HasGpsCoordinates;
            labelX1.Enabled = lIsValid;
            labelX2.Enabled = lIsValid;
            _labelXLatitude.Enabled = lIsValid;
            _labelXLongitude.Enabled = lIsValid;

            // Button learn is only enabled when GPS is valid
            _buttonLearn.Enabled = false;
            // Raised before the text boxes and the selection are written, and cleared again only
            // after the selection is set.
            changedByCode = true;
            _textBoxXName.Text = _databaseInfoLocationData.Name;
            _textBoxXDescription.Text = _databaseInfoLocationData.Description;
            _comboBoxExMapService.Items.Clear();
            if (_databaseInfoLocationData.MapServices != null)
            {
                foreach (String lItem in _databaseInfoLocationData.MapServices)
                {

                    // An entry "A;B" is shown as "A (B)"; an entry without a semicolon is shown as
                    // it stands, and any part after the second is dropped.
                    String[] parts = lItem.Split(';');
                    if (parts.Length == 1)
                        _comboBoxExMapService.Items.Add(lItem);
                    else
                        _comboBoxExMapService.Items.Add(
                        parts[0] + " (" + parts[1] + ")");
                }
            }
            String lService = _databaseInfoLocationData.SelectedMapService;
            // The stored selection is turned into the same display form so that IndexOf can match
            // it. If nothing matches, the index is -1 and no service is selected.
            String[] parts2 = lService.Split(';');
            String lSelection = parts2[0];
            if (parts2.Length > 1)
                lSelection = lSelection + " (" + parts2[1] + ")";
            _comboBoxExMapService.SelectedIndex =
                _comboBoxExMapService.Items.IndexOf(lSelection);
            changedByCode = false;
            // Runs after the flag is cleared, so the globe reflects the new selection and
            // coordinates.
            CheckMapServiceEnable();
        }
        /// <summary>
        /// Gets the name of the location.
        /// </summary>
        /// <value>
        /// The name of the location.
        /// </value>
        public String LocationName
        {
            get
            {
                return _textBoxXName.Text;
            }
        }
        /// <summary>
        /// Gets the location description.
        /// </summary>
        /// <value>
        /// The location description.
        /// </value>
        public String LocationDescription
        {
            get
            {
                return _textBoxXDescription.Text;
            }
        }

        /// <summary>
        /// Returns the displayed text, which is the "A (B)" form rather than the raw entry with its
        /// semicolon.
        /// </summary>
        public String MapService
        {
            get
            {
                return _comboBoxExMapService.Text;
            }
        }
        #region Event handling
        /// <summary>
        /// Handles the ExpandedChanged event of the ExpandablePanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevComponents.DotNetBar.ExpandedChangeEventArgs"/> instance containing the event data.</param>
        private void _expandablePanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // ControlHeight follows the panel's new height only when a listener is subscribed.
            if (OnControlHeightChanged != null)
            {
                ControlHeight = _expandablePanel.Size.Height;
                OnControlHeightChanged(sender, e);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // A click counts only when the last mouse move was inside the circle and the globe is
            // enabled. The coordinates are checked again, and the combo box is passed as sender so
            // the listener can read the chosen service.
            if (Inside && pictureBox1.Enabled)
                if (!double.IsNaN(_databaseInfoLocationData.Latitude) && (!double.IsNaN(_databaseInfoLocationData.Longitude)))
                    if (OnShowInBrowser != null)
                    {
                        OnShowInBrowser(_comboBoxExMapService, e);
                    }
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            Inside = false;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Recomputed on every move; the Inside setter acts only when the value flips.
            Inside = InsideWorldIcon(e.X, e.Y);
        }

        private void _comboBoxExMapService_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckMapServiceEnable();
            // The globe state is refreshed on every selection change, but the event is raised only
            // for user choices.
            if (!changedByCode && OnLocationInfoChanged != null)
            {
                OnLocationInfoChanged(sender, e);
            }
        }

        private void _locationInfo_TextChanged(object sender, EventArgs e)
        {
            if (!changedByCode)
            {
                // The learn button needs GPS coordinates and a non-empty name; clearing the name
                // disables it again.
                _buttonLearn.Enabled = 
                    _databaseInfoLocationData.HasGpsCoordinates &&
                    _textBoxXName.Text.Length > 0;
                if (OnLocationInfoChanged != null)
                {
                    OnLocationInfoChanged(sender, e);
                }
            }
        }

        private void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            // Redisplays the record in the new format under changedByCode, so no change event is
            // raised; this also disables the learn button again.
            if (_databaseInfoLocationData != null)
            Show(_databaseInfoLocationData);
        }
        #endregion

        #region Inside
        // helper

        private bool Inside
        {
            get
            {
                return _inside;
            }
            set
            {
                // The cursor, tooltip and image are updated only when the value changes, not on
                // every mouse move.
                if (_inside != value)
                {
                    _inside = value;
                    if (_inside)
                    {
                        Cursor = Cursors.Hand;
                        toolTip1.SetToolTip(pictureBox1, _webToolTipText);
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        toolTip1.SetToolTip(pictureBox1, String.Empty);
                    }
                    CheckMapServiceEnable();
                }
            }
        }
        
        private Boolean InsideWorldIcon(int aX, int aY)
        {
            // Maps the pixel to [-1, 1] around the image centre. For a 48x48 image, point (24,24)
            // gives distance 0, which is inside. Point (2,24) gives x = 4/48 - 1 ≈ -0.917, which
            // is outside, so the edges and corners do not count.
            Double x = 2.0 * aX / pictureBox1.Width - 1.0; // [-1, 1]
            Double y = 1.0 - 2.0 * aY / pictureBox1.Height; // [-1, 1]
            Double dist = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            return dist < 0.9;
        }
        #endregion

        private void CheckMapServiceEnable()
        {
            // Needs a selected service and two non-NaN coordinates; HasGpsCoordinates is not
            // consulted here.
            pictureBox1.Enabled =
                _comboBoxExMapService.SelectedIndex >= 0 &&
                !double.IsNaN(_databaseInfoLocationData.Latitude) &&
                !double.IsNaN(_databaseInfoLocationData.Longitude);
            // Shows the highlighted image when enabled and hovered, the plain image when enabled,
            // and the disabled image otherwise.
            if (pictureBox1.Enabled)
                if (Inside)
                    pictureBox1.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.webbrowser_highlighted;
                else
                    pictureBox1.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.webbrowser;
            else
                pictureBox1.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.webbrowser_disabled;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (OnLearn != null)
            {
                OnLearn(sender, e);
                // Disabled only when a listener handled the click, so another learn needs a
                // further edit of the name or description.
                _buttonLearn.Enabled = false;
            }
        }

    }
}
#pragma warning restore 1591
