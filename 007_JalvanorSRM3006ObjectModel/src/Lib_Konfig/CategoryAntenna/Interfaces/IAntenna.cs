using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces
{
    /// <summary>
    /// Antenna of the library with its calibration points; a change of the points is also raised
    /// as OnItemChanged of the antenna. Coding identifies a Jalvanor directional antenna at the
    /// device (0 for other antennas).
    /// </summary>
    public interface IAntenna : IItemLongNameBase, ICheckMinTableEntriesForTransfer
    {
        FieldType Property { get; }

        int Coding { get; }

        IAntennaCalibrationPointEntryCollection CalibrationPoints { get; }
    }
}
