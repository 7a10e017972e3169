/*
 * A scope trace point holding one float level. Storage and equality come from TraceValue.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point level scope.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueScope : TraceValue, ITraceValueScope, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// NaN marks a scope point that has no level yet.
        /// </summary>
        public TraceValueScope()
            : base(float.NaN)
        {
        }

        public TraceValueScope(float aTraceValue)
            : base(aTraceValue)
        {
        }
        #endregion
    }
}
