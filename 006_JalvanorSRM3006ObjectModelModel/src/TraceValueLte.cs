/*
 * An LTE trace point holding one float level. It adds no members, so storage and equality come
 * from TraceValue.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point for LTE.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueLte : TraceValue, ITraceValueLte, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// NaN marks a point that has no measured level yet.
        /// </summary>
        public TraceValueLte()
            : base(float.NaN)
        {
        }

        public TraceValueLte(float aTraceValue)
            : base(aTraceValue)
        {
        }
        #endregion
    }
}
