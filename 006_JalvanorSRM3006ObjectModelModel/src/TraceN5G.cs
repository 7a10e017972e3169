/*
 * Represents one stored N5G trace as a list of values, plus its signal type, selection flag and
 * additional values (noise flag, analog value and total). When built from stored data, it copies
 * each trace value, derives the signal type from the stored trace type and converts the analog
 * flag. If that read fails with an out-of-range error, it falls back to one default value and,
 * where needed, default additional values instead of failing.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class TraceN5G : TraceAsValues, ITraceN5G
    {
        private readonly SignalTypes _signalType;
        private readonly bool _signalSelected;
        private readonly IValuesAdditionalN5G _valuesN5GAdditional;

        public TraceN5G(ITraceParamsN5G aTraceParamsN5G, SignalTypes aSignalType, bool aSignalSelected,
            IValuesAdditionalN5G aValuesN5GAdditional) : base(aTraceParamsN5G)
        {
            _signalType = aSignalType;
            _signalSelected = aSignalSelected;
            _valuesN5GAdditional = aValuesN5GAdditional;
        }

        /// <summary>
        /// The base call reads aTraceN5GAlritra.Tracetype before the null check below, so a null
        /// argument throws there and the early return is never reached.
        /// </summary>
        public TraceN5G(ObjectModel.Database_DeviceMemory.N5G.Interfaces.ITraceN5GAlritra aTraceN5GAlritra)
            : base(new TraceParamsN5G( TraceTypeConvert.GetTraceTypes(aTraceN5GAlritra.Tracetype), aTraceN5GAlritra.Overdriven))
        {
            if (aTraceN5GAlritra == null)
                return;

            ITraceValueN5G lTraceValueN5G;
            try
            {
                // Reading element 0 fails on an empty stored list. When that failure is an
                // ArgumentOutOfRangeException, control moves to the fallback handler before any
                // value is added.
                var lList = aTraceN5GAlritra.TraceValues[0];
                foreach (ITraceValueN5GAlritra lTraceValxN5GAlritra in aTraceN5GAlritra.TraceValues)
                {
                    lTraceValueN5G = new TraceValueN5G(lTraceValxN5GAlritra.TraceBaseValue);
                    this.Add(lTraceValueN5G);
                }
                // The signal type comes from the same stored Tracetype that fed the base trace
                // params.
                _signalType = SignalTypeAccess.GetSignalTypeFromAlritra(aTraceN5GAlritra.Tracetype);
                _signalSelected = aTraceN5GAlritra.SignalSelected;
                // On this path a null Analog raises a NullReferenceException. The first handler
                // does not catch it, so it reaches the general handler, which rethrows it.
                _valuesN5GAdditional = new ValuesAdditionalN5G(NoiseFlagConvert.GetNoiseFlag(aTraceN5GAlritra.Analog.Flag),
                    aTraceN5GAlritra.Analog.Value, aTraceN5GAlritra.Total);
            }
            catch (ArgumentOutOfRangeException e)
            {
                string mss = e.Message;
                // The fallback trace gets one default value, so it is never empty. This value is
                // appended after any values the loop had already added.
                TraceValueN5G lTraceValueN5G2 = new TraceValueN5G();
                this.Add(lTraceValueN5G2);
                _signalType = SignalTypeAccess.GetSignalTypeFromAlritra(aTraceN5GAlritra.Tracetype);
                _signalSelected = aTraceN5GAlritra.SignalSelected;
                // The additional values are retried on their own, and default ones are used if the
                // stored analog data is out of range or null.
                try
                {
                    _valuesN5GAdditional = new ValuesAdditionalN5G(NoiseFlagConvert.GetNoiseFlag(aTraceN5GAlritra.Analog.Flag),
                    aTraceN5GAlritra.Analog.Value, aTraceN5GAlritra.Total);
                }
                catch (ArgumentOutOfRangeException a)
                {
                    string mss1 = a.Message;
                    _valuesN5GAdditional = new ValuesAdditionalN5G();
                }
                catch (NullReferenceException b)
                {
                    string mss1 = b.Message;
                    _valuesN5GAdditional = new ValuesAdditionalN5G();
                }
            }
            catch (Exception lException)
            {
                // Any exception other than ArgumentOutOfRangeException leaves the constructor and
                // reaches the caller.
                string mss = lException.Message;
                throw lException;
            }
        }

        #region ITraceN5G Members

        public SignalTypes SignalType
        {
            get { return _signalType; }
        }

        public bool SignalSelected
        {
            get { return _signalSelected; }
        }

        public ITraceParamsN5G TraceParamsN5G
        {
            get { return (ITraceParamsN5G)_traceParams; }
        }

        public IValuesAdditionalN5G ValuesN5GAdditional
        {
            get { return _valuesN5GAdditional; }
        }

        #endregion
    }
}
