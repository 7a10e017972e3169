/*
 * A spectrum trace point holding a single float level. Storage and equality come from TraceValue.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Value representation of a trace point level spectrum.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceValueSpectrum : TraceValue, ITraceValueSpectrum, IEquatable<ITraceValueBase<float>>
    {
        #region Construction

        /// <summary>
        /// NaN stands for a spectrum point without a measured level.
        /// </summary>
        public TraceValueSpectrum()
            : base(float.NaN)
        {
        }

        public TraceValueSpectrum(float aTraceValue)
            : base(aTraceValue)
        {
        }
        #endregion
    }
}
