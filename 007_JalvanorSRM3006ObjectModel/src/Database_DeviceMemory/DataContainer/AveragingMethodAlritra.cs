/*
 * Holds the averaging setting of a setup: method, time and number are replaced together by
 * TrySetAveraging or, with an ArgumentException on refusal, by SetAveraging. A new instance
 * averages by number with time and number both 0.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Averaging part of a setup. Time and number are kept for both methods; negative values are
    /// refused.
    /// </summary>
    [Serializable]
    public class AveragingMethodAlritra : ItemTryParseBase, IAveragingMethodAlritra
    {
        private AvgMethod _avgMethod = AvgMethod.Number;
        private int _timeAvg;
        private int _numberAverage;

        public AvgMethod AvgMethod
        {
            get { return _avgMethod; }
        }

        public int TimeAvg
        {
            get { return _timeAvg; }
        }

        public int NumberAverage
        {
            get { return _numberAverage; }
        }

        public void SetAveraging(AvgMethod method, int time, int number)
        {
            if (!TrySetAveraging(method, time, number))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetAveraging(AvgMethod method, int time, int number)
        {
            // Both values are checked before any field is written, so a refusal leaves the
            // previous setting whole; 0 is accepted and the method itself is not checked. Example:
            // time 5 with number -1 returns false and keeps the old time.
            if (time < 0 || number < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _avgMethod = method;
            _timeAvg = time;
            _numberAverage = number;
            return true;
        }

        public object Clone()
        {
            // All fields are value types, so the shallow copy is independent of the original.
            return MemberwiseClone();
        }

        public bool Equals(IAveragingMethodAlritra other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares through the interface properties, so any implementation with the same three
            // values counts as equal.
            return other.AvgMethod == _avgMethod && other.TimeAvg == _timeAvg && other.NumberAverage == _numberAverage;
        }
    }
}
