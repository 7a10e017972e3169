/*
 * Represents one LTE trace: its values, plus a signal type, a signal-selected flag and additional
 * values built from the record's analog flag, analog value and total. The direct constructor takes
 * these ready made. The record-based constructor fills them from a device record and falls back to
 * one empty value and default additional values when the record's value list or analog part cannot
 * be read.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceLte : TraceAsValues, ITraceLte
    {
        #region PrivateMember

        /// <summary>
        /// Built from the record's analog flag, analog value and total, or default-constructed when
        /// those cannot be read.
        /// </summary>
        private readonly IValuesLteAdditional _valuesLteAdditional;

        #endregion

        #region PrivateConstructionMethods

        /// <summary>
        /// Set in every constructor path, including the fallback, since readonly fields can only be
        /// assigned there.
        /// </summary>
        private readonly SignalTypes _signalType;
        private readonly bool _signalSelected;

        #endregion

        #region PublicConstructionMethods

        public TraceLte(ITraceParamsLte aTraceParamsLte, SignalTypes aSignalType, bool aSignalSelected,
            IValuesLteAdditional aValuesLteAdditional)
            : base(aTraceParamsLte)
        {
            _signalType = aSignalType;
            _signalSelected = aSignalSelected;
            _valuesLteAdditional = aValuesLteAdditional;
        }

        /// <summary>
        /// The base call reads aTraceLteAlritra before the null check below runs, so a null record
        /// throws there and the early return is never reached.
        /// </summary>
        public TraceLte(ITraceLteAlritra aTraceLteAlritra) :
            base(
                new TraceParamsLte(TraceTypeConvert.GetTraceTypes(aTraceLteAlritra.Tracetype),
                    aTraceLteAlritra.Overdriven))
        {
            if (aTraceLteAlritra == null)
            {
                return;
            }

            try
            {
                // Probes element 0 first, so an empty value list fails here before any value is
                // added. An ArgumentOutOfRangeException from this or any later step goes to the
                // fallback below.
                var foo = aTraceLteAlritra.TraceValues[0];

                foreach (var aTraceLteValueAlritra in aTraceLteAlritra.TraceValues)
                {
                    // Each record value contributes only its TraceBaseValue.
                    ITraceValueLte aTraceValue = new TraceValueLte(
                        aTraceLteValueAlritra.
                            TraceBaseValue);
                    Add(aTraceValue);
                }

                // These run after the values are added, so an ArgumentOutOfRangeException here
                // keeps the added values, and the fallback appends one empty value after them.
                _signalType = SignalTypeAccess.GetSignalTypeFromAlritra(aTraceLteAlritra.Tracetype);
                _signalSelected = aTraceLteAlritra.SignalSelected;
                _valuesLteAdditional = new ValuesLteAdditional(
                    NoiseFlagConvert.GetNoiseFlag(aTraceLteAlritra.Analog.Flag),
                    aTraceLteAlritra.Analog.Value, aTraceLteAlritra.Total);
            }
            catch (ArgumentOutOfRangeException lModelException)
            {
                string foo = lModelException.Message;
                // Fallback path: one empty value is added, so the trace still holds at least one
                // value.
                ITraceValueLte aTraceValueEmpty = new TraceValueLte();
                Add(aTraceValueEmpty);

                _signalType = SignalTypeAccess.GetSignalTypeFromAlritra(aTraceLteAlritra.Tracetype);
                _signalSelected = aTraceLteAlritra.SignalSelected;
                // Additional values get a second attempt. An ArgumentOutOfRangeException or
                // NullReferenceException here falls back to the parameterless ValuesLteAdditional.
                try
                {
                    _valuesLteAdditional = new ValuesLteAdditional(
                        NoiseFlagConvert.GetNoiseFlag(aTraceLteAlritra.Analog.Flag),
                        aTraceLteAlritra.Analog.Value, aTraceLteAlritra.Total);
                }
                catch (ArgumentOutOfRangeException lModelException2)
                {
                    string aFoo = lModelException2.Message;
                    _valuesLteAdditional = new ValuesLteAdditional();
                }
                catch (NullReferenceException lModelException2)
                {
                    string aFoo = lModelException2.Message;
                    _valuesLteAdditional = new ValuesLteAdditional();
                }
            }
            catch (Exception lModelException3)
            {
                // Any other exception leaves the constructor. Rethrowing the variable restarts its
                // stack trace at this point.
                string aFoo = lModelException3.Message;
                throw lModelException3;
            }
        }

        #endregion

        #region PublicProperties

        public SignalTypes SignalType
        {
            get { return _signalType; }
        }
        public bool SignalSelected
        {
            get { return _signalSelected; }
        }

        public ITraceParamsLte TraceParamsLte
        {
            // The cast holds because both constructors give the base LTE trace parameters.
            get { return (ITraceParamsLte)_traceParams; }
        }
        public IValuesLteAdditional ValuesLteAdditional
        {
            get { return _valuesLteAdditional; }
        }
        #endregion
    }
}
