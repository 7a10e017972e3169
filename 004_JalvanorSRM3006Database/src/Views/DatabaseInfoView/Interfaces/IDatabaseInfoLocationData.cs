/*
 * Supplies location data for display: name, description, coordinates, the location model, whether
 * GPS coordinates exist, and a list of map services with a settable selection. Name and
 * description change together through SetValues.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.ModelExtensions.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseInfoView.Interfaces
{
    public interface IDatabaseInfoLocationData
    {
        string Description { get; }

        double Latitude { get; }

        ILocationDescriptionModel LocationInfo { get; }

        double Longitude { get; }

        IList<string> MapServices { get; }

        string Name { get; }

        string SelectedMapService { get; set; }
        
        /// <summary>
        /// Setzt Name und Beschreibung für die Anzeige.
        /// </summary>
        void SetValues(string aNmae, string aDescription);

        bool HasGpsCoordinates { get; }
    
    } // interface
}  // namespace
