/*
 * Shows a database's name, directory, size, free disk space and selected devices in a collapsible,
 * captioned panel of label and value text boxes that the user can't edit. A caller assigns a
 * DatabaseInfo object through DatabaseInfoObject; the setter first calls LocalizeThis to fill the
 * caption boxes from the globalized display names of DatabaseInfo's properties, then copies the
 * object's formatted values into the value boxes and sets the panel title. DatabaseInfo keeps
 * sizes as raw strings and turns them into GB/MB/kB/Bytes text only when read. Expanding or
 * collapsing the panel resets the control's MinimumSize through GetMinimumSize.
 */
#region Using Directives

using Infrastructure.Interface;

using Jalvanor.SRM3006.Infrastructure.Interface.Services;

using Jalvanor.Windows.Forms.Controls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

#endregion

namespace SRMUserControls
{
    // Public Types

    /// <pattern>Passive-View</pattern>
    public partial class DatabaseInfoPanelView : UserControl
    {
        #region Ctors and Dtor

        public DatabaseInfoPanelView()
        {
            // Must run first: the text boxes that the next call walks are created here.
            InitializeComponent();

            DisableContextMenuForAllTextboxes();
        }

        #endregion

        #region Interface

        /// <summary>
        /// An empty ContextMenu on a text box replaces its default edit menu, so right-clicking any
        /// label or value box opens no items. Only direct children of the table panel that are
        /// TextBoxX get one.
        /// </summary>
        private void DisableContextMenuForAllTextboxes()
        {
            foreach (Control ctrl in _tableLayoutPanel1.Controls)
            {
                if (ctrl is DevComponents.DotNetBar.Controls.TextBoxX)
                {
                    ctrl.ContextMenu = new ContextMenu();
                }
            }
        }

        /// <summary>
        /// Adds up only the Absolute-sized columns and rows, because Percent-sized ones have no
        /// fixed pixel size. With the designer layout, the one 20-pixel column gives width 20, and
        /// six 20-pixel row styles give height 120. When the panel is collapsed, the result is 0 x
        /// 0.
        /// </summary>
        public Size GetMinimumSize()
        {
            float width = 0;
            float height = 0;

            if (_savePathPanel.Expanded)
            {
                foreach (ColumnStyle col in _tableLayoutPanel1.ColumnStyles)
                {
                    if (col.SizeType == SizeType.Absolute)
                    {
                        width += col.Width;
                    }
                }

                foreach (RowStyle row in _tableLayoutPanel1.RowStyles)
                {
                    if (row.SizeType == SizeType.Absolute)
                    {
                        height += row.Height;
                    }
                }
            }

            // Convert.ToInt32 rounds each float sum to the nearest integer rather than truncating
            // it.
            return new Size(Convert.ToInt32(width), Convert.ToInt32(height));
        }

        #endregion

        #region UI-Events

        private void _savePathPanel_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // The minimum size follows the expanded state, so a collapsed panel no longer keeps
            // the control from shrinking.
            this.MinimumSize = GetMinimumSize();
        }
        #endregion

        #region Properties

        [Browsable(true)]
        public string Titel
        {
            get
            {
                return _savePathPanel.TitleText;
            }
            set
            {
                _savePathPanel.TitleText = value;
            }
        }

        [Browsable(true)]
        public bool Expanded
        {
            get
            {
                return _savePathPanel.Expanded;
            }
            set
            {
                _savePathPanel.Expanded = value;
            }
        }

        #endregion

        #region Localization

