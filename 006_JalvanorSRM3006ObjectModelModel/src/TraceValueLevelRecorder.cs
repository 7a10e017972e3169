/*
 * A level recorder trace point: a float level paired with a noise flag. It adds no members of its
 * own; storage and comparison come from TraceValueWithNf.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point; level recorder specific level value.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueLevelRecorder : TraceValueWithNf, ITraceValueLevelRecorder, ICloneable, IEquatable<ITraceValueBase<float>>
    {
        // Constructor
        #region Constructor

        public TraceValueLevelRecorder()
            : base(float.NaN, NoiseFlag.Unchecked)
        {
        }

        /// <summary>
        /// The level and flag are passed through unchanged, while the parameterless constructor
        /// marks an unset point as NaN and Unchecked.
        /// </summary>
        public TraceValueLevelRecorder(float aTraceValue, NoiseFlag aNoiseFlag)
            : base(aTraceValue, aNoiseFlag)
        {
        }
        #endregion

    }
}
