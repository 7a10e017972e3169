/*
 * Holds the user's settings as one shared instance, created on first use of Instance under a lock.
 * The constructor sets each setting to its default, reads the XML file over them through small
 * typed readers that fall back to the current value, and only then builds the date and time format
 * provider. That provider is built once, and the date and time formats have no setters, so it
 * stays in step with them for the life of the instance. Property setters change memory only;
 * nothing reaches disk until SaveSettings writes every setting as one element under the root.
 * Changing the GPS format or altitude unit raises FormatSettingsChanged.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// The user's settings. They are read once from the per-user file SRMUserSettings.xml beside
    /// the per-user configuration file and written back by SaveSettings. A setting missing from
    /// the file, or unreadable, keeps its default.
    /// </summary>
    public sealed class SRMUserSettings
    {
        private const string FileName = "SRMUserSettings.xml";
        /// <summary>
        /// Only SaveSettings uses this name; Load reads the children of whatever root the file has.
        /// </summary>
        private const string RootElement = "SRMUserSettings";

        /// <summary>
        /// Guards the lazy creation in Instance, so two threads cannot build two instances that
        /// each read the file.
        /// </summary>
        private static readonly object s_lock = new object();
        private static SRMUserSettings s_instance;

        /// <summary>
        /// Set once in the constructor before Load runs; Load and SaveSettings both use this path.
        /// </summary>
        private readonly string _filePath;

        /// <summary>
        /// Empty-string defaults mean these paths are never null unless a caller sets null, since
        /// ReadString returns an element's text, not null.
        /// </summary>
        private string _lastUsedDatabase = String.Empty;
        private string _selectedDatabaseDirectory;
        private string _selectedFileExportDirectory;
        private string _selectedFileReportDirectory;
        private string _selectedConfigurationLibraryDirectory;
        private string _selectedConfigurationLibraryFile;
        private string _siteDataFileFullPath = String.Empty;
        private string _lastUsedMapService = String.Empty;
        private string _lastUsedComPort = String.Empty;
        private int _lastUsedComInterfaceIndex;
        /// <summary>
        /// Connection defaults kept until the file holds a value; a port that does not parse as an
        /// integer falls back to 5025.
        /// </summary>
        private string _remoteServerHost = "127.0.0.1";
        private int _remoteServerPort = 5025;
        private GPSFormat _selectedGpsFormat = GPSFormat.DegreeDecimal;
        private GPSAltitude _selectedGpsAltitude = GPSAltitude.Meter;
        private SRMDateFormat _selectedDateFormat = SRMDateFormat.YYYYMMDD;
        private TimeFormat _selectedTimeFormat = TimeFormat.T24;
        private DecimalSeperator _selectedCsvDecimalSeperator = DecimalSeperator.Dot;
        private ColumnSeperator _selectedCsvColumnSeperator = ColumnSeperator.Comma;
        private double _gpsSearchRadius = 300.0;
        private bool _autoFillSiteData;
        private string _reportLogoFile = String.Empty;
        /// <summary>
        /// Every report part (the numbers of ReportSequence) in the default order.
        /// </summary>
        private string _reportOrder = "1,8,9,10,2,3,4,5,6,7";
        /// <summary>
        /// "1" includes the part at the same position of the order, "0" leaves it out.
        /// </summary>
        private string _reportSelectedItems = "1,1,1,1,1,1,1,1,1,1";
        /// <summary>
        /// Built after Load, so it reflects the date and time formats read from the file, not the
        /// field defaults.
        /// </summary>
        private readonly IFormatProvider _dateTimeFormatProvider;

        /// <summary>
        /// Raised when a format setting (GPS, date, time or CSV format) changes; of them only the
        /// GPS format and altitude unit are set while the program runs (the settings dialog).
        /// </summary>
        public event EventHandler FormatSettingsChanged;

        /// <summary>
        /// Order matters: defaults first, then Load overwrites them, then the provider is built
        /// from the loaded formats.
        /// </summary>
        private SRMUserSettings()
        {
            // Default folders sit under My Documents\SRM3006: Database, Export, Report and
            // Configuration, with Configuration.srmlib in the last one.
            string dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "SRM3006");
            _selectedDatabaseDirectory = Path.Combine(dataFolder, "Database");
            _selectedFileExportDirectory = Path.Combine(dataFolder, "Export");
            _selectedFileReportDirectory = Path.Combine(dataFolder, "Report");
            _selectedConfigurationLibraryDirectory = Path.Combine(dataFolder, "Configuration");
            _selectedConfigurationLibraryFile = Path.Combine(_selectedConfigurationLibraryDirectory, "Configuration.srmlib");

            // Only the configuration's file path is used here, to find the per-user folder; the
            // configuration itself is not read or changed.
            System.Configuration.Configuration userConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            _filePath = Path.Combine(Path.GetDirectoryName(userConfiguration.FilePath), FileName);
            Load();
            _dateTimeFormatProvider = CreateDateTimeFormatProvider(_selectedDateFormat, _selectedTimeFormat);
        }

        public static SRMUserSettings Instance
        {
            get
            {
                // The whole check-and-create runs under the lock, so the first caller's
                // constructor, including the file read, finishes before any other caller gets the
                // instance.
                lock (s_lock)
                {
                    if (s_instance == null)
                    {
                        s_instance = new SRMUserSettings();
                    }
                    return s_instance;
                }
            }
        }

        #region Files and folders

        /// <summary>
        /// The database opened last; empty before the first one.
        /// </summary>
        public string LastUsedDatabase
        {
            get { return _lastUsedDatabase; }
            // Setting this does not write the file; SaveSettings must be called for it to last
            // past the session.
            set { _lastUsedDatabase = value; }
        }

        /// <summary>
        /// The folder paths have no setters, so they change only through the settings file, read
        /// once at start-up.
        /// </summary>
        public string SelectedDatabaseDirectory
        {
            get { return _selectedDatabaseDirectory; }
        }

        public string SelectedFileExportDirectory
        {
            get { return _selectedFileExportDirectory; }
        }

        public string SelectedFileReportDirectory
        {
            get { return _selectedFileReportDirectory; }
        }

        public string SelectedConfigurationLibraryDirectory
        {
            get { return _selectedConfigurationLibraryDirectory; }
        }

        /// <summary>
        /// The configuration library the Configuration module shows.
        /// </summary>
        public string SelectedConfigurationLibraryFile
        {
            get { return _selectedConfigurationLibraryFile; }
            set { _selectedConfigurationLibraryFile = value; }
        }

        /// <summary>
        /// The file of known sites; empty until the Database area first sets its default (a
        /// sites.csv in the database folder).
        /// </summary>
        public string SiteDataFileFullPath
        {
            get { return _siteDataFileFullPath; }
            set { _siteDataFileFullPath = value; }
        }

        #endregion

        #region Device and map

        public string LastUsedMapService
        {
            get { return _lastUsedMapService; }
            set { _lastUsedMapService = value; }
        }

        public string LastUsedComPort
        {
            get { return _lastUsedComPort; }
            set { _lastUsedComPort = value; }
        }

        /// <summary>
        /// Index of the interface chosen in the interface selector.
        /// </summary>
        public int LastUsedComInterfaceIndex
        {
            get { return _lastUsedComInterfaceIndex; }
            set { _lastUsedComInterfaceIndex = value; }
        }

        /// <summary>
        /// Host of the device's remote command server, reached over LAN.
        /// </summary>
        public string RemoteServerHost
        {
            get { return _remoteServerHost; }
            set { _remoteServerHost = value; }
        }

        public int RemoteServerPort
        {
            get { return _remoteServerPort; }
            set { _remoteServerPort = value; }
        }

        #endregion

        #region Formats

        public GPSFormat SelectedGpsFormat
        {
            get { return _selectedGpsFormat; }
            set
            {
                // The event fires only on a real change, so assigning the current value again does
                // not make listeners reformat.
                if (_selectedGpsFormat != value)
                {
                    _selectedGpsFormat = value;
                    OnFormatSettingsChanged();
                }
            }
        }

        public GPSAltitude SelectedGpsAltitude
        {
            get { return _selectedGpsAltitude; }
            set
            {
                if (_selectedGpsAltitude != value)
                {
                    _selectedGpsAltitude = value;
                    OnFormatSettingsChanged();
                }
            }
        }

        /// <summary>
        /// No setter, which keeps the format provider built in the constructor matching this value.
        /// </summary>
        public SRMDateFormat SelectedDateFormat
        {
            get { return _selectedDateFormat; }
        }

        public TimeFormat SelectedTimeFormat
        {
            get { return _selectedTimeFormat; }
        }

        public DecimalSeperator SelectedCsvDecimalSeperator
        {
            get { return _selectedCsvDecimalSeperator; }
        }

        public ColumnSeperator SelectedCsvColumnSeperator
        {
            get { return _selectedCsvColumnSeperator; }
        }

        /// <summary>
        /// Formats dates ("D") and times ("T") in the selected date and time format.
        /// </summary>
        public IFormatProvider SRMDateTimeFormatProvider
        {
            get { return _dateTimeFormatProvider; }
        }

        #endregion

        #region GPS sites

        /// <summary>
        /// How far from a dataset's position a known site may be to be taken for it.
        /// </summary>
        public double GpsSearchRadius
        {
            get { return _gpsSearchRadius; }
            set { _gpsSearchRadius = value; }
        }

        /// <summary>
        /// Whether a dataset's location is filled from the nearest known site.
        /// </summary>
        public bool AutoFillSiteData
        {
            get { return _autoFillSiteData; }
            set { _autoFillSiteData = value; }
        }

        #endregion

        #region Report

        /// <summary>
        /// An image file for the report's logo; empty or missing gives the built-in logo.
        /// </summary>
        public string ReportLogoFile
        {
            get { return _reportLogoFile; }
        }

        /// <summary>
        /// The report parts (numbers of ReportSequence), comma-separated, in the order written.
        /// </summary>
        public string ReportOrder
        {
            get { return _reportOrder; }
        }

        /// <summary>
        /// "1" or "0" for each entry of ReportOrder: whether that part is written.
        /// </summary>
        public string ReportSelectedItems
        {
            get { return _reportSelectedItems; }
        }

        #endregion

        /// <summary>
        /// A format provider whose long date ("D") and long time ("T") patterns follow the given
        /// formats; for example YYYYMMDD and T24 give "2024-03-05" and "21:15:30".
        /// </summary>
        public static IFormatProvider CreateDateTimeFormatProvider(SRMDateFormat dateFormat, TimeFormat timeFormat)
        {
            // The invariant culture's format info is read-only, so it is cloned before the
            // patterns are set; setting them on the original would throw.
            DateTimeFormatInfo formatInfo = (DateTimeFormatInfo)CultureInfo.InvariantCulture.DateTimeFormat.Clone();
            switch (dateFormat)
            {
                case SRMDateFormat.MMDDYYYY:
                    // The separators are quoted so they are written as these literal characters,
                    // not as the format info's date separator.
                    formatInfo.ShortDatePattern = "MM'/'dd'/'yyyy";
                    break;
                case SRMDateFormat.DDMMYYYY:
                    formatInfo.ShortDatePattern = "dd'.'MM'.'yyyy";
                    break;
                default:
                    formatInfo.ShortDatePattern = "yyyy'-'MM'-'dd";
                    break;
            }
            // The long date is made the same as the short one, so "D" and "d" both give, for
            // example, "05.03.2024" for 5 March 2024 under DDMMYYYY.
            formatInfo.LongDatePattern = formatInfo.ShortDatePattern;
            if (timeFormat == TimeFormat.T12)
            {
                // Uses the 12-hour clock with the invariant AM/PM designator, so 21:15:30 gives
                // "09:15:30 PM".
                formatInfo.LongTimePattern = "hh':'mm':'ss tt";
                formatInfo.ShortTimePattern = "hh':'mm tt";
            }
            else
            {
                formatInfo.LongTimePattern = "HH':'mm':'ss";
                formatInfo.ShortTimePattern = "HH':'mm";
            }
            // Used by the "F" format, e.g. "2024-03-05 21:15:30" for YYYYMMDD and T24.
            formatInfo.FullDateTimePattern = formatInfo.LongDatePattern + " " + formatInfo.LongTimePattern;
            return formatInfo;
        }

        /// <summary>
        /// Writes all settings to the per-user file.
        /// </summary>
        public void SaveSettings()
        {
            // Enums are written by name and booleans as "true" or "false", the forms ReadEnum and
            // ReadBool parse back; the numbers are written with the invariant culture to match the
            // invariant parsing in Load.
            XElement root = new XElement(RootElement,
                new XElement("LastUsedDatabase", _lastUsedDatabase),
                new XElement("SelectedDatabaseDirectory", _selectedDatabaseDirectory),
                new XElement("SelectedFileExportDirectory", _selectedFileExportDirectory),
                new XElement("SelectedFileReportDirectory", _selectedFileReportDirectory),
                new XElement("SelectedConfigurationLibraryDirectory", _selectedConfigurationLibraryDirectory),
                new XElement("SelectedConfigurationLibraryFile", _selectedConfigurationLibraryFile),
                new XElement("SiteDataFileFullPath", _siteDataFileFullPath),
                new XElement("LastUsedMapService", _lastUsedMapService),
                new XElement("LastUsedComPort", _lastUsedComPort),
                new XElement("LastUsedComInterfaceIndex", _lastUsedComInterfaceIndex.ToString(CultureInfo.InvariantCulture)),
                new XElement("RemoteServerHost", _remoteServerHost),
                new XElement("RemoteServerPort", _remoteServerPort.ToString(CultureInfo.InvariantCulture)),
                new XElement("SelectedGpsFormat", _selectedGpsFormat),
                new XElement("SelectedGpsAltitude", _selectedGpsAltitude),
                new XElement("SelectedDateFormat", _selectedDateFormat),
                new XElement("SelectedTimeFormat", _selectedTimeFormat),
                new XElement("SelectedCsvDecimalSeperator", _selectedCsvDecimalSeperator),
                new XElement("SelectedCsvColumnSeperator", _selectedCsvColumnSeperator),
                new XElement("GpsSearchRadius", _gpsSearchRadius.ToString(CultureInfo.InvariantCulture)),
                new XElement("AutoFillSiteData", _autoFillSiteData),
                new XElement("ReportLogoFile", _reportLogoFile),
                new XElement("ReportOrder", _reportOrder),
                new XElement("ReportSelectedItems", _reportSelectedItems));
            // Creates the per-user folder if it does not exist yet, as on the first save; nothing
            // here catches an I/O failure, so it reaches the caller.
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            root.Save(_filePath);
        }

        private void OnFormatSettingsChanged()
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a null reference.
            EventHandler handler = FormatSettingsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Load()
        {
            // With no file, every setting keeps the default set by its initializer or the
            // constructor.
            if (!File.Exists(_filePath))
            {
                return;
            }
            XElement root;
            try
            {
                root = XElement.Load(_filePath);
            }
            catch (Exception)
            {
                // An unreadable file leaves the defaults; the next SaveSettings replaces it.
                return;
            }
            // Each read passes the current value as the fallback, so an element missing from the
            // file keeps the constructor's default.
            _lastUsedDatabase = ReadString(root, "LastUsedDatabase", _lastUsedDatabase);
            _selectedDatabaseDirectory = ReadString(root, "SelectedDatabaseDirectory", _selectedDatabaseDirectory);
            _selectedFileExportDirectory = ReadString(root, "SelectedFileExportDirectory", _selectedFileExportDirectory);
            _selectedFileReportDirectory = ReadString(root, "SelectedFileReportDirectory", _selectedFileReportDirectory);
            _selectedConfigurationLibraryDirectory = ReadString(root, "SelectedConfigurationLibraryDirectory", _selectedConfigurationLibraryDirectory);
            _selectedConfigurationLibraryFile = ReadString(root, "SelectedConfigurationLibraryFile", _selectedConfigurationLibraryFile);
            _siteDataFileFullPath = ReadString(root, "SiteDataFileFullPath", _siteDataFileFullPath);
            _lastUsedMapService = ReadString(root, "LastUsedMapService", _lastUsedMapService);
            _lastUsedComPort = ReadString(root, "LastUsedComPort", _lastUsedComPort);
            _lastUsedComInterfaceIndex = ReadInt(root, "LastUsedComInterfaceIndex", _lastUsedComInterfaceIndex);
            _remoteServerHost = ReadString(root, "RemoteServerHost", _remoteServerHost);
            _remoteServerPort = ReadInt(root, "RemoteServerPort", _remoteServerPort);
            _selectedGpsFormat = ReadEnum(root, "SelectedGpsFormat", _selectedGpsFormat);
            _selectedGpsAltitude = ReadEnum(root, "SelectedGpsAltitude", _selectedGpsAltitude);
            _selectedDateFormat = ReadEnum(root, "SelectedDateFormat", _selectedDateFormat);
            _selectedTimeFormat = ReadEnum(root, "SelectedTimeFormat", _selectedTimeFormat);
            _selectedCsvDecimalSeperator = ReadEnum(root, "SelectedCsvDecimalSeperator", _selectedCsvDecimalSeperator);
            _selectedCsvColumnSeperator = ReadEnum(root, "SelectedCsvColumnSeperator", _selectedCsvColumnSeperator);
            _gpsSearchRadius = ReadDouble(root, "GpsSearchRadius", _gpsSearchRadius);
            _autoFillSiteData = ReadBool(root, "AutoFillSiteData", _autoFillSiteData);
            _reportLogoFile = ReadString(root, "ReportLogoFile", _reportLogoFile);
            _reportOrder = ReadString(root, "ReportOrder", _reportOrder);
            _reportSelectedItems = ReadString(root, "ReportSelectedItems", _reportSelectedItems);
        }

        /// <summary>
        /// Missing elements give the fallback, but an empty element gives an empty string, e.g. an
        /// empty SelectedDatabaseDirectory element yields "" rather than the default folder.
        /// </summary>
        private static string ReadString(XElement root, string name, string defaultValue)
        {
            XElement element = root.Element(name);
            return element != null ? element.Value : defaultValue;
        }

        private static int ReadInt(XElement root, string name, int defaultValue)
        {
            int value;
            // A missing element gives null, which TryParse rejects, so the fallback is returned;
            // text such as "abc" or "12.5" is rejected the same way.
            return int.TryParse(ReadString(root, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static double ReadDouble(XElement root, string name, double defaultValue)
        {
            double value;
            // Float style allows a sign, decimal point, exponent and surrounding white space but
            // no group separators, so "1,5" fails and returns the fallback while "1.5e2" gives
            // 150.
            return double.TryParse(ReadString(root, name, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static bool ReadBool(XElement root, string name, bool defaultValue)
        {
            bool value;
            // bool.TryParse ignores case, so "True" and "true" both read as true; any other text
            // keeps the fallback.
            return bool.TryParse(ReadString(root, name, null), out value) ? value : defaultValue;
        }

        private static T ReadEnum<T>(XElement root, string name, T defaultValue) where T : struct
        {
            T value;
            string text = ReadString(root, name, null);
            // Enum.TryParse is case-sensitive here and also accepts numbers, so IsDefined is
            // needed to reject a number with no named member; for example "7" for GPSFormat falls
            // back to the default, while "DMS" is accepted.
            return text != null && Enum.TryParse(text, out value) && Enum.IsDefined(typeof(T), value) ? value : defaultValue;
        }
    }
}
