using System;
using System.Linq;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.Services.GeoService;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseInfoView;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using System.IO;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Database
{
	/// <summary>
	/// Presenter for the dataset info view: site location, notes and pictures of the loaded
	/// dataset, plus opening a map and storing a named site in the sites file.
	/// </summary>
	public class DatabaseInfoViewPresenter : Presenter<IDatabaseInfoView>
	{
		// Data members for presenter
		private IObjectModelService _objectModelInstance;
		/// <summary>
		/// Assigned only by the InfoLocationData getter, so ShowMap, SetInfoLocation and
		/// LearnLocation rely on that getter having been read first.
		/// </summary>
		private IDatabaseInfoLocationData _databaseInfoLocationData;


		#region Public Override Methods

		/// <summary>
		///  OnViewReady, this method is called AFTER the View is attached to its Presenter.
		/// Here, the presenter may perform initialization work on the View. 
		/// </summary>
		public override void OnViewReady()
		{
			base.OnViewReady();

			// Must be fetched before SetValues below, since the data getters the view reads build
			// on this service.
			_objectModelInstance = WorkItem.Services.Get<IObjectModelService>();

			// Default sites file inside the selected database directory; it replaces an empty or
			// missing configured path.
			string sitesFile = SRMUserSettings.Instance.SelectedDatabaseDirectory + "\\sites.csv";
			string siteFile = SRMUserSettings.Instance.SiteDataFileFullPath;
			try
			{
				//
				// Make sure that the directory and sites.csv file exist
				// Note that these steps serve to migrate users with
				// an existing older database that did not have the sites.csv
				// file.  Also serves for new users (additional safety).
				//
				Directory.CreateDirectory(SRMUserSettings.Instance.SelectedDatabaseDirectory);
				if (siteFile.Length == 0)
				{
					// An empty configured path is replaced by the default path and saved even when
					// the default file already exists.
					SRMUserSettings.Instance.SiteDataFileFullPath = sitesFile;
					SRMUserSettings.Instance.SaveSettings();

					if (!File.Exists(sitesFile))
					{
						// Creates an empty file and closes it at once so no handle stays open; an
						// existing file is never overwritten.
						StreamWriter sw = File.CreateText(sitesFile);
						sw.Close();
						siteFile = sitesFile;
					}
				}
				else if (!File.Exists(siteFile))
					{
						// The configured file is gone, so the default file is created if needed
						// and the setting is switched to it after the user is told.
						if (!File.Exists(sitesFile))
						{
							StreamWriter sw = File.CreateText(sitesFile);
							sw.Close();
						}
	
						string title = LanguagePicker.Instance.GetValueForID("ID_ErrorMessageTitle");
						String message = LanguagePicker.Instance.GetValueForID("ID_SiteFileMissing")
								+ Environment.NewLine + Environment.NewLine 
								+ LanguagePicker.Instance.GetValueForID("ID_NewSiteFileCreated");
						// The first "???" placeholder in the localized text receives the missing
						// path in quotes, and the default path is appended at the end.
						message = message.Replace("???", "'" + siteFile + "'") + " " + sitesFile + ".";
						MessageBoxView m = new MessageBoxView(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
						m.ShowDialog();
							
						SRMUserSettings.Instance.SiteDataFileFullPath = sitesFile;
						SRMUserSettings.Instance.SaveSettings();

					}
			}
			catch
			{
				//
				// ignore and continue
				//
			}

			// Runs even when the file steps above failed, because the empty catch lets startup
			// continue.
			View.SetValues();
			View.LocalizeThis();
		}

		#endregion

		#region Event Handling

		[EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
		public void OnLanguageChanged(object sender, EventArgs<string> e)
		{
			try
			{
				View.LocalizeThis();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// OnCloseView View calls this OnCloseView method to close this view.
		///</summary>
		public void OnCloseView()
		{
			CloseView();
		}

		/// <summary>
		/// View calls this OnClearDatabaseCenterView method to close this view and show others,
		/// i.e. choosing a special view option.
		/// </summary>
		[EventSubscription("ClearDatabaseCenterView", ThreadOption.UserInterface)]
		public void OnClearDatabaseCenterView(object sender, EventArgs e)
		{
			View.Available = false;
		}

		/// <summary>
		/// View calls this method when the internal model is changed.
		/// </summary>
		[EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
		public void UpdateDatabaseInfoView(object sender, EventArgsObjectModel e)
		{
			try
			{
				// Only a loaded, non-DatasetViewFrameData dataset keeps the view available; any other state hides
				// it whatever the notification.
				if (_objectModelInstance.ObjectModelState == ModelState.datasetLoaded
					&& _objectModelInstance.MeasurementFrame.MeasurementFrameDataType != ObjectModel.Model.Interfaces.MeasurementFrameDataType.DatasetViewFrameData)
				{
					switch (e.Notification)
					{
						case Notifications.MeasurementSetFrameChanged:
							// This check can never be true here, because the outer condition
							// already requires datasetLoaded.
							if (_objectModelInstance.ObjectModelState == ModelState.datasetObsolete)
							{
								View.Available = false; // clean the view
							}
							break;

						case Notifications.DatasetChanged:
							// Only these measurement types have info content; any other type hides
							// the view.
							switch (_objectModelInstance.DisplayViewFrameInfoOverview.Type)
							{
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Spectrum:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Safety:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.SafetyCon:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Scope:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.LevelRecorder:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Umts:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.Lte:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.LteTDD:
								case Jalvanor.SRM3006.ObjectModel.Model.Interfaces.MeasurementType.N5G:
                                    View.Available = true;
									View.SetValues();
                                    break;

								default:
									View.Available = false;
									break;
							}
							break;

						case Notifications.MeasurementSetMarkedInPanel:
							View.Available = false;
							break;
					
						default:
							break;
					}
				}
				else
				{
					View.Available = false;
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion


		/// <summary>
		/// image data
		/// </summary>
		public IDatabaseInfoImageData InfoImageData
		{
			get
			{
				// A new wrapper is built on every read, so it reflects the current model.
				return new DatabaseInfoImageData(_objectModelInstance);
			}
		}

		/// <summary>
		/// location data for labels
		/// </summary>
		public IDatabaseInfoLocationData InfoLocationData
		{
			get
			{
				// Rebuilt on each read, which also replaces the cached instance that the other
				// methods use.
				_databaseInfoLocationData = new DatabaseInfoLocationData(_objectModelInstance, GeoService.MapServices);
				return _databaseInfoLocationData;
			}
		}

		/// <summary>
		/// note data for labels
		/// </summary>
		public IDatabaseInfoNoteData InfoNoteData
		{
			get
			{
				return new DatabaseInfoNoteData(_objectModelInstance);
			}
		}

		/// <summary>
		/// Start a browser, provides a map. Modifies info location container entry.
		/// </summary>
		/// <param name="aSelectedIndex">The index for the map service.</param>
		public void ShowMap(int aSelectedIndex)
		{
			// get location info
			GeoPoint geoPoint = new GeoPoint(_objectModelInstance.AttachedInfo.Location.Latitude,
				_objectModelInstance.AttachedInfo.Location.Longitude);
			// aSelectedIndex must be within GeoService.MapServices, or indexing throws.
			string mapService = GeoService.MapServices[aSelectedIndex];
			_databaseInfoLocationData.SelectedMapService = mapService;

			// 18 is the zoom level passed to the map service.
			GeoService.OpenInBrowser(geoPoint, mapService, 18);
		}

		/// <summary>
		/// Sets the info note data.
		/// Attached info notice is set too in 
		/// attached info container.
		/// </summary>
		/// <param name="aNoteText">A note text.</param>
		public void SetInfoNote(string aNoteText)
		{
			// fill in the attached info container
			_objectModelInstance.AttachedInfo.Note.SetValues(aNoteText);
		}

		/// <summary>
		/// Sets the info location for name and description.
		/// Attached info location is set too in 
		/// database info location data.
		/// </summary>
		/// <param name="aLocationName">Name of a location.</param>
		/// <param name="aLocationDescription">Description of a location.</param>
		public void SetInfoLocation(string aLocationName, string aLocationDescription)
		{
			_databaseInfoLocationData.SetValues(aLocationName, aLocationDescription);
		}

		/// <summary>
		/// Learns location for GP in the file set for 
		/// SELECTEDDATABASEDIRECTORY. The new entry
		/// replaces a probably existing entry for 
		/// LatitudeFormat, LongitudeFormat.
		/// </summary>
		/// <param name="aName">Name of a location.</param>
		/// <param name="aDescription">Description of a location.</param>
		public void LearnLocation(string aName, string aDescription)
		{
			// create a new entry
			// get latitude and longitude from display
			LocationGP locationGp = new LocationGP(
				new GeoPoint(_databaseInfoLocationData.Latitude, _databaseInfoLocationData.Longitude),
				aName, aDescription);

			// modify 
			GeoService.ModifyInLocationFile(locationGp);
		}
	}
}
