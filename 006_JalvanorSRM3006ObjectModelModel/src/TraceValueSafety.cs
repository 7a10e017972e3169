/*
 * A safety trace point: a float level and a noise flag. All behaviour comes from TraceValueWithNf.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point;safety specific level value.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueSafety : TraceValueWithNf, ITraceValueSafety, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// An unset point is NaN with an Unchecked noise flag.
        /// </summary>
        public TraceValueSafety()
            : base(float.NaN, NoiseFlag.Unchecked)
        {
        }

        public TraceValueSafety(float aTraceValue, NoiseFlag aNoiseFlag)
            : base(aTraceValue, aNoiseFlag)
        {
        }
        #endregion
    }
}
