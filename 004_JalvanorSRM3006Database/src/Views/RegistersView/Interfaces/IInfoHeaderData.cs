/*
 * Exposes read-only header strings for meter, configuration, model, serial number, antenna, cable,
 * service table and standard, all as preformatted text.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces
{
    public interface IInfoHeaderData
    {
        string MeterText { get; }
        string ConfigurationText { get; }
        string Model { get; }
        string SerialNr { get; }
        string AntennaName { get; }
        string CableName { get; }
        string ServiceTableName { get; }
        string StandardName { get; }
    }
}
