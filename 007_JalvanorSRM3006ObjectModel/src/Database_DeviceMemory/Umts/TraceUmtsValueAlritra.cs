/*
 * One level of a UMTS trace, tagged with its code number and whether that code is selected. Both
 * tags are set once in the constructor and are included in equality.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts
{
    /// <summary>
    /// The level of one scrambling code, and whether the code is selected.
    /// </summary>
    [Serializable]
    public class TraceUmtsValueAlritra : TraceValueAlritra, ITraceUmtsValueAlritra
    {
        private readonly short _code;
        private readonly bool _selected;

        public TraceUmtsValueAlritra(float level, short code, bool selected)
            : base(level)
        {
            _code = code;
            _selected = selected;
        }

        public short Code
        {
            get { return _code; }
        }

        public bool Selected
        {
            get { return _selected; }
        }

        public override bool Equals(object obj)
        {
            TraceUmtsValueAlritra other = obj as TraceUmtsValueAlritra;
            // Two values are equal only if the base value, the code and the selected flag all
            // match.
            return other != null && base.Equals(obj) && other._code == _code && other._selected == _selected;
        }

        public override int GetHashCode()
        {
            // Mixes the code into the base hash by XOR; for example, a base hash of 12 with code 5
            // gives 9. The selected flag is not part of the hash.
            return base.GetHashCode() ^ _code;
        }
    }
}
