/*
 * Presents a trace collection as a table of rows, creating a row object on demand from the
 * collection and a row index each time a row is read. The abstract generic base keeps the
 * collection and derives the row count from it. It also enumerates rows by index. Each concrete
 * subclass binds the row type to one measurement mode and supplies the row factory. It also
 * re-declares the indexer so callers get the mode-specific row interface. Rows read through the
 * indexer or the enumerator come from the shared collection, not from elements held in the
 * inherited List storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    public abstract class TraceCollectionTable<T> : List<T>, ITraceCollectionTable<T>
    {
        /// <summary>
        /// Shared with the subclasses, which cast it to their own collection interface; every row
        /// is built from this reference, so rows always reflect its current contents.
        /// </summary>
        protected ITraceCollection _traceCollection;

        /// <summary>
        /// Factory each subclass implements; the base indexer delegates here, so enumeration
        /// through the base still yields mode-specific rows.
        /// </summary>
        protected abstract T CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex);

        public TraceCollectionTable(ITraceCollection aTraceCollection)
        {
            _traceCollection = aTraceCollection;
        }

        public T this[int aRowIndex]
        {
            get
            {
                // Builds a new row object on every read, so two reads of the same index return
                // distinct objects over the same data.
                return CreatNewRow(_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        public int Count
        {
            get
            {
                // An empty collection has no first element to ask, so the zero case must be
                // handled before indexing [0].
                if (_traceCollection.Count <= 0)
                {
                    return 0;
                }
                else
                {
                    // The row count is taken from the first element only; a collection whose first
                    // element holds 500 entries reports 500 rows, whatever the lengths of the
                    // other elements.
                    return _traceCollection[0].Count;
                }
            }
        }

        /// <summary>
        /// Hides List&lt;T&gt;.GetEnumerator, so foreach on this type walks the rows derived from
        /// the collection instead of the list's own elements.
        /// </summary>
        public new IEnumerator<T> GetEnumerator()
        {
            var enumeratorIndex = 0;
            // Count is re-read on every pass, so a change in the first element's length during
            // enumeration changes how many rows are yielded.
            while (enumeratorIndex < this.Count)
            {
                // Binds to the base indexer, which goes through CreatNewRow and therefore returns
                // the subclass's row type.
                var traceCollectionRow = this[enumeratorIndex];
                yield return traceCollectionRow;
                enumeratorIndex += 1;
            }
        }
    }

    /// <summary>
    /// Level-recorder table; the constructor accepts only ITraceCollectionLevelRecorder, so the
    /// casts below match what was stored.
    /// </summary>
    public class TraceCollectionTableLevelRecorder : TraceCollectionTable<ITraceCollectionRowLevelRecorder>, ITraceCollectionTableLevelRecorder
    {
        public TraceCollectionTableLevelRecorder(ITraceCollectionLevelRecorder aTraceCollection) : base(aTraceCollection)
        {

        }

        public new ITraceCollectionRowLevelRecorder this[int aRowIndex]
        {
            get
            {
                // Same construction as CreatNewRow, repeated so that callers holding this type
                // receive ITraceCollectionRowLevelRecorder directly.
                return new TraceCollectionRowLevelRecorder((ITraceCollectionLevelRecorder)_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        protected override ITraceCollectionRowLevelRecorder CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowLevelRecorder((ITraceCollectionLevelRecorder)aTraceCollection, aRowIndex);
        }
    }

    /// <summary>
    /// LTE table following the same pattern: the constructor type guarantees the
    /// ITraceCollectionLte cast in both the indexer and the factory.
    /// </summary>
    public class TraceCollectionTableLte : TraceCollectionTable<ITraceCollectionRowLte>, ITraceCollectionTableLte
    {
        public TraceCollectionTableLte(ITraceCollectionLte aTraceCollection) : base(aTraceCollection)
        {

        }

        public new ITraceCollectionRowLte this[int aRowIndex]
        {
            get
            {
                return new TraceCollectionRowLte((ITraceCollectionLte)_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        protected override ITraceCollectionRowLte CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowLte((ITraceCollectionLte)aTraceCollection, aRowIndex);
        }
    }

    /// <summary>
    /// N5G table with the same construction; rows are created on demand from the
    /// ITraceCollectionN5G passed in.
    /// </summary>
    public class TraceCollectionTableN5G : TraceCollectionTable<ITraceCollectionRowN5G>, ITraceCollectionTableN5G
    {
        public TraceCollectionTableN5G(ITraceCollectionN5G aTraceCollection) : base(aTraceCollection)
        {

        }

        public new ITraceCollectionRowN5G this[int aRowIndex]
        {
            get
            {
                return new TraceCollectionRowN5G((ITraceCollectionN5G)_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        protected override ITraceCollectionRowN5G CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowN5G((ITraceCollectionN5G)aTraceCollection, aRowIndex);
        }
    }

    /// <summary>
    /// Safety table; reading a row always builds a new TraceCollectionRowSafety over the stored
    /// collection and index.
    /// </summary>
    public class TraceCollectionTableSafety : TraceCollectionTable<ITraceCollectionRowSafety>, ITraceCollectionTableSafety
    {
        public TraceCollectionTableSafety(ITraceCollectionSafety aTraceCollection) : base(aTraceCollection)
        {
            
        }

        public new ITraceCollectionRowSafety this[int aRowIndex]
        {
            get
            {
                return new TraceCollectionRowSafety((ITraceCollectionSafety)_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        protected override ITraceCollectionRowSafety CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowSafety((ITraceCollectionSafety)aTraceCollection, aRowIndex);
        }
    }

    /// <summary>
    /// SafetyCon table, the same pattern bound to ITraceCollectionSafetyCon rows.
    /// </summary>
    public class TraceCollectionTableSafetyCon : TraceCollectionTable<ITraceCollectionRowSafetyCon>, ITraceCollectionTableSafetyCon
    {
        public TraceCollectionTableSafetyCon(ITraceCollectionSafetyCon aTraceCollection) : base(aTraceCollection)
        {

        }

        public new ITraceCollectionRowSafetyCon this[int aRowIndex]
        {
            get
            {
                return new TraceCollectionRowSafetyCon((ITraceCollectionSafetyCon)_traceCollection, aRowIndex);
            }

            set
            {
                this.Add(value);
            }
        }

        protected override ITraceCollectionRowSafetyCon CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowSafetyCon((ITraceCollectionSafetyCon)aTraceCollection, aRowIndex);
        }
    }
}
