/*
 * Presents a spectrum trace collection as a table of spectrum rows. Rows are not stored here: both
 * the indexer and the CreatNewRow override build them on demand from the collection and an index.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    public class TraceCollectionTableSpectrum : TraceCollectionTable<ITraceCollectionRowSpectrum>, ITraceCollectionTableSpectrum
    {

        #region Constructors

        public TraceCollectionTableSpectrum(ITraceCollectionSpectrum aTraceCollection) : base(aTraceCollection) { }

        #endregion

        #region Properties

        public ITraceCollectionRowSpectrum this[int aRowIndex]
        {
            get { return new TraceCollectionRowSpectrum((ITraceCollectionSpectrum)_traceCollection, aRowIndex); }
            set { Add(value); }
        }

        #endregion

        #region Methods

        protected override ITraceCollectionRowSpectrum CreatNewRow(Model.Interfaces.ITraceCollection aTraceCollection, int aRowIndex)
        {
            // The cast throws InvalidCastException if the given collection is not a spectrum
            // collection.
            return new TraceCollectionRowSpectrum((ITraceCollectionSpectrum)aTraceCollection, aRowIndex); 
        }

        #endregion
    }
}
