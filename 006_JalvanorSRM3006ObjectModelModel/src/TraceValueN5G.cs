/*
 * A 5GNR trace point holding one float level, with storage and equality inherited from TraceValue.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point for 5GNR.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueN5G : TraceValue, ITraceValueN5G, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// NaN stands for a point whose level has not been measured.
        /// </summary>
        public TraceValueN5G()
            : base(float.NaN)
        {
        }

        public TraceValueN5G(float aTraceValue)
            : base(aTraceValue)
        {
        }
        #endregion
    }
}
