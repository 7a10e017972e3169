/*
 * Lists device-memory read commands; Undefined is last (6), so a default-initialised value is
 * ReadDemodRec, not Undefined.
 */
namespace Jalvanor.SRM3006.Windows.Forms.Controls
{
    public enum DeviceMemoryCmd
    {
        ReadDemodRec,
        ReadDeviceIdxEntriesOfInterest,
        ReadIdxMainNodes,
        ReadIdxSubNodes,
        ReadSubMeasurement,
        ReadScreenshot,
        Undefined
    }
}
