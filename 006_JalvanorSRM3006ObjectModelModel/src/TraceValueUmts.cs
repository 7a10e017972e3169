/*
 * A UMTS trace point holding one float level. TraceUmts builds one per source value, or one NaN
 * point when the source list is empty.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point for UMTS.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueUmts : TraceValue, ITraceValueUmts, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// This is the NaN placeholder TraceUmts adds when no source values can be read.
        /// </summary>
        public TraceValueUmts()
            : base(float.NaN)
        {
        }

        public TraceValueUmts(float aTraceValue)
            : base(aTraceValue)
        {
        }
        #endregion
    }
}
