using System;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// A service of a condensed safety evaluation: name, frequency range, RBW and the index of the
    /// group it is counted in.
    /// </summary>
    public interface ITraceCommonSafety_ConValueAlritra : ICloneable
    {
        string ServiceName { get; }

        double Fmin { get; }

        double Fmax { get; }

        double Rbw { get; }

        int GroupIndex { get; }
    }
}