        /// <summary>
        /// Reads captions from a fresh DatabaseInfo, so labels depend only on the type's globalized
        /// attributes and not on the assigned data. Each string key must match a DatabaseInfo
        /// property name: if no descriptor is found, the cast yields null and reading DisplayName
        /// throws NullReferenceException.
        /// </summary>
        public void LocalizeThis()
        {
            PropertyDescriptorCollection propertyDescriptors = new DatabaseInfo().GetProperties();

            // With no data assigned, the title is the display name of the Description property.
            // Otherwise it is the file name of the assigned database.
            if (_databaseInfo == null)
            {
                Titel       = ((GlobalizedPropertyDescriptor)propertyDescriptors["Description"]).DisplayName;
            }
            else
            {
                Titel       = Path.GetFileNameWithoutExtension(_databaseInfo.Name);
            }

            _txtDatabaseName.Text       = ((GlobalizedPropertyDescriptor)propertyDescriptors["Name"]).DisplayName;
            _txtDatabasePath.Text       = ((GlobalizedPropertyDescriptor)propertyDescriptors["Directory"]).DisplayName;
            _txtDatabaseSize.Text       = ((GlobalizedPropertyDescriptor)propertyDescriptors["Size"]).DisplayName;
            _txtDatabaseFreeSpace.Text  = ((GlobalizedPropertyDescriptor)propertyDescriptors["DiskFreeSpace"]).DisplayName;
            _txtDeviceFilter.Text       = ((GlobalizedPropertyDescriptor)propertyDescriptors["Devices"]).DisplayName;
        }
        #endregion

        #region DatabaseInfo

        private DatabaseInfo _databaseInfo;

        public DatabaseInfo DatabaseInfoObject
        {
            get
            {
                return _databaseInfo;
            }
            set
            {
                // Runs before the new value is stored, so the title LocalizeThis picks still comes
                // from the previous object. It is overwritten below when value is non-null.
                LocalizeThis();

                // A null value leaves the previous object and every value box unchanged; only the
                // captions are refreshed.
                if (value != null)
                {
                    _databaseInfo                   = value;
                    _txtDatabaseNameValue.Text      = _databaseInfo.Name;
                    _txtDatabasePathValue.Text      = _databaseInfo.Directory;
                    _txtDatabaseSizeValue.Text      = _databaseInfo.Size;
                    _txtDatabaseFreeSpaceValue.Text = _databaseInfo.DiskFreeSpace;
                    _txtDeviceFilterValue.Text      = _databaseInfo.SelectedDevices;
                    // For a Name of "C:\\data\\plant.db", the title becomes "plant".
                    Titel                           = Path.GetFileNameWithoutExtension(_databaseInfo.Name);
                }
            }
        }

        private IProjectManagerService _managerService;
        public IProjectManagerService ProjectManagerService
        {
            set
            {
                _managerService = value;
            }
        }

        /// <summary>
        /// Wired by the designer to every label and value box, together with the KeyPress handler
        /// below, so no keystroke reaches any of them.
        /// </summary>
        private void _txtDatabaseName_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void _txtDatabaseName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Stores database facts as strings. The globalized attributes carry the resource keys that
        /// LocalizeThis turns into captions.
        /// </summary>
        public class DatabaseInfo : GlobalizedObject
        {
            #region Fields

            private string _databaseName        = string.Empty;
            private string _databasePath        = string.Empty;
            /// <summary>
            /// Starts at "0", so an unset Size reads "0 Bytes".
            /// </summary>
            private string _databaseSize        = "0";
            private string _databaseFreeSpace   = "0";
            private string _description         = string.Empty;
            private string _count               = "0";

            private List<string> _devices       = new List<string>();

            #endregion

            public DatabaseInfo(){}

            [GlobalizedProperty(DisplayName = "ID_DatabaseName")]
            public string Name
            {
                get
                {
                    return _databaseName;
                }
                set
                {
                    _databaseName = value;
                }
            }

            [GlobalizedProperty(DisplayName = "ID_DatabasePath")]
            public string Directory
            {
                get
                {
                    return _databasePath;
                }
                set
                {
                    _databasePath = value;
                }
            }

