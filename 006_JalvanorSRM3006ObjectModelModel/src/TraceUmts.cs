/*
 * Builds a UMTS trace, either from ready-made trace parameters and additional values or from a
 * device-memory trace object. The second path converts the source trace type and overdrive state
 * into TraceParamsUmts, adds one TraceValueUmts per source value, and wraps the analog noise flag,
 * analog value and total into a ValuesUmtsAdditional. If the source value list raises
 * ArgumentOutOfRangeException, the trace gets a single NaN point instead, and the additional
 * values fall back to NaN if they cannot be read.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model
{
    using System;
    using System.Runtime.InteropServices;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

    /// <summary>
    /// Representation of a UMTS trace.
    /// </summary>
    [ComVisible(false)]
    [Serializable]
    public class TraceUmts : TraceAsValues, ITraceUmts
    {
        #region Members

        private readonly IValuesUmtsAdditional _valuesUmtsAdditional;

        #endregion
        #region Construction

        /// <summary>
        /// Constructor for trace UMTS.
        /// </summary>
        /// <param name="aTraceParamsUmts">Trace params UMTS part.</param>
        /// <param name="aValuesUmtsAdditional">Additional values for UMTS.</param>
        public TraceUmts(ITraceParamsUmts aTraceParamsUmts, IValuesUmtsAdditional aValuesUmtsAdditional)
            : base(aTraceParamsUmts)
        {
            this._valuesUmtsAdditional = aValuesUmtsAdditional;
        }

        /// <summary>
        /// Constructor for trace UMTS via applying ITraceUmtsAlritra.
        /// </summary>
        /// <param name="aTraceUmtsAlritra">Object holding the trace meta data.</param>
        public TraceUmts(ITraceUmtsAlritra aTraceUmtsAlritra)
            : base(new TraceParamsUmts(TraceTypeConvert.GetTraceTypes(aTraceUmtsAlritra.Tracetype), aTraceUmtsAlritra.Overdriven))
        {
            if (aTraceUmtsAlritra == null)
            {
                return;
            }

            // Values
            try
            {
                // Test the range
                var dummy = aTraceUmtsAlritra.TraceValues[0];

                // Add the real trace values
                foreach (ITraceUmtsValueAlritra traceValueAlritra in aTraceUmtsAlritra.TraceValues)
                {
                    // Only TraceBaseValue is taken from each source point, and points are added in
                    // source order.
                    var traceValue = new TraceValueUmts(traceValueAlritra.TraceBaseValue);
                    base.Add(traceValue);
                }

                // Additional values
                this._valuesUmtsAdditional = new ValuesUmtsAdditional(
                    NoiseFlagConvert.GetNoiseFlag(aTraceUmtsAlritra.Analog.Flag),
                    aTraceUmtsAlritra.Analog.Value,
                    aTraceUmtsAlritra.Total);
            }
            catch (ArgumentOutOfRangeException e)
            {
                string s = e.Message;

                // A single placeholder point, NaN from the parameterless constructor, takes the
                // place of the missing points, so the trace holds one element rather than none.
                var traceValueUmts = new TraceValueUmts();
                base.Add(traceValueUmts);

                // The analog and total values do not depend on the point list, so they are still
                // read even though the points were missing.
                try
                {
                    this._valuesUmtsAdditional = new ValuesUmtsAdditional(
                        NoiseFlagConvert.GetNoiseFlag(aTraceUmtsAlritra.Analog.Flag),
                        aTraceUmtsAlritra.Analog.Value,
                        aTraceUmtsAlritra.Total);
                }
                catch (ArgumentOutOfRangeException e2)
                {
                    s = e2.Message;
                    // Falling back to NaN values with an Unchecked flag keeps the additional
                    // values from being null after this path.
                    this._valuesUmtsAdditional = new ValuesUmtsAdditional();
                }
                catch (NullReferenceException e3)
                {
                    s = e3.Message;
                    // A missing Analog object gets the same NaN and Unchecked fallback.
                    this._valuesUmtsAdditional = new ValuesUmtsAdditional();
                }
            }
            catch (Exception e5)
            {
                string s = e5.Message;
                // Any other failure reaches the caller, so no trace object is produced.
                throw e5;
            }
        }

        #endregion

        // Interface Implementation
        #region ITraceUmts

        /// <summary>
        /// Gets the additional values for UMTS.
        /// </summary>
        public IValuesUmtsAdditional ValuesUmtsAdditional
        {
            get
            {
                return this._valuesUmtsAdditional;
            }
        }

        /// <summary>
        /// Gets the trace parameters links.
        /// </summary>
        public ITraceParamsUmts TraceParamsUmts
        {
            get
            {
                // Both constructors hand an ITraceParamsUmts to the base constructor, which is
                // what this cast relies on.
                return (ITraceParamsUmts)this._traceParams;
            }
        }
        #endregion
    }
}
