/*
 * Presents a scope trace collection as a table of scope rows, each a view built from the
 * collection and a row index. The base table gets its rows through the CreatNewRow override.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    public class TraceCollectionTableScope : TraceCollectionTable<ITraceCollectionRowScope>, ITraceCollectionTableScope
    {
        #region Constructors

        public TraceCollectionTableScope(ITraceCollectionScope aTraceCollection) : base(aTraceCollection) { }

        #endregion

        #region Properties

        public ITraceCollectionRowScope this[int aRowIndex]
        {
            // Each read returns a new view object. The setter ignores aRowIndex and hands the
            // value to Add.
            get { return new TraceCollectionRowScope((ITraceCollectionScope)_traceCollection, aRowIndex); }
            set { Add(value); }
        }

        #endregion

        #region Methods

        protected override ITraceCollectionRowScope CreatNewRow(ITraceCollection aTraceCollection, int aRowIndex)
        {
            return new TraceCollectionRowScope((ITraceCollectionScope)aTraceCollection, aRowIndex);
        }

        #endregion
    }
}
