using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// Averaging of a measurement: by number of sweeps or by time.
    /// </summary>
    public interface IAveragingMethodAlritra : ITryParsePattern, ICloneable, IEquatable<IAveragingMethodAlritra>
    {
        AvgMethod AvgMethod { get; }

        /// <summary>
        /// Averaging time in seconds (not negative).
        /// </summary>
        int TimeAvg { get; }

        /// <summary>
        /// Number of sweeps averaged (not negative).
        /// </summary>
        int NumberAverage { get; }

        void SetAveraging(AvgMethod method, int time, int number);

        bool TrySetAveraging(AvgMethod method, int time, int number);
    }
}