            [GlobalizedProperty(DisplayName = "ID_DatabaseSize")]
            public string Size
            {
                get
                {
                    try
                    {
                        // Only the text before the first space is parsed, so "1536 bytes" counts
                        // as 1536. Empty, negative, non-numeric or ulong-overflowing text throws,
                        // and the catch returns the stored string unchanged.
                        string[] tmp    = this._databaseSize.Split(' ');
                        ulong bytes     = ulong.Parse(tmp[0]);

                        // Uses 1024-based steps, largest unit first. For example, 1536 fails the
                        // GB and MB tests and becomes 1536/1024 = 1.5, shown as "1.5 kB" with the
                        // current culture's decimal separator.
                        if (bytes >= (1024 * 1024 * 1024))
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024 * 1024 * 1024));
                            return d.ToString   ("##0.### ### GB");
                        }
                        else if (bytes >= (1024 * 1024))
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024 * 1024));
                            return d.ToString   ("##0.### ### MB");
                        }
                        else if (bytes >= 1024)
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024));
                            return d.ToString   ("##0.### kB");
                        }
                        else if ((bytes != 0) & (bytes < 1024))
                        {
                            decimal d = (decimal)bytes;
                            return d.ToString   ("# ##0 Bytes");
                        }
                        else
                        {
                            // Reached only when the parsed value is 0.
                            return "0" + " Bytes";
                        }
                    }
                    catch (Exception)
                    {
                        return _databaseSize;
                    }
                }
                set
                {
                    _databaseSize = value;
                }
            }

            [GlobalizedProperty(DisplayName = "ID_DatabaseFreeSpace")]
            public string DiskFreeSpace
            {
                get
                {
                    try
                    {
                        // Parses the same way as Size, but appends the unit after formatting. The
                        // labels are "KB" and "Bytes", and the plain byte case uses the same
                        // fractional format as the larger units.
                        string[] tmp    = _databaseFreeSpace.Split(' ');
                        ulong bytes     = ulong.Parse(tmp[0]);

                        if (bytes >= (1024 * 1024 * 1024))
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024 * 1024 * 1024));
                            return d.ToString("##0.### ###") + " GB";
                        }
                        else if (bytes >= (1024 * 1024))
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024 * 1024));
                            return d.ToString("##0.### ###") + " MB";
                        }
                        else if (bytes >= 1024)
                        {
                            decimal d = decimal.Divide  ((decimal)bytes, (1024));
                            return d.ToString("##0.### ###") + " KB";
                        }
                        else if(bytes != 0 & bytes < 1024)
                        {
                            decimal d = (decimal)bytes;
                            return d.ToString("##0.### ###") + " Bytes";
                        }
                        else
                        {
                            return "0 Bytes";
                        }
                    }
                    catch
                    {
                        // A bare catch: any parse failure shows the stored text as it was given.
                        return _databaseFreeSpace;
                    }
                }
                set
                {
                    _databaseFreeSpace = value;
                }
            }

            [GlobalizedProperty(DisplayName = "ID_DeviceMemoryCount")]
            public string Count
            {
                get
                {
                    return _count;
                }
                set
                {
                    _count = value;
                }
            }

            /// <summary>
            /// The getter returns the list instance itself, so items a caller adds to it later
            /// appear in SelectedDevices.
            /// </summary>
            [GlobalizedProperty(DisplayName = "ID_Devices")]
            [Browsable(false)]
            public List<string> Devices
            {
                get
                {
                    return _devices;
                }
                set
                {
                    _devices = value;
                }
            }

            [GlobalizedProperty(DisplayName = "ID_SelectedDevices")]
            public string SelectedDevices
            {
                // For devices ["A", "B"] this gives "A, B", and an empty list gives "". TrimEnd
                // strips commas only at the very end of the joined text. A null list assigned
                // through Devices makes ToArray throw NullReferenceException.
                get
                {
                    string[] devices = _devices.ToArray();                    
                    return string.Join   (", ", devices).TrimEnd(new char[]{','});
                }
            }

            [GlobalizedProperty(DisplayName = "ID_DatabaseInfoTitle")]
            public string Description
            {
                get
                {
                    return _description;
                }
                set
                {
                    _description = value;
                }
            }
        }

        #endregion
    }
}
