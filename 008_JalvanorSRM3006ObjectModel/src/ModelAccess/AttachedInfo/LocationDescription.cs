using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.AttachedInfo
{
    /// <summary>
    /// The location attached to the shown dataset; a change is told by Changed with "Location".
    /// </summary>
    public class LocationDescription : ILocationDescription
    {
        private readonly ILocationDescriptionModel _locationDescriptionModel;

        /// <summary>
        /// Raised when the location changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aLocationDescriptionModel">location model of the dataset</param>
        public LocationDescription(ILocationDescriptionModel aLocationDescriptionModel)
        {
            _locationDescriptionModel = aLocationDescriptionModel;
        }

        /// <summary>
        /// Name of the site
        /// </summary>
        public string Name
        {
            get { return _locationDescriptionModel.Name; }
        }

        /// <summary>
        /// Description of the site
        /// </summary>
        public string Description
        {
            get { return _locationDescriptionModel.Description; }
        }

        /// <summary>
        /// Latitude
        /// </summary>
        public double Latitude
        {
            get { return _locationDescriptionModel.Latitude; }
        }

        /// <summary>
        /// Longitude
        /// </summary>
        public double Longitude
        {
            get { return _locationDescriptionModel.Longitude; }
        }

        /// <summary>
        /// Map service showing the site
        /// </summary>
        public string MapService
        {
            get { return _locationDescriptionModel.MapService; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(string aName, string aDescription, double aLatitude, double aLongitude, string aMapService)
        {
            if (Name != aName || Description != aDescription || !Latitude.Equals(aLatitude) || !Longitude.Equals(aLongitude) ||
                MapService != aMapService)
            {
                _locationDescriptionModel.SetValues(aName, aDescription, aLatitude, aLongitude, aMapService);
                Changed?.Invoke("Location");
            }
        }
    }
}
