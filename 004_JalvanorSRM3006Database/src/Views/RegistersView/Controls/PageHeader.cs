/*
 * Fills a header control from page header data and keeps its height equal to the inner table's
 * height. Show copies the title, source, date, time and position text into the labels built in the
 * designer. It takes the caption texts from globalized property display names. It then lines up
 * the value labels in one column just right of the widest caption. Passing null clears every
 * label.
 */
using System;
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using System.ComponentModel;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.Controls {
   public partial class PageHeader : UserControl {
      private IPageHeaderData _pageHeaderData;

      /// <summary>
      /// Constructor.
      /// </summary>
      public PageHeader() {
         InitializeComponent();
      }

      /// <summary>
      /// Show the page header.
      /// </summary>
      /// <param name="aPageHeaderData">Data that should be displayed.</param>
      public void Show(IPageHeaderData aPageHeaderData) {
         _pageHeaderData = aPageHeaderData;
         if (_pageHeaderData != null) {
            labelMeasurementMode.Text = _pageHeaderData.Title;
            labelDataSource.Text = _pageHeaderData.DataSource;

            // The cast through object compiles for any interface, but at run time the data must be
            // a GlobalizedObject, or an InvalidCastException is thrown. The collection must also
            // hold Date, Time and Position descriptors.
            PropertyDescriptorCollection myPropertyDescriptorCollection = ((GlobalizedObject)(object)aPageHeaderData).GetProperties();
            labelDate.Text=((GlobalizedPropertyDescriptor)(object)myPropertyDescriptorCollection["Date"]).DisplayName + ": ";
            // Width is read after Text is set, so it measures the new caption; this relies on the
            // designer setting AutoSize on the label.
            int myWidth = labelDate.Width;
            labelDateValue.Text = aPageHeaderData.Date;

            labelTime.Text = ((GlobalizedPropertyDescriptor)(object)myPropertyDescriptorCollection["Time"]).DisplayName + ": ";
            if (labelTime.Width > myWidth) {
               myWidth = labelTime.Width;
            }
            labelTimeValue.Text = aPageHeaderData.Time;

            // An empty Position hides the site caption and both coordinates; a null Position
            // throws here.
            if (0 < aPageHeaderData.Position.Length) {
               labelSite.Text = ((GlobalizedPropertyDescriptor)(object)myPropertyDescriptorCollection["Position"]).DisplayName + ": ";
               labelSiteValueLat.Text = aPageHeaderData.Latitude;
               labelSiteValueLong.Text = aPageHeaderData.Longitude;
            }
            else {
               labelSite.Text=string.Empty;
               labelSiteValueLat.Text = string.Empty;
               labelSiteValueLong.Text = string.Empty;
            }

            if (labelSite.Width > myWidth) {
               myWidth = labelSite.Width;
            }

            // Each value label keeps its Y and size, and only its X moves to myWidth. For example,
            // captions 38, 38 and 33 pixels wide put every value at x 38.
            System.Drawing.Rectangle myRect = labelDateValue.Bounds;
            labelDateValue.SetBounds (myWidth, myRect.Y, myRect.Width, myRect.Height);

            myRect = labelTimeValue.Bounds;
            labelTimeValue.SetBounds (myWidth, myRect.Y, myRect.Width, myRect.Height);

            myRect = labelSiteValueLat.Bounds;
            labelSiteValueLat.SetBounds (myWidth, myRect.Y, myRect.Width, myRect.Height);

            myRect = labelSiteValueLong.Bounds;
            labelSiteValueLong.SetBounds(myWidth, myRect.Y, myRect.Width, myRect.Height);
            // New label texts can change the table's height, so the control copies it; the check
            // skips a SetBounds when the heights already match.
            myRect = this.Bounds;
            if (myRect.Height != tableDataSetTitle.Height) {
               this.SetBounds(myRect.X, myRect.Y, myRect.Width, tableDataSetTitle.Height);
            }
         }
         else {
            // With null data the value labels keep their current X positions and the control
            // height is left unchanged.
            labelMeasurementMode.Text = string.Empty;
            labelDataSource.Text = string.Empty;
            labelDate.Text = string.Empty;
            labelTime.Text = string.Empty;
            labelDateValue.Text = string.Empty;
            labelTimeValue.Text = string.Empty;
            labelSite.Text = string.Empty;
            labelSiteValueLat.Text = string.Empty;
            labelSiteValueLong.Text = string.Empty;
         }
      }

      /// <summary>
      /// Keeps the control's height equal to the top-docked table's whenever the table resizes,
      /// including resizes caused outside Show.
      /// </summary>
      private void tableDataSetTitle_SizeChanged(object sender, EventArgs e) {
         System.Drawing.Rectangle myRect = this.Bounds;
         if (myRect.Height != tableDataSetTitle.Height) {
            this.SetBounds(myRect.X, myRect.Y, myRect.Width, tableDataSetTitle.Height);
         }
      }
   }
}
