using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.GeoService;

namespace Jalvanor.SRM3006.Extras.Views.SiteEdit
{
    /// <summary>
    /// Edits the site file of the user settings: one row per site, in the order of the file's
    /// lines. A changed name or description is written back through GeoService (an empty name
    /// removes the site), and Delete removes the selected site.
    /// </summary>
    public partial class SiteEdit : Form
    {
        private const int NameColumn = 2;
        private const int DescriptionColumn = 3;

        public SiteEdit()
        {
            this.InitializeComponent();
            this.LocalizeView();
            this.FillData();
        }

        private void LocalizeView()
        {
            this.Text = LanguagePicker.Instance.GetValueForID("ID_EditSiteFile");
            this._colLatitude.HeaderText = LanguagePicker.Instance.GetValueForID("ID_InfoLocationLatitude");
            this._colLongitude.HeaderText = LanguagePicker.Instance.GetValueForID("ID_InfoLocationLongitude");
            this._colName.HeaderText = LanguagePicker.Instance.GetValueForID("ID_InfoLocationName");
            this._colDescription.HeaderText = LanguagePicker.Instance.GetValueForID("ID_InfoLocationSiteDescription");
            this._btnDelete.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonDelete");
            this._btnClose.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonClose");
        }

        /// <summary>
        /// The settings take only a site file whose every line parses, so the row index is the
        /// line index that GeoService removes by.
        /// </summary>
        private void FillData()
        {
            this._sitesGrid.Rows.Clear();
            string path = GeoService.PathToLocationFile;
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    GeoPoint point;
                    string name;
                    string description;
                    if (GeoService.ParseSiteLine(line, out point, out name, out description))
                    {
                        int row = this._sitesGrid.Rows.Add(point.Latitude.ToString(CultureInfo.InvariantCulture),
                                                           point.Longitude.ToString(CultureInfo.InvariantCulture),
                                                           name,
                                                           ToShownDescription(description));
                        this._sitesGrid.Rows[row].Tag = point;
                    }
                }
            }
            this._btnDelete.Enabled = this._sitesGrid.Rows.Count > 0;
        }

        /// <summary>
        /// GeoService writes "name:\n" and the description with its line breaks as the two
        /// characters \n; the leading one only separates the name.
        /// </summary>
        private static string ToShownDescription(string description)
        {
            if (description.StartsWith("\\n"))
            {
                description = description.Substring(2);
            }
            return description.Replace("\\n", Environment.NewLine);
        }

        private LocationGP GetLocation(DataGridViewRow row)
        {
            return new LocationGP((GeoPoint)row.Tag,
                                  Convert.ToString(row.Cells[NameColumn].Value),
                                  Convert.ToString(row.Cells[DescriptionColumn].Value));
        }

        private void _sitesGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GeoService.EditInLocationFile(this.GetLocation(this._sitesGrid.Rows[e.RowIndex]));
            // The grid is refilled from the file once the edit has ended.
            this.BeginInvoke(new MethodInvoker(this.FillData));
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this._sitesGrid.CurrentRow;
            if (row == null)
                return;

            GeoService.RemoveFromLocationFile(this.GetLocation(row), row.Index);
            this.FillData();
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
