using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces
{
    /// <summary>
    /// Cable of the library with its header data and attenuation points. A refused TrySet..
    /// leaves the reason in GetLastError.
    /// </summary>
    public interface ICable : IItemLongNameBase, ICheckMinTableEntriesForTransfer
    {
        string TypeNumber { get; }

        string Manufacturer { get; }

        ICableCalibrationPointEntryCollection CalibrationPoints { get; }

        bool TrySetShortName(string value);

        bool TrySetManufacturer(string value);

        bool TrySetDeviceName(string value);

        bool TrySetTypeNumber(string value);

        bool TrySetSerialNumber(string value);

        bool TrySetCalibrationDate(DateTime value);

        bool TrySetFrequencyMinimum(string value);

        bool TrySetFrequencyMaximum(string value);
    }
}
