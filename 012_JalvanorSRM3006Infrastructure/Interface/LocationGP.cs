namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// A named site: its position, name and description, as kept in the site file.
    /// </summary>
    public class LocationGP
    {
        private readonly GeoPoint _site;
        private readonly string _name;
        private readonly string _description;

        public LocationGP(GeoPoint site, string name, string description)
        {
            _site = site;
            _name = name;
            _description = description;
        }

        public GeoPoint Site
        {
            get { return _site; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get { return _description; }
        }
    }
}
