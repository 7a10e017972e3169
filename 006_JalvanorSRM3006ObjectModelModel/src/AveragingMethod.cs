using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Averaging of a measurement: the method and the number of runs or the averaging time.
    /// </summary>
    [Serializable]
    public class AveragingMethod : IAveragingMethod
    {
        private readonly AvgMethod _avgMethod;
        private readonly int _noOfSamplesForAverage;
        private readonly int _timeAvg;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aAvgMethod">averaging over a number of runs or over a time</param>
        /// <param name="aNoOfSamplesForAverage">number of runs</param>
        /// <param name="aTimeAvg">averaging time</param>
        public AveragingMethod(AvgMethod aAvgMethod, int aNoOfSamplesForAverage, int aTimeAvg)
        {
            _avgMethod = aAvgMethod;
            _noOfSamplesForAverage = aNoOfSamplesForAverage;
            _timeAvg = aTimeAvg;
        }

        /// <summary>
        /// Averaging over a number of runs or over a time
        /// </summary>
        public AvgMethod AvgMethod
        {
            get { return _avgMethod; }
        }

        /// <summary>
        /// Averaging time
        /// </summary>
        public int TimeAvg
        {
            get { return _timeAvg; }
        }

        /// <summary>
        /// Number of runs
        /// </summary>
        public int NoOfSamplesForAverage
        {
            get { return _noOfSamplesForAverage; }
        }

        /// <summary>
        /// Two averagings are equal when method, runs and time are equal.
        /// </summary>
        public bool Equals(IAveragingMethod other)
        {
            return other != null && other.AvgMethod == _avgMethod && other.TimeAvg == _timeAvg &&
                   other.NoOfSamplesForAverage == _noOfSamplesForAverage;
        }
    }
}
