/*
 * Holds the fixed description of one service in a condensed safety evaluation: its name, frequency
 * limits, resolution bandwidth and the index of its group. All five fields are readonly and set by
 * the constructor, which stores them without any check. No setters exist, so a description cannot
 * change after it is made.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety_Condensd
{
    /// <summary>
    /// A service of a condensed safety evaluation and the index of its group; set once in the
    /// constructor.
    /// </summary>
    [Serializable]
    public class TraceCommonSafety_ConValueAlritra : ITraceCommonSafety_ConValueAlritra
    {
        private readonly string _serviceName;
        private readonly double _fmin;
        private readonly double _fmax;
        private readonly double _rbw;
        private readonly int _groupIndex;

        public TraceCommonSafety_ConValueAlritra(string serviceName, double fmin, double fmax, double rbw, int groupIndex)
        {
            _serviceName = serviceName;
            _fmin = fmin;
            _fmax = fmax;
            _rbw = rbw;
            _groupIndex = groupIndex;
        }

        public string ServiceName
        {
            get { return _serviceName; }
        }

        public double Fmin
        {
            get { return _fmin; }
        }

        public double Fmax
        {
            get { return _fmax; }
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        public int GroupIndex
        {
            get { return _groupIndex; }
        }

        public object Clone()
        {
            // A memberwise copy is enough here. Every field is readonly and is either a value type
            // or an immutable string, so the copy and the original share nothing that can change.
            return MemberwiseClone();
        }
    }
}
