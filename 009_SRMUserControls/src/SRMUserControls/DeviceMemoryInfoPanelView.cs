/*
 * A read-only panel that shows five label and value rows about device memory inside an expandable
 * title panel. A caller passes a DeviceMemoryInfo to setDeviceMemoryInfoObject, which stores it
 * and fills each label box with the property's globalized display name and each value box with
 * either the object's value or a localized "no data" text. The stored object is reused when the
 * user-settings singleton raises FormatSettingsChanged, which rewrites the calibration date in the
 * selected date format. Expanding or collapsing the panel recomputes MinimumSize from the table's
 * fixed-size rows and columns, and the text boxes swallow key input and show no context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;


namespace SRMUserControls
{
    public partial class DeviceMemoryInfoPanelView : UserControl
    {

        #region Member Variables

        private IProjectManagerService _managerService = null;
        /// <summary>
        /// Rebuilt from the selected date and time formats on every format-settings change; not
        /// read anywhere else.
        /// </summary>
        private System.IFormatProvider _datetimeformatProvider;
        /// <summary>
        /// Stays null until setDeviceMemoryInfoObject or DeviceMemoryInfoObject stores an object,
        /// since both ignore null.
        /// </summary>
        private DeviceMemoryInfo _deviceMemoryInfo=null;

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceMemoryInfoPanelView()
        {
            // Must run first, because the following calls reach the table and its text boxes.
            InitializeComponent();

            // Disable Context Menu for all Text Boxes
            this.DisableContextMenuForAllTextboxes();
            // The handler relies on _deviceMemoryInfo, so a settings change before an object is
            // set only hits the empty catch.
            SRMUserSettings.Instance.FormatSettingsChanged += new EventHandler(Instance_FormatSettingsChanged);
            
        }
        #region Eventhandlers
        private void Instance_FormatSettingsChanged(object sender, EventArgs e)
        {
            try
            {
                // With no object stored this throws NullReferenceException, and the empty catch
                // leaves every box unchanged.
                System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollection = _deviceMemoryInfo.GetProperties();

                _txtCalibrationDate.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["CalibrationDate"])).DisplayName;
                // The raw string is written first, so it stays visible if the parse below fails.
                // Example: when no data was loaded, CalibrationDate is empty, the box changes from
                // the "no data" text to "", and Parse("") throws into the catch.
                _txtCalibrationDateValue.Text = _deviceMemoryInfo.CalibrationDate;

                _datetimeformatProvider = SRMUserSettings.CreateDateTimeFormatProvider(SRMUserSettings.Instance.SelectedDateFormat,
                                                                                      SRMUserSettings.Instance.SelectedTimeFormat);
                // Round-trips the stored string through DateTime.Parse (current culture) and
                // reformats it with the long-date "D" pattern of the new provider.
                _txtCalibrationDateValue.Text = System.DateTime.Parse(_deviceMemoryInfo.CalibrationDate.ToString()).ToString("D", _datetimeformatProvider);
                this.Refresh();
            }
            catch{}
        }
        #endregion


        #region Local functions
     
        private void DisableContextMenuForAllTextboxes()
        {
            // Only direct TextBoxX children of the table are touched; in this designer layout that
            // is all ten boxes.
            foreach (Control control in _tableLayoutPanel1.Controls)
            {
                if (control is TextBoxX)
                {
                    // An empty ContextMenu replaces the box's default edit menu, so a right click
                    // shows nothing.
                    control.ContextMenu = new System.Windows.Forms.ContextMenu();
                }
            }
        }

        /// <summary>
        /// Sums only Absolute-sized styles, so the two 50% columns add nothing. Example: the one
        /// 27-pixel column and the six 25-pixel row styles give 27 × 150 when expanded; collapsed
        /// returns 0 × 0. The 25-pixel title bar is not counted.
        /// </summary>
        public System.Drawing.Size GetMinimumSize()
        {
            float width = 0, height = 0;
            if (_savePathPanel.Expanded)
            {
                foreach (ColumnStyle colStyle in _tableLayoutPanel1.ColumnStyles)
                {
                    if (colStyle.SizeType == SizeType.Absolute)
                        width += colStyle.Width;
                }
                foreach (RowStyle rowStyle in _tableLayoutPanel1.RowStyles)
                {
                    if (rowStyle.SizeType == SizeType.Absolute)
                        height += rowStyle.Height;
                }
            }
            return new Size(Convert.ToInt32(width),Convert.ToInt32(height));
        }
        #endregion Local functions


        #region Properties
         /// <summary>
         /// Browsable(true) lists the property in the designer's property grid; it reads and writes
         /// the expandable panel's title text.
         /// </summary>
         [Browsable(true)]
        public string Titel
        {
            set
            {
                this._savePathPanel.TitleText = value;
            }
            
            get
            {
                return this._savePathPanel.TitleText;
            }
            
        }

        [Browsable(true)]
        public bool Expanded
        {
            get { return _savePathPanel.Expanded; }
            set { _savePathPanel.Expanded = value; }
        }


        /// <summary>
        /// The setter ignores null, so the stored object can be replaced but never cleared through
        /// this property.
        /// </summary>
        public DeviceMemoryInfo DeviceMemoryInfoObject
        {
            get
            {
                return _deviceMemoryInfo;
            }
            set
            {
                if (value != null)
                    _deviceMemoryInfo = value;
            }
        }

        /// <summary>
        /// Null input returns at once and keeps the previous object and texts. When
        /// deviceMemoryLoaded is false, the title becomes the Description display name and every
        /// value box shows the localized "ID_NoDataSetsAvailable" text; otherwise values come from
        /// the object.
        /// </summary>
        public void setDeviceMemoryInfoObject(DeviceMemoryInfo aDeviceMemoryInfo, bool deviceMemoryLoaded)
        {
            if (aDeviceMemoryInfo == null)
                return;

            _deviceMemoryInfo = aDeviceMemoryInfo;

            System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollection = _deviceMemoryInfo.GetProperties();

            if (!deviceMemoryLoaded)
            {
                // Descriptors are found by property-name strings; renaming a DeviceMemoryInfo
                // property makes the lookup return null and reading DisplayName then throws.
                this.Titel = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["Description"])).DisplayName;
                _txtModelName.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["ModelName"])).DisplayName;
                _txtModelNameValue.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
                _txtSerialNumber.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["SerialNumber"])).DisplayName;
                _txtSerialNumberValue.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
                _txtCalibrationDate.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["CalibrationDate"])).DisplayName;
                _txtCalibrationDateValue.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
                _txtDEviceMemoryFreeSpace.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["DeviceMemoryFreeSpace"])).DisplayName;
                _txtDeviceMemoryFreeSpaceValue.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
                _txtCount.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["Count"])).DisplayName;
                _txCountValue.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
            }
            else
            {
                // Example: ModelName "M1" and SerialNumber "42" give the title "M1: 42".
                this.Titel = _deviceMemoryInfo.ModelName + ": " + _deviceMemoryInfo.SerialNumber;
                _txtModelName.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["ModelName"])).DisplayName;
                _txtModelNameValue.Text = _deviceMemoryInfo.ModelName;
                _txtSerialNumber.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["SerialNumber"])).DisplayName;
                _txtSerialNumberValue.Text = _deviceMemoryInfo.SerialNumber;
                _txtCalibrationDate.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["CalibrationDate"])).DisplayName;
                _txtCalibrationDateValue.Text = _deviceMemoryInfo.CalibrationDate;
                _txtDEviceMemoryFreeSpace.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["DeviceMemoryFreeSpace"])).DisplayName;
                _txtDeviceMemoryFreeSpaceValue.Text = _deviceMemoryInfo.DeviceMemoryFreeSpace;
                _txtCount.Text = ((GlobalizedPropertyDescriptor)(propertyDescriptorCollection["Count"])).DisplayName;
                _txCountValue.Text = _deviceMemoryInfo.Count;
            }
        }

        public IProjectManagerService ProjectManagerService
        {
            set { _managerService = value; }
        }
        #endregion Properties

        #region EventHandlers
        /// <summary>
        /// Keeps MinimumSize in step with the expanded state, so a collapsed panel can shrink to
        /// its title.
        /// </summary>
        private void _savePathPanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            this.MinimumSize = GetMinimumSize();
        }

        private void _btnSelectedDevices_Click(object sender, EventArgs e)
        {
            MessageBoxView discardDataView = new MessageBoxView("Replace me with a real dialog to select the devices!",
                "I am a placeholder dialog",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            discardDataView.ShowDialog();

        }

        /// <summary>
        /// Shared by every text box in the table; marking KeyDown handled stops the keystroke from
        /// being processed by the box.
        /// </summary>
        private void _txtModelName_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Marking KeyPress handled also keeps typed characters out of the box.
        /// </summary>
        private void _txtModelName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }


        #endregion EventHandlers



        #region GeneratedObjects
        /// <summary>
        /// Every property holds a string that defaults to empty rather than null, and its
        /// GlobalizedProperty attribute gives a resource ID as DisplayName. The view casts the
        /// descriptors returned by GetProperties to GlobalizedPropertyDescriptor and reads their
        /// DisplayName for the label boxes, so property names must match the lookup strings used in
        /// the view.
        /// </summary>
        public class DeviceMemoryInfo : GlobalizedObject
        {
            public DeviceMemoryInfo() { }

            private string _modelName = string.Empty;
            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryModelName")]
            public string ModelName
            {
                get { return _modelName; }
                set { _modelName = value; }
            }

            private string _serialNumber = string.Empty;
            [GlobalizedProperty(DisplayName = "ID_DeviceMemorySerialNumber")]
            public string SerialNumber
            {
                get { return _serialNumber; }
                set { _serialNumber = value; }
            }

            private string _calibrationDate = string.Empty;
            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryCalibrationDate")]
            public string CalibrationDate
            {
                get { return _calibrationDate; }
                set { _calibrationDate = value; }
            }

            private string _deviceMemoryFreeSpace = string.Empty;
            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryDeviceMemoryFreeSpace")]
            public string DeviceMemoryFreeSpace
            {
                get { return _deviceMemoryFreeSpace; }
                set { _deviceMemoryFreeSpace = value; }
            }

            private string _count = string.Empty;
            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryCount")]
            public string Count
            {
                get { return _count; }
                set { _count = value; }
            }


            private string _description = string.Empty;
            /// <summary>
            /// Used only for the panel title when no device memory data is loaded.
            /// </summary>
            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryInfoTitle")]
            public string Description
            {
                get { return _description; }
                set { _description = value; }
            }

            private List<string> _devices = new List<string>();
    

        }

        #endregion GeneratedObjects
    }
}
