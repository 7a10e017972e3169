/*
 * Names row indices 0 through 5 for vertical and frequency minimum and maximum, Cent and Span.
 */
namespace Jalvanor.SRM3006.Database
{
    public enum GraphicalZoomRowIndex
    {
        VerticalMin = 0,
        VerticalMax = 1,
        FrequencyMin = 2,
        FrequencyMax = 3,
        Cent = 4,
        Span = 5
    }
}
