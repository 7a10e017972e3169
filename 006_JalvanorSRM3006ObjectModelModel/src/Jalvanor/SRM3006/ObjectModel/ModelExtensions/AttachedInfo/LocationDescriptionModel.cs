using System;


namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.AttachedInfo
{
    /// <summary>
    /// Class to describe a geographic location, this includes associated map information
    /// </summary>
    [Serializable]
    public class LocationDescriptionModel : Interfaces.ILocationDescriptionModel
    {
        private string _name;
        private string _description;
        private double _latitude;
        private double _longitude;
        private string _mapService;

        /// <summary>
        /// Object oriented constructur without parameters to define an "empty" model
        /// </summary>
        public LocationDescriptionModel() //empty model
        {
            // An empty model uses NaN for both coordinates, so callers must test with
            // double.IsNaN; a comparison with == is always false for NaN and never matches.
            SetValues(string.Empty, string.Empty, double.NaN, double.NaN, string.Empty);
        }

        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aName">Name for the location</param>
        /// <param name="aDescription">Description for the location</param>
        /// <param name="aLatitude">Latitude values in degree, decimal</param>
        /// <param name="aLongitude">Longitude values in degeree, decimal</param>
        /// <param name="aMapService">Service identifier for the map object</param>
        public LocationDescriptionModel(string aName, string aDescription, double aLatitude, 
                                                                           double aLongitude, string aMapService)
        {
            // No range check is made, so latitude and longitude are stored exactly as given, and
            // null strings stay null.
            SetValues(aName, aDescription, aLatitude, aLongitude, aMapService);
        }

        /// <summary>
        /// Name of the location
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Description for the location
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Latitude value in degree, decimal
        /// </summary>
        public double Latitude
        {
            get { return _latitude; }
        }

        /// <summary>
        /// Longitude value in degree, decial
        /// </summary>
        public double Longitude
        {
            get { return _longitude; }
        }

        /// <summary>
        /// Identifier of the used map service
        /// </summary>
        public string MapService
        {
            get { return _mapService; }
        }

        /// <summary>
        /// This is the only way to change a location after construction, since all properties are
        /// read-only. Every value is replaced together, with no validation.
        /// </summary>
        public void SetValues(string aName, string aDescription, double aLatitude,
                                                                 double aLongitude, string aMapService)
        {
            _name = aName;
            _description = aDescription;
            _latitude = aLatitude;
            _longitude = aLongitude;
            _mapService = aMapService;

        }

    }

}
