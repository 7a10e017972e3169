using System.Collections;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The values of a trace as plain numbers, read from the trace when asked for.
    /// </summary>
    public class TraceVirtAsFloats : ITraceVirtAsFloats
    {
        private readonly ITraceAsValues _trace;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTrace">the trace</param>
        public TraceVirtAsFloats(ITraceAsValues aTrace)
        {
            _trace = aTrace;
        }

        /// <summary>
        /// The value at an index
        /// </summary>
        public float this[int aIndex]
        {
            get { return _trace[aIndex].TraceValue; }
        }

        /// <summary>
        /// Number of values
        /// </summary>
        public int Count
        {
            get { return _trace.Count; }
        }

        /// <summary>
        /// The values in index order
        /// </summary>
        public IEnumerator<float> GetEnumerator()
        {
            int count = _trace.Count;
            for (int i = 0; i < count; i++)
            {
                yield return _trace[i].TraceValue;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
