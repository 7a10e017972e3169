/*
 * A settings page that shows and edits how GPS data is displayed: the coordinate format, the
 * altitude unit, the search radius and a site-data file. The constructor builds the controls, sets
 * their texts from LanguagePicker, then loads the current values from the SRMUserSettings
 * singleton. The caller reads the choices back through the read-only properties. Switching the
 * altitude radio button relabels the search-radius combo in that unit. Choosing a site file runs
 * the SiteFile setter, which may create the file, checks it with GeoService and saves the path to
 * the settings at once.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.GeoService;
using Jalvanor.SRM3006.Extras.Views.SiteEdit;
using Jalvanor.SRM3006.Infrastructure.Interface;
namespace Jalvanor.SRM3006.Extras.DefaultSettings
{
	public partial class GpsSettingsUserControl 
		: UserControl
	{
		/// <summary>
		/// InitializeComponent must run first, because FillData checks radio buttons and fills
		/// combo items that only exist afterwards.
		/// </summary>
		public GpsSettingsUserControl()
		{
			this.InitializeComponent();
			this.LocalizeData();
			this.FillData();
            this.groupBox3.Visible = true;
		}
		
		/// <summary>
		/// Any format or altitude value not listed falls back to DegreeDecimal or Meter.
		/// </summary>
		private void FillData()
		{
			switch (SRMUserSettings.Instance.SelectedGpsFormat)
			{
				case GPSFormat.DegreeDecimal:
					this.rbDegDec.Checked = true;
					break;
				case GPSFormat.DMS:
					this.rbDMS.Checked = true;
					break;
				case GPSFormat.MinutesDecimal:
					this.rbMinDec.Checked = true;
					break;
				default:
					this.rbDegDec.Checked = true;
					break;
			}
            
            switch (SRMUserSettings.Instance.SelectedGpsAltitude)
            {
                case GPSAltitude.Foot:
                    this.rbGpsAltitudeFoot.Checked = true;
                    break;
                case GPSAltitude.Meter:
                    this.rbGpsAltitudeMeter.Checked = true;
                    break;
                case GPSAltitude.Yard:
                    this.rbGpsAltitudeYard.Checked = true;
                    break;
                default:
                    this.rbGpsAltitudeMeter.Checked = true;
                    break;
            }

            // This goes through the SiteFile setter, so building the control can create the file,
            // show error dialogs and save settings.
            SiteFile = SRMUserSettings.Instance.SiteDataFileFullPath;

            // The combo labels must match the altitude unit before an index is selected.
            FillSerachradiusCombo(); 

            double seachRadius = SRMUserSettings.Instance.GpsSearchRadius;
           
            // The thresholds sit just above the 30 and 300 that SeachRadius returns, so those
            // values map back to their own index. For example, a stored 300 is at most 330 and
            // gives index 1, while 500 gives index 2.
            if(seachRadius <= 33.0)
                this.cbSeachRadius.SelectedIndex = 0;
            else if(seachRadius <= 330.0)
                this.cbSeachRadius.SelectedIndex = 1;
            else 
                this.cbSeachRadius.SelectedIndex = 2;
        }

        /// <summary>
        /// This replaces the three designer items with plain strings in the checked unit. The
        /// selected index is kept, so SeachRadius still returns 30, 300 or 3000 and only the labels
        /// change. If no altitude button is checked, the items are left as they are.
        /// </summary>
        private void FillSerachradiusCombo()
        {
            if(this.rbGpsAltitudeFoot.Checked)
            {
                this.cbSeachRadius.Items[0] = "100 ft";
                this.cbSeachRadius.Items[1] = "1000 ft";
                this.cbSeachRadius.Items[2] = "10000 ft";
            }
            if(this.rbGpsAltitudeMeter.Checked)
            {
                this.cbSeachRadius.Items[0] = "30 m";
                this.cbSeachRadius.Items[1] = "300 m";
                this.cbSeachRadius.Items[2] = "3 km";
            }
            if(this.rbGpsAltitudeYard.Checked)   
            {     
                this.cbSeachRadius.Items[0] = "30 yd";
                this.cbSeachRadius.Items[1] = "300 yd";
                this.cbSeachRadius.Items[2] = "3000 yd";
            }             
        }

		/// <summary>
		/// Replaces the designer placeholder texts with localized strings looked up by ID.
		/// </summary>
		private void LocalizeData()
		{
            this.lblGpsAltitude.Text = LanguagePicker.Instance.GetValueForID("ID_GPSAltitude");
			this.lblGpsFormat.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormat");
            this.rbGpsAltitudeFoot.Text = LanguagePicker.Instance.GetValueForID("ID_Foot");
			this.rbGpsAltitudeMeter.Text = LanguagePicker.Instance.GetValueForID("ID_MeterGps");
            this.rbGpsAltitudeYard.Text = LanguagePicker.Instance.GetValueForID("ID_Yard");           
			this.rbDegDec.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatDegDec");
			this.rbMinDec.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatMinDec");
			this.rbDMS.Text = LanguagePicker.Instance.GetValueForID("ID_GPSFormatDMS");

            this.lblGpsSiteData.Text = LanguagePicker.Instance.GetValueForID("ID_GpsSiteData");
            this.ckbAutoFillSiteData.Text = LanguagePicker.Instance.GetValueForID("ID_AutoFillSiteData");
            this.lSearchRadius.Text = LanguagePicker.Instance.GetValueForID("ID_SearchRadius");
            this.lSiteFile.Text = LanguagePicker.Instance.GetValueForID("ID_SiteFile");
            this.btnEditSiteFile.Text = LanguagePicker.Instance.GetValueForID("ID_EditSiteFile");
            this.btnBrowseFile.Text = LanguagePicker.Instance.GetValueForID("ID_Browse");		}
		
        /// <summary>
        /// The buttons are tested in the order Foot, Meter, Yard. If none is checked, the result is
        /// Meter.
        /// </summary>
        public GPSAltitude SelectedGpsAltitude
        {
            get
            {
                if (this.rbGpsAltitudeFoot.Checked)
                    return GPSAltitude.Foot;
                if (this.rbGpsAltitudeMeter.Checked)
                    return GPSAltitude.Meter;
                if (this.rbGpsAltitudeYard.Checked)
                    return GPSAltitude.Yard;
                return GPSAltitude.Meter;
            }
        }

        /// <summary>
        /// If none is checked, the result is DMS, while FillData's fallback for an unknown setting
        /// is DegreeDecimal.
        /// </summary>
        public GPSFormat SelectedGpsFormat
		{
			get
			{
				if (this.rbDMS.Checked)
					return GPSFormat.DMS;
				if (this.rbMinDec.Checked)
					return GPSFormat.MinutesDecimal;
                if (this.rbDegDec.Checked)
                    return GPSFormat.DegreeDecimal;
                return GPSFormat.DMS;
			}
		}

        /// <summary>
        /// The label text is the stored value, so the path on screen is exactly what SiteDataFile
        /// returns.
        /// </summary>
        private string SiteFile
        {
            get { return this.lblSiteFileName.Text; }
            set
            {
                // A missing file is created empty. If creation fails, the error is shown with
                // "???" in the text replaced by the quoted path, and validation still runs below.
                if (!File.Exists(value))
                {
                    try
                    {
                        StreamWriter sw = File.CreateText(value);
                        sw.Close();
                    }
                    catch (Exception)
                    {
                        string caption = LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle");
                        string text = LanguagePicker.Instance.GetValueForID("ID_SiteFileMissing") + Environment.NewLine + Environment.NewLine;
                        text += LanguagePicker.Instance.GetValueForID("ID_NewSiteFileCannotBeCreated");
                        text = text.Replace("???", "'" + value + "'");
                        MessageBoxView messageBox = new MessageBoxView(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        messageBox.ShowDialog();
                    }
                }

                // For a valid file the buttons are enabled, the checkbox is restored from the
                // saved AutoFillSiteData, and the path is saved to the settings at once rather
                // than left for the caller.
                if (GeoService.IsValidSiteFile(value))
                {
                    this.ckbAutoFillSiteData.Enabled = true;
                    this.ckbAutoFillSiteData.Checked = SRMUserSettings.Instance.AutoFillSiteData;
                    this.btnEditSiteFile.Enabled = true;
                    this.lblSiteFileName.Text = value;
                    SRMUserSettings.Instance.SiteDataFileFullPath = value;
                    SRMUserSettings.Instance.SaveSettings();
                    this.ckbAutoFillSiteData.Enabled = this.lblSiteFileName.Text.Length > 0;
                }
                else
                {
                    // The label keeps the previous path, so the controls stay enabled only if that
                    // earlier file still validates.
                    Boolean enable = GeoService.IsValidSiteFile(this.lblSiteFileName.Text);
                    this.ckbAutoFillSiteData.Enabled = enable;
                    this.ckbAutoFillSiteData.Checked = enable && SRMUserSettings.Instance.AutoFillSiteData;
                    this.btnEditSiteFile.Enabled = enable;

                    // The corrupt-file message appears only when the file exists. When creation
                    // failed above, that error has already been shown.
                    if (File.Exists(value))
                    {
                        String caption = LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle");
                        String text = LanguagePicker.Instance.GetValueForID("ID_CorruptSiteFile");
                        text = text.Replace("???", "'" + value + "'");
                        MessageBoxView messageBox = new MessageBoxView(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        messageBox.ShowDialog();
                    }
                }
            }
        }

		/// <summary>
		/// Opens the file dialog at the saved site file, offering *.csv first and then all files.
		/// </summary>
		private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            this.ofdBrowseToFileDialog.Filter = LanguagePicker.Instance.GetValueForID("ID_FileDescriptor.Site") + " (*.csv)|*.csv|" +
                                                LanguagePicker.Instance.GetValueForID("ID_FileDescriptor.All") + " (*.*)|*.*";
            this.ofdBrowseToFileDialog.Title = LanguagePicker.Instance.GetValueForID("ID_GpsSiteFileSelectDialogTitle");
	
            try 
            {
                // Path methods throw on an empty or invalid saved path. In that case the dialog
                // opens with no file name and no starting folder.
                this.ofdBrowseToFileDialog.FileName = Path.GetFileName(SRMUserSettings.Instance.SiteDataFileFullPath);
                this.ofdBrowseToFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(SRMUserSettings.Instance.SiteDataFileFullPath));
            }
            catch(Exception)
            {
                this.ofdBrowseToFileDialog.FileName = String.Empty;
                this.ofdBrowseToFileDialog.InitialDirectory = String.Empty;
            }
            // On cancel the site file is left unchanged.
            if (this.ofdBrowseToFileDialog.ShowDialog() == DialogResult.OK)
            {
                SiteFile = this.ofdBrowseToFileDialog.FileName;
            }
        }

        /// <summary>
        /// The value depends only on the index, not on the altitude unit. For example, "1000 ft"
        /// and "300 m" both return 300. When nothing is selected (index -1), the result is 3000.
        /// </summary>
        public Double SeachRadius
        {
            get 
            {
                switch (this.cbSeachRadius.SelectedIndex)
                {
                    case 0:
                        return 30.0;
                    case 1:
                        return 300.0;
                    case 2:
                        return 3000.0;
                    default:
                        return 3000.0;
                }
            }
        }

        public Boolean AutoFillSiteData { get { return this.ckbAutoFillSiteData.Checked; } }

        public String SiteDataFile { get { return this.lblSiteFileName.Text; } }

        /// <summary>
        /// The designer wires this to all three altitude radio buttons.
        /// </summary>
        private void GpsAltitudeSelection_Changed(object sender, EventArgs e)
        {
            FillSerachradiusCombo();                    
        }

        /// <summary>
        /// Opens the site editor as a modal dialog. The site file is not checked again afterwards,
        /// so the checkbox and button states stay as they were.
        /// </summary>
        private void btnEditSiteFile_Click(object sender, EventArgs e)
        {
            SiteEdit siteEdit = new SiteEdit();
            siteEdit.StartPosition = FormStartPosition.CenterScreen;
            siteEdit.ShowDialog();
        }     
	}
}
