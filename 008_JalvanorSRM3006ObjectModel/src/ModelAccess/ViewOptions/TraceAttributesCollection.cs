using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.ViewOptions
{
    /// <summary>
    /// Wraps each model from the given dictionary in a TraceAttributes object under the same key.
    /// The wrappers refer to the given models and do not copy them.
    /// </summary>
    public class TraceAttributesCollection : Dictionary<TraceTypes, ITraceAttributesModel>, ITraceAttributesCollection
    {
        #region constructor/destructor
        /// <summary>
        /// constructor: generates a dictionary of TraceAttributes objects depending on the TraceTypes, used input for the TraceAttributes objects is the
        /// TraceAttributesModelCollection
        /// </summary>
        public TraceAttributesCollection(Dictionary<TraceTypes, ITraceAttributesModel> aTraceAttributesModelCollection)
        {
            // Duplicate keys cannot occur because the source is itself a dictionary keyed the same
            // way.
            foreach (var key in aTraceAttributesModelCollection.Keys)
            {
                Add(key, new TraceAttributes(aTraceAttributesModelCollection[key]));               // attributes model
            }
        }
        #endregion
    }


    /// <summary>
    /// The signal-type counterpart of TraceAttributesCollection, using the same TraceAttributes
    /// wrapper for each entry.
    /// </summary>
    public class SignalAttributesCollection : Dictionary<SignalTypes, ITraceAttributesModel>, ISignalAttributesCollection
    {
        #region constructor/destructor
        /// <summary>
        /// constructor: generates a dictionary of TraceAttributes objects depending on the SignalTypes, used input for the TraceAttributes objects is the
        /// SignalAttributesModelCollection
        /// </summary>
        public SignalAttributesCollection(Dictionary<SignalTypes, ITraceAttributesModel> aSignalAttributesModelCollection)
        {
            foreach (var key in aSignalAttributesModelCollection.Keys)
            {
                Add(key, new TraceAttributes(aSignalAttributesModelCollection[key]));               // attributes model
            }
        }
        #endregion
    }
}
