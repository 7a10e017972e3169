/*
 * Presents one row of a shared trace collection as a flat set of typed properties, reading every
 * column at a row index fixed at construction. The per-row scalars CellId, IsSelected and
 * NoOfAntennas come from lists on the collection and fall back to -1 or false when a list is
 * empty. Each trace property first asks IsTraceAvailable, then indexes GetTrace(type) with the row
 * index, and otherwise returns a fresh TraceValueN5G from CreateNew. Each paired Additional
 * property returns the ValuesN5GAdditional of the whole trace rather than a per-row entry, and
 * substitutes a new ValuesAdditionalN5G when the trace is missing or that member is null. getValue
 * reaches any trace type by value but skips the availability check.
 */
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
  /// <summary>
  /// Holds no data of its own. Every getter reads through to the collection on each call, so a
  /// result reflects what the collection holds at the moment of the call rather than a snapshot
  /// taken at construction.
  /// </summary>
  public class TraceCollectionRowBaseN5G : Interfaces.ITraceCollectionRowBaseN5G
  {
    /// <summary>
    /// The collection this row reads from. Several row objects can be built over one instance, each
    /// differing only in _rowIndex.
    /// </summary>
    protected readonly ITraceCollectionN5G _traceCollection;

    /// <summary>
    /// The position used to index every per-row list and every trace. It cannot change for the
    /// object's lifetime because the field is readonly.
    /// </summary>
    protected readonly int _rowIndex;

    /// <summary>
    /// Stores both arguments as given, with no null or range check. A null collection, or an index
    /// past a list's length, only shows up later, when a getter dereferences or indexes with it.
    /// </summary>
    public TraceCollectionRowBaseN5G( ITraceCollectionN5G aTraceCollection, int aRowIndex )
    {
      this._traceCollection = aTraceCollection;
      this._rowIndex = aRowIndex;
    }

    /// <summary>
    /// Builds the placeholder that a trace getter returns when its trace type is not available.
    /// Each call yields a separate new TraceValueN5G, so callers never share one placeholder
    /// instance.
    /// </summary>
    protected ITraceValueN5G CreateNew()
    {
      return new TraceValueN5G();
    }

    // ITraceCollectionRowBaseN5G :

    public short CellId
    {
      get
      {
        // An empty CellId list gives -1 for every row. A non-empty list is indexed directly, so
        // the row index must lie within it; for example, the list {5, 7} with row 1 gives 7.
        if (_traceCollection.CellId.Count > 0)
          return _traceCollection.CellId[ _rowIndex ];
        else
          return -1;
      }
    }
    /// <summary>
    /// Whether this row is marked selected in the collection's IsSelected list.
    /// </summary>
    public bool IsSelected
    {
      get
      {
        // With an empty list no row reports itself selected. Otherwise the flag stored at the
        // row's position is returned, and that position must exist in the list.
        if (_traceCollection.IsSelected.Count > 0)
          return _traceCollection.IsSelected[ _rowIndex ];
        else
          return false;
      }
    }
    /// <summary>
    /// The antenna count stored for this row in the collection's NoOfAntennas list.
    /// </summary>
    public short NoOfAntennas
    {
      get
      {
        // Returns -1 for an empty list, the same value CellId uses, so callers checking against -1
        // can treat both properties alike.
        if (_traceCollection.NoOfAntennas.Count > 0)
          return _traceCollection.NoOfAntennas[ _rowIndex ];
        else
          return -1;
      }
    }

    /// <summary>
    /// Checks availability before indexing, so a missing SssMaxAct trace yields an empty
    /// TraceValueN5G without reaching GetTrace. With row 3 and the trace present, element 3 of that
    /// trace is cast and returned.
    /// </summary>
    public ITraceValueN5G SssMaxAct
    {
      get
      {
        // The explicit cast turns the indexed element into ITraceValueN5G. An element of any other
        // runtime type would throw InvalidCastException here.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxAct ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxAct )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Returns the ValuesN5GAdditional of the whole trace, not an entry at _rowIndex, so every row
    /// over the same collection gets the same object when it exists.
    /// </summary>
    public IValuesAdditionalN5G SssMaxActAdditional
    {
      get
      {
        // Two fallbacks lead to one result: a missing trace and a present trace whose
        // ValuesN5GAdditional is null both yield a new ValuesAdditionalN5G, so callers never
        // receive null. GetTrace is called again to fetch the value after the null test.
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxAct ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxAct ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxAct ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The same availability-guarded lookup as SssMaxAct, keyed on TraceTypes.SssSumAct. Every
    /// member reads only its own trace type and never falls back to another.
    /// </summary>
    public ITraceValueN5G SssSumAct
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumAct ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumAct )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// The fallback is created on each call, so two reads while SssSumAct is absent return two
    /// distinct empty objects. Reference comparison between reads means nothing in that case.
    /// </summary>
    public IValuesAdditionalN5G SssSumActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumAct ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumAct ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumAct ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Reads the Sss0Act trace at this row. The numbered members 0 through 7 differ only in the
    /// TraceTypes value they pass to IsTraceAvailable and GetTrace.
    /// </summary>
    public ITraceValueN5G Sss0Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Null-safe additional values for Sss0Act: shared across rows when present, created fresh
    /// otherwise.
    /// </summary>
    public IValuesAdditionalN5G Sss0ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1Act value at _rowIndex, or an empty TraceValueN5G when IsTraceAvailable reports the
    /// type absent.
    /// </summary>
    public ITraceValueN5G Sss1Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// When Sss1Act is present but its ValuesN5GAdditional is null, the inner conditional picks a
    /// new ValuesAdditionalN5G instead of passing the null on.
    /// </summary>
    public IValuesAdditionalN5G Sss1ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2Act value for this row. Availability is checked on every read, so the result follows
    /// the collection's current set of traces.
    /// </summary>
    public ITraceValueN5G Sss2Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// The additional values of the Sss2Act trace, read from the trace itself and independent of
    /// _rowIndex.
    /// </summary>
    public IValuesAdditionalN5G Sss2ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// With the Sss3Act trace present and _rowIndex 0, the first element of that trace is returned;
    /// otherwise CreateNew supplies the placeholder.
    /// </summary>
    public ITraceValueN5G Sss3Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3Act additional values, defaulting to a new empty instance when the trace is missing or
    /// the member is null.
    /// </summary>
    public IValuesAdditionalN5G Sss3ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4Act element for this row. A placeholder from CreateNew carries only the defaults of
    /// a newly constructed TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss4Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Evaluates IsTraceAvailable once and GetTrace up to twice for Sss4Act, returning the stored
    /// additional object only when it is non-null.
    /// </summary>
    public IValuesAdditionalN5G Sss4ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5Act value at this row. The row index must lie within the trace whenever the trace is
    /// reported available.
    /// </summary>
    public ITraceValueN5G Sss5Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5Act additional values. Changes made to a returned fallback object are not stored back
    /// into the collection, because that object is new and referenced only by the caller.
    /// </summary>
    public IValuesAdditionalN5G Sss5ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6Act value for this row, guarded by IsTraceAvailable in the same way as the other Act
    /// members.
    /// </summary>
    public ITraceValueN5G Sss6Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// The shared additional object of the Sss6Act trace, or a new empty one.
    /// </summary>
    public IValuesAdditionalN5G Sss6ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered Act member. It reads Sss7Act at _rowIndex or falls back to CreateNew.
    /// </summary>
    public ITraceValueN5G Sss7Act
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7Act ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7Act )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Closes the Act group with the Sss7Act additional values, following the same two-level
    /// null-safe pattern.
    /// </summary>
    public IValuesAdditionalN5G Sss7ActAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7Act ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7Act ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7Act ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the Avg group, which repeats the Act layout member for member: SssMax, SssSum, then
    /// Sss0 to Sss7, each paired with an Additional property.
    /// </summary>
    public ITraceValueN5G SssMaxAvg
    {
      get
      {
        // When SssMaxAvg is available, the element at _rowIndex is cast and returned; otherwise an
        // empty TraceValueN5G is returned.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxAvg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxAvg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// The SssMaxAvg additional values, taken from the trace as a whole and not from this row.
    /// </summary>
    public IValuesAdditionalN5G SssMaxAvgAdditional
    {
      get
      {
        // A trace reported unavailable never reaches GetTrace here; only a present trace's
        // ValuesN5GAdditional is inspected for null.
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxAvg ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxAvg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxAvg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumAvg value at this row, with the CreateNew fallback.
    /// </summary>
    public ITraceValueN5G SssSumAvg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumAvg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumAvg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumAvg additional values, never null for the caller.
    /// </summary>
    public IValuesAdditionalN5G SssSumAvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumAvg ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumAvg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumAvg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0Avg element for this row. With row 2 and the trace present, the third element of the
    /// trace is returned.
    /// </summary>
    public ITraceValueN5G Sss0Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0Avg additional values: the trace's own object when set, a new ValuesAdditionalN5G
    /// otherwise.
    /// </summary>
    public IValuesAdditionalN5G Sss0AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1Avg value at _rowIndex, or the placeholder when the type is absent.
    /// </summary>
    public ITraceValueN5G Sss1Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1Avg additional values. Rows over the same collection all see one shared object when it
    /// exists.
    /// </summary>
    public IValuesAdditionalN5G Sss1AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Reads the Sss2Avg trace for this row after checking that it is available.
    /// </summary>
    public ITraceValueN5G Sss2Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2Avg additional values, with fresh fallbacks for both the missing-trace and the
    /// null-member cases.
    /// </summary>
    public IValuesAdditionalN5G Sss2AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3Avg value for this row. An element of a type other than ITraceValueN5G would fail
    /// the cast.
    /// </summary>
    public ITraceValueN5G Sss3Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3Avg additional values, independent of which row is asked.
    /// </summary>
    public IValuesAdditionalN5G Sss3AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4Avg element at _rowIndex, or an empty TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss4Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4Avg additional values, guarded first by IsTraceAvailable and then by a null test.
    /// </summary>
    public IValuesAdditionalN5G Sss4AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5Avg value for this row, following the Avg group's shared lookup pattern.
    /// </summary>
    public ITraceValueN5G Sss5Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5Avg additional values. The result is never null.
    /// </summary>
    public IValuesAdditionalN5G Sss5AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6Avg element for this row, or the CreateNew placeholder.
    /// </summary>
    public ITraceValueN5G Sss6Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6Avg additional values, taken from the trace and not from the row.
    /// </summary>
    public IValuesAdditionalN5G Sss6AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered Avg member, reading Sss7Avg at _rowIndex.
    /// </summary>
    public ITraceValueN5G Sss7Avg
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7Avg ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7Avg )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7Avg additional values, closing the Avg group.
    /// </summary>
    public IValuesAdditionalN5G Sss7AvgAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7Avg ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7Avg ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7Avg ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the Max group, the third repetition of the same ten-member layout, each member again
    /// paired with an Additional property.
    /// </summary>
    public ITraceValueN5G SssMaxMax
    {
      get
      {
        // The SssMaxMax value at this row. The Max in the property name comes from the group, and
        // the lookup is identical to the other groups.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxMax ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxMax )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssMaxMax additional values: one object per trace, shared by every row.
    /// </summary>
    public IValuesAdditionalN5G SssMaxMaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxMax ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxMax ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxMax ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumMax value for this row, with the empty-placeholder fallback.
    /// </summary>
    public ITraceValueN5G SssSumMax
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumMax ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumMax )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumMax additional values. A fresh fallback is built on every call while the trace is
    /// absent.
    /// </summary>
    public IValuesAdditionalN5G SssSumMaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumMax ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumMax ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumMax ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0Max element at _rowIndex when the trace is available.
    /// </summary>
    public ITraceValueN5G Sss0Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0Max additional values, never returned as null.
    /// </summary>
    public IValuesAdditionalN5G Sss0MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1Max value for this row, or a new TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss1Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1Max additional values, read from the trace as a whole.
    /// </summary>
    public IValuesAdditionalN5G Sss1MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2Max element at this row, guarded by IsTraceAvailable.
    /// </summary>
    public ITraceValueN5G Sss2Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2Max additional values, with both fallback cases producing a new empty instance.
    /// </summary>
    public IValuesAdditionalN5G Sss2MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3Max value at _rowIndex, or the CreateNew placeholder.
    /// </summary>
    public ITraceValueN5G Sss3Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3Max additional values. The inner conditional calls GetTrace again to return the non-null
    /// object.
    /// </summary>
    public IValuesAdditionalN5G Sss3MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4Max element for this row.
    /// </summary>
    public ITraceValueN5G Sss4Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4Max additional values, the same for every row over this collection.
    /// </summary>
    public IValuesAdditionalN5G Sss4MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5Max value at _rowIndex, with the availability guard.
    /// </summary>
    public ITraceValueN5G Sss5Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5Max additional values, null-safe.
    /// </summary>
    public IValuesAdditionalN5G Sss5MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6Max element for this row, or an empty placeholder.
    /// </summary>
    public ITraceValueN5G Sss6Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6Max additional values, falling back to a new ValuesAdditionalN5G.
    /// </summary>
    public IValuesAdditionalN5G Sss6MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered Max member, reading Sss7Max at this row.
    /// </summary>
    public ITraceValueN5G Sss7Max
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7Max ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7Max )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7Max additional values, closing the Max group.
    /// </summary>
    public IValuesAdditionalN5G Sss7MaxAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7Max ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7Max ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7Max ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the Min group, the fourth repetition of the ten-member layout and its Additional
    /// companions.
    /// </summary>
    public ITraceValueN5G SssMaxMin
    {
      get
      {
        // When SssMaxMin is present, the element at _rowIndex is cast and returned; otherwise
        // CreateNew is used.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxMin ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxMin )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssMaxMin additional values, taken from the whole trace.
    /// </summary>
    public IValuesAdditionalN5G SssMaxMinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxMin ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxMin ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxMin ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumMin value for this row.
    /// </summary>
    public ITraceValueN5G SssSumMin
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumMin ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumMin )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumMin additional values, with a new instance returned when the trace is missing or its
    /// member is null.
    /// </summary>
    public IValuesAdditionalN5G SssSumMinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumMin ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumMin ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumMin ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0Min element at _rowIndex, guarded by IsTraceAvailable.
    /// </summary>
    public ITraceValueN5G Sss0Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0Min additional values, shared across rows when present.
    /// </summary>
    public IValuesAdditionalN5G Sss0MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1Min value for this row, or an empty TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss1Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1Min additional values, never null.
    /// </summary>
    public IValuesAdditionalN5G Sss1MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2Min element at this row.
    /// </summary>
    public ITraceValueN5G Sss2Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2Min additional values. Reading them does not depend on _rowIndex.
    /// </summary>
    public IValuesAdditionalN5G Sss2MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3Min value at _rowIndex, falling back to CreateNew.
    /// </summary>
    public ITraceValueN5G Sss3Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3Min additional values, with the two-level fallback.
    /// </summary>
    public IValuesAdditionalN5G Sss3MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4Min element for this row.
    /// </summary>
    public ITraceValueN5G Sss4Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4Min additional values, taken from the trace object.
    /// </summary>
    public IValuesAdditionalN5G Sss4MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5Min value at this row, guarded by availability.
    /// </summary>
    public ITraceValueN5G Sss5Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5Min additional values, freshly created when absent.
    /// </summary>
    public IValuesAdditionalN5G Sss5MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6Min element at _rowIndex, or a placeholder.
    /// </summary>
    public ITraceValueN5G Sss6Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6Min additional values, null-safe.
    /// </summary>
    public IValuesAdditionalN5G Sss6MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered Min member, reading Sss7Min for this row.
    /// </summary>
    public ITraceValueN5G Sss7Min
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7Min ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7Min )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7Min additional values, closing the Min group.
    /// </summary>
    public IValuesAdditionalN5G Sss7MinAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7Min ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7Min ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7Min ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the MnA group, which repeats the same ten-member layout; only the TraceTypes values
    /// passed change.
    /// </summary>
    public ITraceValueN5G SssMaxMnA
    {
      get
      {
        // The SssMaxMnA element at _rowIndex when available, otherwise an empty TraceValueN5G.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxMnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxMnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssMaxMnA additional values, one object for the whole trace.
    /// </summary>
    public IValuesAdditionalN5G SssMaxMnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxMnA ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxMnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxMnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumMnA value for this row.
    /// </summary>
    public ITraceValueN5G SssSumMnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumMnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumMnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumMnA additional values. A missing trace and a null member give the same kind of
    /// fallback.
    /// </summary>
    public IValuesAdditionalN5G SssSumMnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumMnA ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumMnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumMnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0MnA element at this row, guarded by IsTraceAvailable.
    /// </summary>
    public ITraceValueN5G Sss0MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0MnA additional values, not indexed by row.
    /// </summary>
    public IValuesAdditionalN5G Sss0MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1MnA value at _rowIndex, or the CreateNew placeholder.
    /// </summary>
    public ITraceValueN5G Sss1MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1MnA additional values, never null for callers.
    /// </summary>
    public IValuesAdditionalN5G Sss1MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2MnA element for this row.
    /// </summary>
    public ITraceValueN5G Sss2MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2MnA additional values, shared across all rows of the collection.
    /// </summary>
    public IValuesAdditionalN5G Sss2MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3MnA value at this row, with the usual availability check.
    /// </summary>
    public ITraceValueN5G Sss3MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3MnA additional values, with fresh fallbacks.
    /// </summary>
    public IValuesAdditionalN5G Sss3MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4MnA element at _rowIndex.
    /// </summary>
    public ITraceValueN5G Sss4MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4MnA additional values, read from the trace itself.
    /// </summary>
    public IValuesAdditionalN5G Sss4MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5MnA value for this row, or an empty TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss5MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5MnA additional values, null-safe.
    /// </summary>
    public IValuesAdditionalN5G Sss5MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6MnA element at this row.
    /// </summary>
    public ITraceValueN5G Sss6MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6MnA additional values, falling back to a new ValuesAdditionalN5G.
    /// </summary>
    public IValuesAdditionalN5G Sss6MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered MnA member, reading Sss7MnA for this row.
    /// </summary>
    public ITraceValueN5G Sss7MnA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7MnA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7MnA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7MnA additional values, closing the MnA group.
    /// </summary>
    public IValuesAdditionalN5G Sss7MnAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7MnA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7MnA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7MnA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the MxA group, the sixth repetition of the layout used by the Act group.
    /// </summary>
    public ITraceValueN5G SssMaxMxA
    {
      get
      {
        // The SssMaxMxA element at _rowIndex when available; otherwise the CreateNew placeholder.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxMxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxMxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssMaxMxA additional values, taken from the trace as a whole.
    /// </summary>
    public IValuesAdditionalN5G SssMaxMxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxMxA ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxMxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxMxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumMxA value for this row.
    /// </summary>
    public ITraceValueN5G SssSumMxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumMxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumMxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumMxA additional values, never null.
    /// </summary>
    public IValuesAdditionalN5G SssSumMxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumMxA ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumMxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumMxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0MxA element at this row, guarded by IsTraceAvailable.
    /// </summary>
    public ITraceValueN5G Sss0MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0MxA additional values, shared across rows when set.
    /// </summary>
    public IValuesAdditionalN5G Sss0MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1MxA value at _rowIndex, or an empty placeholder.
    /// </summary>
    public ITraceValueN5G Sss1MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1MxA additional values, with the two-level fallback.
    /// </summary>
    public IValuesAdditionalN5G Sss1MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2MxA element for this row.
    /// </summary>
    public ITraceValueN5G Sss2MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2MxA additional values, independent of _rowIndex.
    /// </summary>
    public IValuesAdditionalN5G Sss2MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3MxA value at this row.
    /// </summary>
    public ITraceValueN5G Sss3MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3MxA additional values, freshly created when missing.
    /// </summary>
    public IValuesAdditionalN5G Sss3MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4MxA element at _rowIndex, with the availability guard.
    /// </summary>
    public ITraceValueN5G Sss4MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4MxA additional values, null-safe.
    /// </summary>
    public IValuesAdditionalN5G Sss4MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5MxA value for this row, or a new TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss5MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5MxA additional values, read from the trace object.
    /// </summary>
    public IValuesAdditionalN5G Sss5MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6MxA element at this row.
    /// </summary>
    public ITraceValueN5G Sss6MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6MxA additional values, falling back to an empty instance.
    /// </summary>
    public IValuesAdditionalN5G Sss6MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last numbered MxA member, reading Sss7MxA for this row.
    /// </summary>
    public ITraceValueN5G Sss7MxA
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7MxA ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7MxA )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7MxA additional values, closing the MxA group.
    /// </summary>
    public IValuesAdditionalN5G Sss7MxAAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7MxA ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7MxA ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7MxA ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// Opens the Std group, the seventh and final repetition of the ten-member layout.
    /// </summary>
    public ITraceValueN5G SssMaxStd
    {
      get
      {
        // The SssMaxStd element at _rowIndex when available, otherwise the CreateNew placeholder.
        return _traceCollection.IsTraceAvailable( TraceTypes.SssMaxStd ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssMaxStd )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssMaxStd additional values, one object for the whole trace.
    /// </summary>
    public IValuesAdditionalN5G SssMaxStdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssMaxStd ) ? ( this._traceCollection.GetTrace( TraceTypes.SssMaxStd ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssMaxStd ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The SssSumStd value for this row.
    /// </summary>
    public ITraceValueN5G SssSumStd
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.SssSumStd ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.SssSumStd )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// SssSumStd additional values, never null.
    /// </summary>
    public IValuesAdditionalN5G SssSumStdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.SssSumStd ) ? ( this._traceCollection.GetTrace( TraceTypes.SssSumStd ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.SssSumStd ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss0Std element at this row, guarded by IsTraceAvailable.
    /// </summary>
    public ITraceValueN5G Sss0Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss0Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss0Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss0Std additional values, shared across rows when present.
    /// </summary>
    public IValuesAdditionalN5G Sss0StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss0Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss0Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss0Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss1Std value at _rowIndex, or an empty TraceValueN5G.
    /// </summary>
    public ITraceValueN5G Sss1Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss1Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss1Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss1Std additional values, with fresh fallbacks for both missing cases.
    /// </summary>
    public IValuesAdditionalN5G Sss1StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss1Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss1Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss1Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss2Std element for this row.
    /// </summary>
    public ITraceValueN5G Sss2Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss2Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss2Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss2Std additional values, not tied to this row.
    /// </summary>
    public IValuesAdditionalN5G Sss2StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss2Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss2Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss2Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss3Std value at this row.
    /// </summary>
    public ITraceValueN5G Sss3Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss3Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss3Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss3Std additional values, null-safe.
    /// </summary>
    public IValuesAdditionalN5G Sss3StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss3Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss3Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss3Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss4Std element at _rowIndex, with the availability check.
    /// </summary>
    public ITraceValueN5G Sss4Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss4Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss4Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss4Std additional values, read from the trace itself.
    /// </summary>
    public IValuesAdditionalN5G Sss4StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss4Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss4Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss4Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss5Std value for this row, or the CreateNew placeholder.
    /// </summary>
    public ITraceValueN5G Sss5Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss5Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss5Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss5Std additional values, falling back to a new ValuesAdditionalN5G.
    /// </summary>
    public IValuesAdditionalN5G Sss5StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss5Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss5Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss5Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The Sss6Std element at this row.
    /// </summary>
    public ITraceValueN5G Sss6Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss6Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss6Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss6Std additional values, created fresh when unavailable.
    /// </summary>
    public IValuesAdditionalN5G Sss6StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss6Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss6Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss6Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }
    /// <summary>
    /// The last named trace member, reading Sss7Std at _rowIndex.
    /// </summary>
    public ITraceValueN5G Sss7Std
    {
      get
      {
        return _traceCollection.IsTraceAvailable( TraceTypes.Sss7Std ) ? (ITraceValueN5G)_traceCollection.GetTrace( TraceTypes.Sss7Std )[ _rowIndex ] : CreateNew();
      }
    }
    /// <summary>
    /// Sss7Std additional values, the last null-safe Additional property.
    /// </summary>
    public IValuesAdditionalN5G Sss7StdAdditional
    {
      get
      {
        return this._traceCollection.IsTraceAvailable( TraceTypes.Sss7Std ) ? ( this._traceCollection.GetTrace( TraceTypes.Sss7Std ).ValuesN5GAdditional ) != null ? this._traceCollection.GetTrace( TraceTypes.Sss7Std ).ValuesN5GAdditional : new ValuesAdditionalN5G() : new ValuesAdditionalN5G();
      }
    }

    /// <summary>
    /// Looks up any trace type by value at this row, covering the same data as the named
    /// properties. Unlike them it does not consult IsTraceAvailable and has no CreateNew fallback,
    /// so it should only be called for types the collection holds.
    /// </summary>
    public ITraceValueN5G getValue( Model.Interfaces.TraceTypes aTraceType )
    {
      // Applies the same cast as the properties. For example, getValue(TraceTypes.Sss5Std) returns
      // the element the Sss5Std property returns when that trace is present.
      return (ITraceValueN5G)_traceCollection.GetTrace( aTraceType )[ _rowIndex ];
    }

  }
}
