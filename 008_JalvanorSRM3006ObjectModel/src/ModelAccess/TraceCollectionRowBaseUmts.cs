using System;
using System.Linq;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Represents a line in a collection of trace points over frequencies
    /// </summary>
    public class TraceCollectionRowBaseUmts : TraceCollectionRowBase, ITraceCollectionRowBaseUmts
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">Trace collection instance</param>
        /// <param name="aRowIndex">Row (=frequency) index</param>
        public TraceCollectionRowBaseUmts(ITraceCollectionUmts aTraceCollection, int aRowIndex) :
            base(aTraceCollection, aRowIndex)
        {
        }

        /// <summary>
        /// Creates an instance of a TraceValueUmts (= trace point)
        /// </summary>
        protected override ITraceValue CreateNew()
        {
            // Each row creates TraceValueUmts points, so the casts in the Act..Std getters below
            // succeed only while this factory returns an ITraceValueUmts.
            return new TraceValueUmts();
        }

        /// <summary>
        /// Gets the trace point for trace type Act (= actual value)
        /// </summary>
        public new ITraceValueUmts Act
        {
            get
            {
                // The cast relies on CreateNew having built a TraceValueUmts; a base point of
                // another type would throw InvalidCastException here.
                return (ITraceValueUmts) base.Act; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Avg (= average value)
        /// </summary>
        public new ITraceValueUmts Avg
        {
            get
            {
                // Same cast rule as Act; the getter only reads the base value and changes nothing.
                return (ITraceValueUmts) base.Avg; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Max (= maximum value)
        /// </summary>
        public new ITraceValueUmts Max
        {
            get
            {
                // Same cast rule as Act; reading Max alters no state.
                return (ITraceValueUmts) base.Max; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type MaxPeak (= maximum peak value)
        /// </summary>
        public new ITraceValueUmts MaxPeak
        {
            get
            {
                // Same cast rule as Act; reading MaxPeak alters no state.
                return (ITraceValueUmts)base.MaxPeak; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type MaxRMS (= maximum RMS value)
        /// </summary>
        public new ITraceValueUmts MaxRMS
        {
            get
            {
                // Same cast rule as Act; reading MaxRMS alters no state.
                return (ITraceValueUmts)base.MaxRMS; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Min (= minimum value)
        /// </summary>
        public new ITraceValueUmts Min
        {
            get
            {
                // Same cast rule as Act; reading Min alters no state.
                return (ITraceValueUmts) base.Min; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type MnA (= minimum average value)
        /// </summary>
        public new ITraceValueUmts MnA
        {
            get
            {
                // Same cast rule as Act; reading MnA alters no state.
                return (ITraceValueUmts) base.MnA; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type MxA (= maximum average value)
        /// </summary>
        public new ITraceValueUmts MxA
        {
            get
            {
                // Same cast rule as Act; reading MxA alters no state.
                return (ITraceValueUmts)base.MxA; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Peak (= peak value)
        /// </summary>
        public new ITraceValueUmts Peak
        {
            get
            {
                // Same cast rule as Act; reading Peak alters no state.
                return (ITraceValueUmts) base.Peak; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type RMS (= RMS value)
        /// </summary>
        public new ITraceValueUmts RMS
        {
            get
            {
                // Same cast rule as Act; reading RMS alters no state.
                return (ITraceValueUmts)base.RMS; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Spa (= spectral average value)
        /// </summary>
        public new ITraceValueUmts SpA
        {
            get
            {
                // Same cast rule as Act; reading SpA alters no state.
                return (ITraceValueUmts) base.SpA; // no side effect!!
            }
        }

        /// <summary>
        /// Gets the trace point for trace type Std (= standard deviation)
        /// </summary>
        public new ITraceValueUmts Std
        {
            get
            {
                // Same cast rule as Act; reading Std alters no state.
                return (ITraceValueUmts) base.Std; // no side effect!!
            }
        }

        /// <summary>
        /// Gets code for this trace point (UMTS specific).
        /// </summary>
        public Int16 Code
        {
            get
            {
                // The constructor takes an ITraceCollectionUmts, so this cast holds; _rowIndex
                // must lie inside Codes or the array access throws.
                return ((ITraceCollectionUmts)_traceCollection).Codes[_rowIndex];
            }
        }

        /// <summary>
        /// Gets a value indicating whether this trace point (line in table) is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                // IsSelected is indexed by row like Codes, so both arrays must have one entry per
                // frequency row.
                return ((ITraceCollectionUmts) _traceCollection).IsSelected[_rowIndex];
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type Act.
        /// </summary>
        public IValuesUmtsAdditional ActUmts
        {
            // Callers never receive null: a missing Act trace or missing extras yields a fresh
            // empty ValuesUmtsAdditional, so writes to it are not kept by the trace.
            get
            {
                // The extras belong to the whole trace, not to this row, so every row of the
                // collection returns the same object.
                if (_traceCollection.IsTraceAvailable(TraceTypes.Act))
                {
                    // The stored trace must implement ITraceUmts; another trace type would throw
                    // InvalidCastException.
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Act)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Act)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type Avg.
        /// </summary>
        public IValuesUmtsAdditional AvgUmts
        {
            get
            {
                // Same fallback as ActUmts: no Avg trace or no extras gives a new empty object,
                // never null.
                if (_traceCollection.IsTraceAvailable(TraceTypes.Avg))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Avg)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Avg)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type Max.
        /// </summary>
        public IValuesUmtsAdditional MaxUmts
        {
            get
            {
                // Same fallback as ActUmts, for the Max trace.
                if (_traceCollection.IsTraceAvailable(TraceTypes.Max))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Max)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Max)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type Min.
        /// </summary>
        public IValuesUmtsAdditional MinUmts
        {
            get
            {
                // Same fallback as ActUmts, for the Min trace.
                if (_traceCollection.IsTraceAvailable(TraceTypes.Min))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Min)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Min)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type MnA.
        /// </summary>
        public IValuesUmtsAdditional MnAUmts
        {
            get
            {
                // Same fallback as ActUmts, for the MnA trace.
                if (_traceCollection.IsTraceAvailable(TraceTypes.MnA))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.MnA)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.MnA)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type MxA.
        /// </summary>
        public IValuesUmtsAdditional MxAUmts
        {
            get
            {
                // Same fallback as ActUmts, for the MxA trace.
                if (_traceCollection.IsTraceAvailable(TraceTypes.MxA))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.MxA)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.MxA)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the UMTS specific extended data object associated with trace type Std.
        /// </summary>
        public IValuesUmtsAdditional StdUmts
        {
            get
            {
                // Same fallback as ActUmts, for the Std trace.
                if (_traceCollection.IsTraceAvailable(TraceTypes.Std))
                {
                    if (((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Std)).ValuesUmtsAdditional != null)
                    {
                        return ((ITraceUmts)_traceCollection.GetTrace(TraceTypes.Std)).ValuesUmtsAdditional;
                    }
                    else
                    {
                        return new ValuesUmtsAdditional();
                    }
                }
                else
                {
                    return new ValuesUmtsAdditional();
                }
            }
        }

        /// <summary>
        /// Gets the trace point for given trace type.
        /// </summary>
        /// <param name="aTraceType">Trace type (=act/avg/max/min etc.)</param>
        public new ITraceValueUmts getValue(TraceTypes aTraceType)
        {
            // Hides the base getValue so callers get the UMTS point type; the cast depends on
            // CreateNew as for Act.
            return (ITraceValueUmts) base.getValue(aTraceType);
        }
    }
}
