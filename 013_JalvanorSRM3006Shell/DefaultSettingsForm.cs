using System;
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// The settings dialog: it hosts the GPS default-settings page and saves what the page
    /// reports in the user settings when closed with OK. The page saves the site file itself.
    /// </summary>
    public partial class DefaultSettingsForm : Form
    {
        public DefaultSettingsForm()
        {
            InitializeComponent();
            Text = LanguagePicker.Instance.GetValueForID("ID_DefaultSettingsTitle");
            _btnOk.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonOk");
            _btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            SRMUserSettings settings = SRMUserSettings.Instance;
            settings.SelectedGpsFormat = _gpsSettings.SelectedGpsFormat;
            settings.SelectedGpsAltitude = _gpsSettings.SelectedGpsAltitude;
            settings.GpsSearchRadius = _gpsSettings.SeachRadius;
            settings.AutoFillSiteData = _gpsSettings.AutoFillSiteData;
            settings.SaveSettings();
        }
    }
}
