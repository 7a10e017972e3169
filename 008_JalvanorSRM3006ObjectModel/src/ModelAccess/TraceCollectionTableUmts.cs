/*
 * Presents a Umts trace collection as a table of Umts rows, built on demand from the collection
 * and a row index.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    public class TraceCollectionTableUmts : TraceCollectionTable<ITraceCollectionRowUmts>, ITraceCollectionTableUmts
    {
        #region Constructors

        public TraceCollectionTableUmts(ITraceCollectionUmts aTraceCollection) : base(aTraceCollection) { }

        #endregion

        #region Properties

        public ITraceCollectionRowUmts this[int aRowIndex]
        {
            get { return new TraceCollectionRowUmts((ITraceCollectionUmts)_traceCollection, aRowIndex); }
            // Assignment through the indexer does not use aRowIndex; the row is passed to Add
            // instead.
            set { Add(value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Overrides the base factory hook by casting to the Umts collection type, so any other
        /// collection type fails the cast.
        /// </summary>
        protected override ITraceCollectionRowUmts CreatNewRow(Model.Interfaces.ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowUmts((ITraceCollectionUmts)aTraceCollection, aRowIndex);
        }

        #endregion
    }
}
