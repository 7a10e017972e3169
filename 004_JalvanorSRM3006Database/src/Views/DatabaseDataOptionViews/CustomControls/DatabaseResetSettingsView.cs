/*
 * A user control showing an expandable panel with one reset button. It keeps its own height in
 * ControlHeight and raises OnControlHeightChanged so a host can lay out again. Clicking the button
 * raises OnResetSettings. SetResetSettingsData takes the button and title texts from the data
 * object's property display names.
 */
using System;
using System.ComponentModel;
using DevComponents.DotNetBar;
using SRMUserControls;
using Jalvanor.SRM3006.Infrastructure.Interface.Constants;
using Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.Interfaces;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Database.Views.DatabaseDataOptionViews.CustomControls
{
    public partial class DatabaseResetSettingsView : UserControl
    {
        int _controlHeight = 20;
        const int defaultSize = 20;

        public DatabaseResetSettingsView()
        {
            InitializeComponent();
            this.BackColor = Globals.ControlBackgroundColor;
            _resetSettingsTableLayoutPanel.BackColor = Globals.ControlBackgroundColor;
            // Either branch overwrites this value. When expanded, the height is the table height
            // plus 20 for the title, e.g. 26+20+2 = 48; when collapsed only the title remains,
            // giving 22.
            ControlHeight = _resetSettingsExpandablePanel.Size.Height + 2;
            if (true == _resetSettingsExpandablePanel.Expanded)
            {
                ControlHeight = _resetSettingsTableLayoutPanel.Size.Height + defaultSize + 2;
            }
            else
            {
                ControlHeight = defaultSize + 2;
            }
        }

        public int ControlHeight
        {
            get { return _controlHeight; }
            // The value is always stored, but the control is resized, with X, Y and width kept,
            // and the event raised only when the current height differs.
            set
            {
                _controlHeight = value;
                // Set new height, with Top-Left positioning constant
                System.Drawing.Rectangle bounds = this.Bounds;
                if (bounds.Height != value)
                {
                    this.SetBounds(this.Bounds.X, this.Bounds.Y,
                        this.Bounds.Width, value);
                    if (OnControlHeightChanged != null)
                        OnControlHeightChanged(this, new EventArgs());
                }
            }
        }

        public void SetResetSettingsData(IResetSettingsData aResetSettingsData)
        {
            _resetSettingsData = aResetSettingsData;
            // Throws if the object is not a GlobalizedObject, and dereferences null if either
            // property name is absent from the collection.
            PropertyDescriptorCollection properties = ((GlobalizedObject)_resetSettingsData).GetProperties();

            _btnResetSettings.Text = properties["ResetSettingsButton"].DisplayName;
            _resetSettingsExpandablePanel.TitleText = properties["ResetSettingsTitle"].DisplayName;
        }

        public event EventHandler OnControlHeightChanged;

        void _resetSettingsExpandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Handlers can run twice for one change: once from the setter with this control as
            // sender, then below with the panel as sender.
            ControlHeight = _resetSettingsExpandablePanel.Size.Height + 2;
            if (OnControlHeightChanged != null)
                OnControlHeightChanged(sender, e);
        }

        public event EventHandler OnResetSettings;
        /// <summary>
        /// The button, not this control, is passed as sender, and nothing happens without
        /// subscribers.
        /// </summary>
        private void _btnResetSettings_Click(object sender, EventArgs e)
        {
            if (null != OnResetSettings)
                OnResetSettings(_btnResetSettings, e);
        }

        IResetSettingsData _resetSettingsData;
    }
}
