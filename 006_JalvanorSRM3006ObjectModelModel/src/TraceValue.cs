using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// One value of a trace.
    /// </summary>
    [Serializable]
    public class TraceValue : ItemTryParseBase, ITraceValue
    {
        #region fields

        /// <summary>
        /// The value
        /// </summary>
        protected readonly float _traceValue;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of a missing value (NaN)
        /// </summary>
        public TraceValue()
            : this(float.NaN)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceValue">the value</param>
        public TraceValue(float aTraceValue)
        {
            _traceValue = aTraceValue;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// The value (implemented explicitly, as the class bears the same name)
        /// </summary>
        float ITraceValueBase<float>.TraceValue
        {
            get { return _traceValue; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Copy of the value
        /// </summary>
        public object Clone()
        {
            return CreateClone();
        }

        /// <summary>
        /// Creates the copy returned by Clone; a value of a derived kind copies all its fields.
        /// </summary>
        protected virtual ITraceValueBase<float> CreateClone()
        {
            return (ITraceValueBase<float>)MemberwiseClone();
        }

        /// <summary>
        /// Two values are equal when their values are equal.
        /// </summary>
        public virtual bool Equals(ITraceValueBase<float> other)
        {
            return other != null && other.TraceValue == _traceValue;
        }

        #endregion functions
    }
}
