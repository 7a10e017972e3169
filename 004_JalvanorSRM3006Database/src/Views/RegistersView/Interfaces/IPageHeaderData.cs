/*
 * Page header fields are strings only, including date, time, latitude and longitude, so any
 * formatting is left to the implementer.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces
{
    public interface IPageHeaderData
    {
        string Title { get; }
        string DataSource { get; }
        string Date { get; }
        string Time { get; }
        string Position { get; }
        string Latitude { get; }
        string Longitude { get; }
    }
}
