/*
 * Presents the location attached to an object model service as read-only, display-named
 * properties, along with a map-service choice and a way to edit the name and description. The
 * constructor takes the location from the service and the list of map services from the caller.
 * The text and coordinate properties then read through to that location, while the selected map
 * service lives in shared user settings.
 */
namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView
{
	using System;

	using Interfaces;

    public class DatabaseInfoLocationData : SRMUserControls.GlobalizedObject, IDatabaseInfoLocationData
    {
        public DatabaseInfoLocationData(Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService aObjectModelInstance, System.Collections.Generic.IList<String> aMapServices)
        {
            _objectModelInstance = aObjectModelInstance;
            // The location is read once here, and every later call uses this captured object
            // instead of asking the service again.
            _locationDescription = _objectModelInstance.AttachedInfo.Location;
            _mapServices = aMapServices;
        }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocation")]
        public Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces.ILocationDescriptionModel LocationInfo { get { return _locationDescription; } }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocationName")]
        public System.String Name { get { return _locationDescription.Name; } }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocationSiteDescription")]
        public System.String Description { get { return _locationDescription.Description; } }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocationLatitude")]
        public double Latitude { get { return _locationDescription.Latitude; } }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocationLongitude")]
        public double Longitude { get { return _locationDescription.Longitude; } }

        [SRMUserControls.GlobalizedProperty(DisplayName = "ID_InfoLocationMapService")]
        public string SelectedMapService
        {
            // Reads and writes a process-wide settings singleton, so a change here affects every
            // instance and is not stored in the location.
            get { return Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.LastUsedMapService; }
            set { Jalvanor.SRM3006.ObjectModel.Miscellaneous.SRMUserSettings.Instance.LastUsedMapService = value; }
        }

        public System.Collections.Generic.IList<String> MapServices { get { return _mapServices; } }

        public void SetValues(String aName, String aDescription)
        {
            // Only the name and description change; latitude, longitude and map service are passed
            // back with their current values so they are kept.
            _locationDescription.SetValues(aName, aDescription, Latitude, Longitude, _locationDescription.MapService);
        }

        public Boolean HasGpsCoordinates
        {
            // NaN in either coordinate means there is no position: latitude 47.1 with longitude
            // NaN gives false.
            get { return !Double.IsNaN(Latitude) && !Double.IsNaN(Longitude); }
        }

        private Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ILocationDescription _locationDescription;
        private Jalvanor.SRM3006.ObjectModel.Services.Interfaces.IObjectModelService _objectModelInstance;
        private System.Collections.Generic.IList<String> _mapServices;
    }
}
