using System;
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;


namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Typed representation of  trace values
    /// </summary>
    /// <typeparam name="Y"></typeparam>
    [Serializable]
    public class Trace<Y> : List<Y>, ITrace<Y>
    {
        #region constructors

        public Trace()
            : base()
        {
        }

        #region Object oriented constructor

        public Trace( int aCapacity)
            : base(aCapacity)
        {

        }

        #endregion

        #endregion
    }


    /// <summary>
    /// This specialized trace stores a list of trace values 
    /// containing values to a image of the values
    /// </summary>
    [Serializable]
    public class TraceAsValues : Trace<ITraceValue>, ITraceAsValues
    {

        #region constructor


        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aTraceParams"></param>
        public TraceAsValues( ITraceParams aTraceParams)
            : base()
        {
            // The parameters are held by reference, and since the field is readonly they cannot be
            // replaced after construction.
            _traceParams = aTraceParams;
        }

        #region Object oriented constructor

        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aTraceParams"></param>
        /// <param name="aCapacity"></param>
        public TraceAsValues( ITraceParams aTraceParams, int aCapacity)
            : base(aCapacity)
        {
            _traceParams = aTraceParams;
        }

        #endregion

        #endregion

        #region ITraceAsValues members

        public ITraceParams TraceParams
        {
            get { return _traceParams; }
        }

        #endregion

        #region protected fields

        protected readonly ITraceParams _traceParams;

        #endregion

    }

    /// <summary>
    /// This special trace stores a list of trace values  
    /// containing values of a AlritraScopetrace ( read from the 
    /// measuring device with the ALRITRA1 module)
    /// </summary>
    [Serializable]
    public class TraceScope : TraceAsValues, ITraceScope
    {
        #region public consturctors

        public TraceScope( ITraceParamsScope aTraceParamsScope )
            : base(aTraceParamsScope)
        {
        }

        /// <summary>
        /// Constructor for intialization with a AlritraScope
        /// </summary>
        /// <param name="aTraceScopeAlritra"></param>
        /// <param name="aMaxNumberOfValues"></param>
        public TraceScope(ITraceScopeAlritra aTraceScopeAlritra, int aMaxNumberOfValues)
            : base(new TraceParamsScope(
                TraceTypeConvert.GetTraceTypes(aTraceScopeAlritra.Tracetype),
                aTraceScopeAlritra.Overdriven),aMaxNumberOfValues)
        {

            if (aTraceScopeAlritra == null)
                return;

            try
            {
                // Reading index 0 throws ArgumentOutOfRangeException on an empty source list. The
                // catch below then stores one default value, so the trace is never left empty.
                ITraceScopeValueAlritra val = aTraceScopeAlritra.TraceValues[0];
                foreach (ITraceScopeValueAlritra tscope in aTraceScopeAlritra.TraceValues)
                {
                    ITraceValueScope t = new TraceValueScope(tscope.TraceBaseValue);
                    // The capacity passed to the base is only the initial list size, not a limit;
                    // more values than aMaxNumberOfValues are still all added.
                    base.Add(t);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                ITraceValueScope t = new TraceValueScope();
                base.Add(t);
            }

        }
        #endregion

        #region tracescope interface

        public ITraceParamsScope TraceParamsScope
        {
            // This cast only succeeds because both constructors pass an ITraceParamsScope to the
            // base.
            get { return (ITraceParamsScope)_traceParams; }
        }

        #endregion


    }

    /// <summary>
    /// Temporary trace, this list has no speaking name because it is used 
    /// internaly and the developer can name it for his special purpose
    /// </summary>
    public class TraceTmp<Y> : List<Y>, ITraceTmp<Y>
    {

        #region constructor

        public TraceTmp()
            : base()
        {
        }

        #region Object oriented constructor

        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aTraceParams"></param>
        public TraceTmp(ITraceParams aTraceParams)
            : base()
        {
            _traceParams = aTraceParams;
        }

        #endregion

        #endregion

        #region TraceTmp implementation

        public ITraceParams TraceParams
        {
            get { return _traceParams; }
        }
        #endregion


        /// <summary>
        /// protected field to store the trace parameter
        /// </summary>
        protected readonly ITraceParams _traceParams;

    }
}
