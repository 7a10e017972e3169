using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Parameters common to all traces of a dataset: sweep counter, sweep time and averaging
    /// progress.
    /// </summary>
    [Serializable]
    public class TraceCollectionParams : ITraceCollectionParams
    {
        private readonly uint _sweepCounter;
        private readonly long _sweepTime;
        private readonly long _averageProgress;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParams(long aAverageProgress, uint aSweepCounter, long aSweepTime)
        {
            _averageProgress = aAverageProgress;
            _sweepCounter = aSweepCounter;
            _sweepTime = aSweepTime;
        }

        /// <summary>
        /// Number of sweeps
        /// </summary>
        public uint SweepCounter
        {
            get { return _sweepCounter; }
        }

        /// <summary>
        /// Sweep time
        /// </summary>
        public long SweepTime
        {
            get { return _sweepTime; }
        }

        /// <summary>
        /// Averaging progress
        /// </summary>
        public long AverageProgress
        {
            get { return _averageProgress; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a spectrum dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsSpectrum : TraceCollectionParams, ITraceCollectionParamsSpectrum
    {
        private readonly double _deltaFrequency;
        private readonly long _numberSpatialAverages;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsSpectrum(double aDeltaFrequency, long aNumberSpatialAverages, long aAverageProgress,
            uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
            _deltaFrequency = aDeltaFrequency;
            _numberSpatialAverages = aNumberSpatialAverages;
        }

        /// <summary>
        /// Frequency step between two trace values
        /// </summary>
        public double DeltaFrequency
        {
            get { return _deltaFrequency; }
        }

        /// <summary>
        /// Number of spatial averages
        /// </summary>
        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a scope dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsScope : TraceCollectionParams, ITraceCollectionParamsScope
    {
        private readonly int _maxNumberOfValues;
        private readonly TriggerState _triggerState;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsScope(int aMaxNumberOfValues, TriggerState aTriggerState)
            : base(0, 0, 0)
        {
            _maxNumberOfValues = aMaxNumberOfValues;
            _triggerState = aTriggerState;
        }

        /// <summary>
        /// Number of values the scope shows
        /// </summary>
        public int MaxNumberOfValues
        {
            get { return _maxNumberOfValues; }
        }

        /// <summary>
        /// Trigger state at storing time
        /// </summary>
        public TriggerState Triggerstate
        {
            get { return _triggerState; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a safety evaluation dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsSafety : TraceCollectionParams, ITraceCollectionParamsSafety
    {
        private readonly long _numberSpatialAverages;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsSafety(long aNumberSpatialAverages, long aAverageProgress, uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
            _numberSpatialAverages = aNumberSpatialAverages;
        }

        /// <summary>
        /// Number of spatial averages
        /// </summary>
        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a condensed safety evaluation dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsSafetyCon : TraceCollectionParams, ITraceCollectionParamsSafetyCon
    {
        private readonly IList<IServiceInfoOfServiceWithinGroup> _groupOfServices;
        private readonly long _numberSpatialAverages;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsSafetyCon(IList<IServiceInfoOfServiceWithinGroup> aGroupOfServices, long aNumberSpatialAverages,
            long aAverageProgress, uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
            _groupOfServices = aGroupOfServices;
            _numberSpatialAverages = aNumberSpatialAverages;
        }

        /// <summary>
        /// The services with the index of the group each belongs to
        /// </summary>
        public IList<IServiceInfoOfServiceWithinGroup> GroupOfServices
        {
            get { return _groupOfServices; }
        }

        /// <summary>
        /// Number of spatial averages
        /// </summary>
        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a level recorder dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsLevelRecorder : TraceCollectionParams, ITraceCollectionParamsLevelRecorder
    {
        private readonly long _numberSpatialAverages;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsLevelRecorder(long aNumberSpatialAverages, long aAverageProgress, uint aSweepCounter)
            : base(aAverageProgress, aSweepCounter, 0)
        {
            _numberSpatialAverages = aNumberSpatialAverages;
        }

        /// <summary>
        /// Number of spatial averages
        /// </summary>
        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }
    }

    /// <summary>
    /// Parameters common to all traces of a UMTS dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsUmts : TraceCollectionParams, ITraceCollectionParamsUmts
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsUmts(long aAverageProgress, uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
        }
    }

    /// <summary>
    /// Parameters common to all traces of an LTE dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsLte : TraceCollectionParams, ITraceCollectionParamsLte
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsLte(long aAverageProgress, uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
        }
    }

    /// <summary>
    /// Parameters common to all traces of a 5G NR dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionParamsN5G : TraceCollectionParams, ITraceCollectionParamsN5G
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TraceCollectionParamsN5G(long aAverageProgress, uint aSweepCounter, long aSweepTime)
            : base(aAverageProgress, aSweepCounter, aSweepTime)
        {
        }
    }
}
