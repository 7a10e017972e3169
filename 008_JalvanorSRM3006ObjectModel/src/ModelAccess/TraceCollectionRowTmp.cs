/*
 * Holds one value of type Y per trace type as a standalone row that is not tied to any collection.
 * Each value has a named property, and the getValue/setValue pair selects the field by TraceTypes.
 * Every field starts as default(Y), for example 0 for numbers or null for reference types, and
 * keeps it until set. Two extra values, OthersValue and TotalValue, have properties only and
 * cannot be reached through the by-type methods.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    public class TraceCollectionRowTmp<Y> : ITraceCollectionRowTmp<Y>
    {
        /// <summary>
        /// Field for TraceTypes.Act; getValue also returns it for any type it has no case for.
        /// </summary>
        private Y _actValue = default(Y);
        private Y _avgValue = default(Y);
        private Y _maxValue = default(Y);
        /// <summary>
        /// MaxAvgValue maps to TraceTypes.MxA and MinAvgValue to TraceTypes.MnA in getValue and
        /// setValue.
        /// </summary>
        private Y _maxAvgValue = default(Y);
        private Y _maxPeakValue = default(Y);
        private Y _maxRmsValue = default(Y);
        private Y _minValue = default(Y);
        private Y _minAvgValue = default(Y);
        private Y _peakValue = default(Y);
        private Y _rmsValue = default(Y);
        /// <summary>
        /// Paired with TraceTypes.SpA in getValue and setValue.
        /// </summary>
        private Y _sAvgValue = default(Y);
        private Y _stdValue = default(Y);
        /// <summary>
        /// Reachable only through OthersValue; neither switch below mentions it.
        /// </summary>
        private Y _othersValue = default(Y);
        /// <summary>
        /// Likewise reachable only through TotalValue.
        /// </summary>
        private Y _totalValue = default(Y);

        /// <summary>
        /// The properties are plain field access with no change notification, unlike the marker
        /// classes, so nothing is told when a value is updated.
        /// </summary>
        public Y ActValue
        {
            get
            {
                return _actValue;
            }
            set
            {
                _actValue = value;
            }
        }

        public Y AvgValue
        {
            get
            {
                return _avgValue;
            }

            set
            {
                _avgValue = value;
            }
        }

        public Y MaxValue
        {
            get
            {
                return _maxValue;
            }

            set
            {
                _maxValue = value;
            }
        }

        public Y MaxAvgValue
        {
            get
            {
                return _maxAvgValue;
            }

            set
            {
                _maxAvgValue = value;
            }
        }

        public Y MaxPeakValue
        {
            get
            {
                return _maxPeakValue;
            }

            set
            {
                _maxPeakValue = value;
            }
        }

        public Y MaxRmsValue
        {
            get
            {
                return _maxRmsValue;
            }
            set
            {
                _maxRmsValue = value;
            }
        }

        public Y MinValue
        {
            get
            {
                return _minValue;
            }

            set
            {
                _minValue = value;
            }
        }

        public Y MinAvgValue
        {
            get
            {
                return _minAvgValue;
            }

            set
            {
                _minAvgValue = value;
            }
        }

        public Y PeakValue
        {
            get
            {
                return _peakValue;
            }

            set
            {
                _peakValue = value;
            }
        }

        public Y RmsValue
        {
            get
            {
                return _rmsValue;
            }

            set
            {
                _rmsValue = value;
            }
        }

        /// <summary>
        /// SavgValue is the property for the field that TraceTypes.SpA selects.
        /// </summary>
        public Y SavgValue
        {
            get
            {
                return _sAvgValue;
            }

            set
            {
                _sAvgValue = value;
            }
        }

        public Y StdValue
        {
            get
            {
                return _stdValue;
            }

            set
            {
                _stdValue = value;
            }
        }

        /// <summary>
        /// Neither OthersValue nor TotalValue has a TraceTypes case, so code that walks the trace
        /// types through getValue will not see them.
        /// </summary>
        public Y OthersValue
        {
            get
            {
                return _othersValue;
            }

            set
            {
                _othersValue = value;
            }
        }

        public Y TotalValue
        {
            get
            {
                return _totalValue;
            }

            set
            {
                _totalValue = value;
            }
        }

        /// <summary>
        /// Maps each listed trace type to its field with one switch; for example
        /// getValue(TraceTypes.SpA) returns SavgValue.
        /// </summary>
        public Y getValue(TraceTypes aTraceType)
        {
            Y result;
            switch (aTraceType)
            {
                case TraceTypes.Act:
                    result = _actValue;
                    break;
                case TraceTypes.Avg:
                    result = _avgValue;
                    break;
                case TraceTypes.Max:
                    result =  _maxValue;
                    break;
                case TraceTypes.MxA:
                    result =  _maxAvgValue;
                    break;
                case TraceTypes.MaxPeak:
                    result = _maxPeakValue;
                    break;
                case TraceTypes.MaxRMS:
                    result = _maxRmsValue;
                    break;
                case TraceTypes.Min:
                    result = _minValue;
                    break;
                case TraceTypes.MnA:
                    result = _minAvgValue;
                    break;
                case TraceTypes.Peak:
                    result = _peakValue;
                    break;
                case TraceTypes.RMS:
                    result = _rmsValue;
                    break;
                case TraceTypes.SpA:
                    result = _sAvgValue;
                    break;
                case TraceTypes.Std:
                    result = _stdValue;
                    break;
                // Any trace type without a case above returns the Act value instead of throwing.
                default:
                    result = _actValue;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Uses the same mapping as getValue, but a type with no case is ignored: nothing is
        /// written and no error is raised. getValue then returns the Act value for that type, not
        /// the value just passed.
        /// </summary>
        public void setValue(TraceTypes aTraceType, Y aValue)
        {
            // Keep this switch in step with getValue; a type handled by one and not the other
            // makes a write and its matching read use different fields.
            switch (aTraceType)
            {
                case TraceTypes.Act:
                    _actValue = aValue;
                    break;
                case TraceTypes.Avg:
                    _avgValue = aValue;
                    break;
                case TraceTypes.Max:
                    _maxValue = aValue;
                    break;
                case TraceTypes.MxA:
                    _maxAvgValue = aValue;
                    break;
                case TraceTypes.MaxPeak:
                    _maxPeakValue = aValue;
                    break;
                case TraceTypes.MaxRMS:
                    _maxRmsValue = aValue;
                    break;
                case TraceTypes.Min:
                    _minValue = aValue;
                    break;
                case TraceTypes.MnA:
                    _minAvgValue = aValue;
                    break;
                case TraceTypes.Peak:
                    _peakValue = aValue;
                    break;
                case TraceTypes.RMS:
                    _rmsValue = aValue;
                    break;
                case TraceTypes.SpA:
                    _sAvgValue = aValue;
                    break;
                // Std is the last mapped type; there is no default branch.
                case TraceTypes.Std:
                    _stdValue = aValue;
                    break;
            }
        }
    }
}
