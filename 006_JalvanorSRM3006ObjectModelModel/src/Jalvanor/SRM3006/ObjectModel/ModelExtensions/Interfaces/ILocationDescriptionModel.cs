namespace Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces
{
    /// <summary>
    /// The location where a dataset was measured.
    /// </summary>
    public interface ILocationDescriptionModel
    {
        /// <summary>
        /// Name of the site
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Description of the site
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Latitude
        /// </summary>
        double Latitude { get; }

        /// <summary>
        /// Longitude
        /// </summary>
        double Longitude { get; }

        /// <summary>
        /// Map service showing the site
        /// </summary>
        string MapService { get; }

        /// <summary>
        /// Sets all values
        /// </summary>
        void SetValues(string aName, string aDescription, double aLatitude, double aLongitude, string aMapService);
    }
}
