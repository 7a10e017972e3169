/*
 * Presents one row of a multi-column trace collection as an object: the constructor stores the
 * collection and a row index, and every property reads through to the collection on each access
 * instead of keeping its own copy. The scalar columns cell id, selection flag and antenna count
 * fall back to -1 or false when their list is empty. Each trace property checks whether its trace
 * type is available and, if so, casts the element at the row index; if not, it returns a freshly
 * created empty value. Each matching Additional property returns the trace's additional values, or
 * a new empty instance when the trace is missing or has none. getValue gives the same row lookup
 * by trace type, without any availability check.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
  /// Abstracts access to values of row of TraceCollection as they may be distributed across list containers
  public class TraceCollectionRowBaseLte : ITraceCollectionRowBaseLte
  {
    /// <summary>
    /// Source of every value this row exposes; it is a reference to the collection, so the row
    /// reflects whatever the collection holds at the moment of each read. It is not checked for
    /// null, so with a null collection every property access except none throws
    /// NullReferenceException. Protected so derived row types read the same collection.
    /// </summary>
    protected readonly ITraceCollectionLte _traceCollection;
    /// <summary>
    /// Position of this row, used unchanged as the index into every column list and every trace.
    /// The same index is applied to all of them, so the code relies on all lists and traces being
    /// aligned row by row. No range check is made here or in the getters.
    /// </summary>
    protected readonly int _rowIndex;
    /// <summary>
    /// Construction only stores the two arguments and does no lookups, so row objects are cheap and
    /// can be created on demand for any index; errors from a bad index or a missing list only show
    /// up when a property is read.
    /// </summary>
    public TraceCollectionRowBaseLte( ITraceCollectionLte aTraceCollection, int aRowIndex )
    {
      // Stored as given, with no null check.
      _traceCollection = aTraceCollection;
      // Stored as given; a negative or too-large index is not rejected here.
      _rowIndex = aRowIndex;
    }

    //===================================================

    protected ITraceValueLte CreateNew()
    {
      // Fallback used by every trace property when its trace type is not available. A new
      // TraceValueLte is built on each call, so two reads of the same missing trace return two
      // different objects, and anything written to the returned object is not stored back into the
      // collection. Protected so derived rows can produce the same kind of empty value.
      return new TraceValueLte();
    }
    //===================================================
    public System.Int16 CellId
    {
      // Only an empty CellId list is guarded: a count of 0 gives -1 as the placeholder, while a
      // non-empty list is indexed directly by the row index. Example: with CellId holding {10, 20,
      // 30} and row index 1 the result is 20; with an empty list it is -1 for every row. The Int16
      // cast is needed because the literal -1 is an int and the conditional must produce an Int16.
      get { return _traceCollection.CellId.Count > 0 ? _traceCollection.CellId[_rowIndex] : (System.Int16) (-1); }
    }
    public System.Boolean IsSelected
    {
      // Same pattern as CellId, with false instead of -1 as the value for an empty list, so rows
      // of a collection without selection data all read as not selected.
      get { return _traceCollection.IsSelected.Count > 0 ? _traceCollection.IsSelected[_rowIndex] : false; }
    }
    public System.Int16 NoOfAntennas
    {
      // Same pattern as CellId: an empty antenna list yields -1 for every row, otherwise the
      // element at the row index is returned, e.g. row 0 of {2, 4} gives 2.
      get { return _traceCollection.NoOfAntennas.Count > 0 ? _traceCollection.NoOfAntennas[_rowIndex] : (System.Int16) (-1); }
    }
    public ITraceValueLte PssAct
    {
      // Template for every trace property below. IsTraceAvailable decides the branch; when true,
      // GetTrace returns the trace for that type and its element at the row index is cast to
      // ITraceValueLte, so a non-matching element would throw InvalidCastException and a null
      // element stays null. When false, CreateNew supplies an empty value instead of throwing.
      // Example: row 5 with PssAct present returns element 5 of that trace; with PssAct absent it
      // returns a new TraceValueLte.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssAct) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssAct)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssActAdditional
    {
      // Template for every Additional property below. Unlike the value property it does not use
      // the row index: the additional values belong to the whole trace, so all rows of the
      // collection read the same ones. GetTrace is called again for the null test and once more
      // for the result, and a new ValuesLteAdditional is returned in two cases, trace not
      // available or trace present with null additional values, so callers never get null from
      // this getter.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssAct) ? ( _traceCollection.GetTrace(TraceTypes.PssAct).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssAct).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0Act
    {
      // Same lookup as PssAct with the Rs0Act trace type: element at the row index when available,
      // a new empty value otherwise.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Act) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0Act)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0ActAdditional
    {
      // Trace-wide additional values of Rs0Act; the row index plays no part, and a missing trace
      // or null value gives a new empty instance.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Act) ? (_traceCollection.GetTrace(TraceTypes.Rs0Act).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0Act).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1Act
    {
      // Rs1Act element for this row; the availability check and the read are two separate calls,
      // so the result assumes the collection does not change between them.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Act) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1Act)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1ActAdditional
    {
      // Trace-level additional values for Rs1Act, identical for every row of the same collection
      // when present.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Act) ? (_traceCollection.GetTrace(TraceTypes.Rs1Act).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1Act).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2Act
    {
      // Rs2Act element at the row index, or a fresh TraceValueLte when the type is not available.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Act) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2Act)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2ActAdditional
    {
      // Additional values of the Rs2Act trace, never null: a new ValuesLteAdditional replaces a
      // missing trace or a null value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Act) ? (_traceCollection.GetTrace(TraceTypes.Rs2Act).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2Act).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3Act
    {
      // Rs3Act element for this row; for row 0 of an available trace this is the trace's first
      // element.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Act) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3Act)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3ActAdditional
    {
      // Additional values of Rs3Act taken from the trace as a whole, with a new empty instance as
      // the fallback.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Act) ? (_traceCollection.GetTrace(TraceTypes.Rs3Act).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3Act).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgAct
    {
      // RsAvgAct element at the row index; whether this is present depends only on
      // IsTraceAvailable for RsAvgAct, not on any other trace.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgAct) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgAct)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgActAdditional
    {
      // Trace-wide additional values of RsAvgAct, or a new empty instance.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgAct) ? (_traceCollection.GetTrace(TraceTypes.RsAvgAct).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgAct).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxAct
    {
      // RsMaxAct element for this row, cast from the trace's indexer result.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxAct) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxAct)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxActAdditional
    {
      // Additional values of RsMaxAct; each fallback call builds a new object, so reference
      // comparisons between two reads of a missing trace are false.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxAct) ? (_traceCollection.GetTrace(TraceTypes.RsMaxAct).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxAct).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumAct
    {
      // RsSumAct element at the row index, or an empty value when absent.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumAct) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumAct)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumActAdditional
    {
      // Additional values of RsSumAct, shared by all rows when present.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumAct) ? (_traceCollection.GetTrace(TraceTypes.RsSumAct).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumAct).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssAct
    {
      // SssAct element for this row; an unavailable trace yields a new TraceValueLte rather than
      // an exception.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssAct) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssAct)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssActAdditional
    {
      // Additional values of SssAct, or a new empty instance; this closes the group of Act trace
      // types.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssAct) ? (_traceCollection.GetTrace(TraceTypes.SssAct).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssAct).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssAvg
    {
      // Start of the Avg group, which repeats the Act pattern with each Avg trace type;
      // availability is checked per type, so a collection can hold some Avg traces and lack
      // others, and only the missing ones fall back to empty values.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssAvg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssAvg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssAvgAdditional
    {
      // Additional values of the PssAvg trace, independent of the row index and never null.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssAvg) ? (_traceCollection.GetTrace(TraceTypes.PssAvg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssAvg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0Avg
    {
      // Rs0Avg element at the row index, or a new empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Avg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0Avg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0AvgAdditional
    {
      // Rs0Avg additional values at trace level, with the same two fallback cases as
      // PssActAdditional.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Avg) ? (_traceCollection.GetTrace(TraceTypes.Rs0Avg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0Avg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1Avg
    {
      // Rs1Avg element for this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Avg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1Avg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1AvgAdditional
    {
      // Additional values of Rs1Avg, or a new empty instance.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Avg) ? (_traceCollection.GetTrace(TraceTypes.Rs1Avg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1Avg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2Avg
    {
      // Rs2Avg element at the row index; writes to the empty fallback object are lost on the next
      // read.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Avg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2Avg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2AvgAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Avg) ? (_traceCollection.GetTrace(TraceTypes.Rs2Avg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2Avg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3Avg
    {
      // Rs3Avg element for this row, or a fresh empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Avg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3Avg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3AvgAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Avg) ? (_traceCollection.GetTrace(TraceTypes.Rs3Avg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3Avg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgAvg
    {
      // RsAvgAvg element at the row index, looked up the same way as every other trace type.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgAvg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgAvg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgAvgAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgAvg) ? (_traceCollection.GetTrace(TraceTypes.RsAvgAvg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgAvg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxAvg
    {
      // RsMaxAvg element for this row, or a fresh empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxAvg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxAvg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxAvgAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxAvg) ? (_traceCollection.GetTrace(TraceTypes.RsMaxAvg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxAvg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumAvg
    {
      // RsSumAvg element at the row index.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumAvg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumAvg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumAvgAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumAvg) ? (_traceCollection.GetTrace(TraceTypes.RsSumAvg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumAvg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssAvg
    {
      // SssAvg element for this row; last value property of the Avg group.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssAvg) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssAvg)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssAvgAdditional
    {
      // Additional values of SssAvg, or a new empty instance.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssAvg) ? (_traceCollection.GetTrace(TraceTypes.SssAvg).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssAvg).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssMax
    {
      // Start of the Max group; same lookup and fallback as the Act group, keyed by each Max trace
      // type.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMax) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssMax)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssMaxAdditional
    {
      // Additional values of PssMax, taken from the trace and not from this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMax) ? (_traceCollection.GetTrace(TraceTypes.PssMax).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssMax).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0Max
    {
      // Rs0Max element at the row index, or a new empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Max) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0Max)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0MaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Max) ? (_traceCollection.GetTrace(TraceTypes.Rs0Max).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0Max).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1Max
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Max) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1Max)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1MaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Max) ? (_traceCollection.GetTrace(TraceTypes.Rs1Max).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1Max).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2Max
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Max) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2Max)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2MaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Max) ? (_traceCollection.GetTrace(TraceTypes.Rs2Max).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2Max).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3Max
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Max) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3Max)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3MaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Max) ? (_traceCollection.GetTrace(TraceTypes.Rs3Max).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3Max).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgMax
    {
      // RsAvgMax element for this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMax) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgMax)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgMaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMax) ? (_traceCollection.GetTrace(TraceTypes.RsAvgMax).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgMax).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxMax
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMax) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxMax)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxMaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMax) ? (_traceCollection.GetTrace(TraceTypes.RsMaxMax).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxMax).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumMax
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMax) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumMax)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumMaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMax) ? (_traceCollection.GetTrace(TraceTypes.RsSumMax).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumMax).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssMax
    {
      // SssMax element at the row index; last value property of the Max group.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMax) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssMax)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssMaxAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMax) ? (_traceCollection.GetTrace(TraceTypes.SssMax).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssMax).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssMin
    {
      // Start of the Min group, again one availability check and one indexed read per property,
      // with a fresh empty value when the Min trace type is absent.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMin) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssMin)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssMinAdditional
    {
      // Additional values of PssMin, never null.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMin) ? (_traceCollection.GetTrace(TraceTypes.PssMin).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssMin).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0Min
    {
      // Rs0Min element for this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Min) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0Min)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0MinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Min) ? (_traceCollection.GetTrace(TraceTypes.Rs0Min).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0Min).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1Min
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Min) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1Min)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1MinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Min) ? (_traceCollection.GetTrace(TraceTypes.Rs1Min).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1Min).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2Min
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Min) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2Min)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2MinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Min) ? (_traceCollection.GetTrace(TraceTypes.Rs2Min).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2Min).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3Min
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Min) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3Min)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3MinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Min) ? (_traceCollection.GetTrace(TraceTypes.Rs3Min).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3Min).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgMin
    {
      // RsAvgMin element at the row index.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMin) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgMin)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgMinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMin) ? (_traceCollection.GetTrace(TraceTypes.RsAvgMin).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgMin).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxMin
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMin) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxMin)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxMinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMin) ? (_traceCollection.GetTrace(TraceTypes.RsMaxMin).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxMin).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumMin
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMin) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumMin)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumMinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMin) ? (_traceCollection.GetTrace(TraceTypes.RsSumMin).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumMin).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssMin
    {
      // SssMin element for this row; last value property of the Min group.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMin) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssMin)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssMinAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMin) ? (_traceCollection.GetTrace(TraceTypes.SssMin).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssMin).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssMnA
    {
      // Start of the MnA group, following the same pattern with each MnA trace type.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssMnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssMnAAdditional
    {
      // Additional values of PssMnA, shared by every row when the trace exists.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMnA) ? (_traceCollection.GetTrace(TraceTypes.PssMnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssMnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0MnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0MnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0MnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0MnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0MnA) ? (_traceCollection.GetTrace(TraceTypes.Rs0MnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0MnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1MnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1MnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1MnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1MnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1MnA) ? (_traceCollection.GetTrace(TraceTypes.Rs1MnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1MnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2MnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2MnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2MnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2MnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2MnA) ? (_traceCollection.GetTrace(TraceTypes.Rs2MnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2MnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3MnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3MnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3MnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3MnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3MnA) ? (_traceCollection.GetTrace(TraceTypes.Rs3MnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3MnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgMnA
    {
      // RsAvgMnA element at the row index, or a new empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgMnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgMnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMnA) ? (_traceCollection.GetTrace(TraceTypes.RsAvgMnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgMnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxMnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxMnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxMnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMnA) ? (_traceCollection.GetTrace(TraceTypes.RsMaxMnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxMnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumMnA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumMnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumMnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMnA) ? (_traceCollection.GetTrace(TraceTypes.RsSumMnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumMnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssMnA
    {
      // SssMnA element for this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMnA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssMnA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssMnAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMnA) ? (_traceCollection.GetTrace(TraceTypes.SssMnA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssMnA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssMxA
    {
      // Start of the MxA group, following the same pattern with each MxA trace type.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssMxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssMxAAdditional
    {
      // Additional values of PssMxA, or a new empty instance.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssMxA) ? (_traceCollection.GetTrace(TraceTypes.PssMxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssMxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0MxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0MxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0MxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0MxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0MxA) ? (_traceCollection.GetTrace(TraceTypes.Rs0MxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0MxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1MxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1MxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1MxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1MxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1MxA) ? (_traceCollection.GetTrace(TraceTypes.Rs1MxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1MxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2MxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2MxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2MxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2MxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2MxA) ? (_traceCollection.GetTrace(TraceTypes.Rs2MxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2MxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3MxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3MxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3MxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3MxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3MxA) ? (_traceCollection.GetTrace(TraceTypes.Rs3MxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3MxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgMxA
    {
      // RsAvgMxA element at the row index.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgMxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgMxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgMxA) ? (_traceCollection.GetTrace(TraceTypes.RsAvgMxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgMxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxMxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxMxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxMxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxMxA) ? (_traceCollection.GetTrace(TraceTypes.RsMaxMxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxMxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumMxA
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumMxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumMxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumMxA) ? (_traceCollection.GetTrace(TraceTypes.RsSumMxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumMxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssMxA
    {
      // SssMxA element for this row.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMxA) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssMxA)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssMxAAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssMxA) ? (_traceCollection.GetTrace(TraceTypes.SssMxA).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssMxA).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte PssStd
    {
      // Start of the Std group, the last group of trace properties, using each Std trace type.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssStd) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.PssStd)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional PssStdAdditional
    {
      // Additional values of PssStd, independent of the row index.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.PssStd) ? (_traceCollection.GetTrace(TraceTypes.PssStd).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.PssStd).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs0Std
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Std) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs0Std)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs0StdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs0Std) ? (_traceCollection.GetTrace(TraceTypes.Rs0Std).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs0Std).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs1Std
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Std) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs1Std)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs1StdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs1Std) ? (_traceCollection.GetTrace(TraceTypes.Rs1Std).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs1Std).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs2Std
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Std) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs2Std)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs2StdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs2Std) ? (_traceCollection.GetTrace(TraceTypes.Rs2Std).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs2Std).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte Rs3Std
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Std) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.Rs3Std)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional Rs3StdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.Rs3Std) ? (_traceCollection.GetTrace(TraceTypes.Rs3Std).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.Rs3Std).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsAvgStd
    {
      // RsAvgStd element at the row index, or a new empty value.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgStd) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsAvgStd)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsAvgStdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsAvgStd) ? (_traceCollection.GetTrace(TraceTypes.RsAvgStd).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsAvgStd).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsMaxStd
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxStd) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsMaxStd)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsMaxStdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsMaxStd) ? (_traceCollection.GetTrace(TraceTypes.RsMaxStd).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsMaxStd).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte RsSumStd
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumStd) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.RsSumStd)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional RsSumStdAdditional
    {
      get { return _traceCollection.IsTraceAvailable(TraceTypes.RsSumStd) ? (_traceCollection.GetTrace(TraceTypes.RsSumStd).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.RsSumStd).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }
    public ITraceValueLte SssStd
    {
      // SssStd element for this row; last trace property before the generic accessor.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssStd) ? (ITraceValueLte)_traceCollection.GetTrace(TraceTypes.SssStd)[_rowIndex] : CreateNew(); }
    }
    public IValuesLteAdditional SssStdAdditional
    {
      // Additional values of SssStd, or a new empty instance when the trace is missing or its
      // value is null.
      get { return _traceCollection.IsTraceAvailable(TraceTypes.SssStd) ? (_traceCollection.GetTrace(TraceTypes.SssStd).ValuesLteAdditional!= null? _traceCollection.GetTrace(TraceTypes.SssStd).ValuesLteAdditional : new ValuesLteAdditional()) : new ValuesLteAdditional(); }
    }

    /// <summary>
    /// Generic form of the trace properties for any TraceTypes value, but without the
    /// IsTraceAvailable check and without the CreateNew fallback: whatever GetTrace returns is
    /// indexed by the row index and cast directly. A caller that needs the empty-value behaviour
    /// for absent traces must use the named property or check IsTraceAvailable first. The
    /// lower-case name differs from the other members and is kept as is.
    /// </summary>
    public ITraceValueLte getValue( TraceTypes aTraceType ) { return (ITraceValueLte) _traceCollection.GetTrace( aTraceType )[_rowIndex]; }
  }
}
