/*
 * Defines trace drawing modes and X-scale kinds, with implicit values starting at zero.
 */
namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces
{
    public enum TraceMode
    {
        Line,
        Bar
    }

    public enum XscaleType
    {
        Frequency,
        Time,
        Service
    }
}
