/*
 * Holds the scope-specific setup values on top of the shared SetupCommon part: center frequency,
 * Rbw, Vbw, the Vbw mode and trigger data. All are set once in a constructor and only read
 * afterwards. One constructor takes them ready made. The other pulls them from an
 * ISubMeasurementScopeAlritra record, which also serves as the base's common setup, and translates
 * its mode and edge values through SubMeasurementTypeConvert.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class SetupScope : SetupCommon, ISetupScope
    {
        private readonly double _fCent;
        private readonly double _rbw;
        private readonly double _vbw;
        private readonly VbwMode _vbwMode;
        private readonly ITriggerData _triggerData;

        public SetupScope(ISetupCommon aSetupCommon, double aFcent, double aRbw,
            double aVbw, VbwMode aVbwMode, ITriggerData aTriggerData)
            : base(aSetupCommon)
        {
            _fCent = aFcent;
            _rbw = aRbw;
            _vbw = aVbw;
            _vbwMode = aVbwMode;
            _triggerData = aTriggerData;
        }

        /// <summary>
        /// The record is passed to SetupCommon too, so one record supplies both the common and the
        /// scope-specific values.
        /// </summary>
        public SetupScope(ISubMeasurementScopeAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            _fCent = aSubMeasurementAlritra.FrequencyCenter;
            _rbw = aSubMeasurementAlritra.Rbw;
            _vbw = aSubMeasurementAlritra.Vbw;
            _vbwMode = SubMeasurementTypeConvert.GetVbwMode(aSubMeasurementAlritra.Vbwmode);

            // Trigger mode and edge are converted to model enums. Level, delay, date, time span
            // and time resolution are copied unchanged.
            _triggerData = new TriggerData(SubMeasurementTypeConvert.GetTriggerMode(aSubMeasurementAlritra.Triggermode),
                                            aSubMeasurementAlritra.TriggerLevel,
                                            aSubMeasurementAlritra.TriggerDelay,
                                            SubMeasurementTypeConvert.GetTriggerEdge(aSubMeasurementAlritra.Triggeredge),
                                            aSubMeasurementAlritra.TriggerDate,
                                            aSubMeasurementAlritra.TimeSpan,
                                            aSubMeasurementAlritra.TimeResolution);
        }

        public double Fcent
        {
            get { return _fCent; }
        }
        public double Rbw
        {
            get { return _rbw; }
        }
        public ITriggerData TriggerData
        {
            get { return _triggerData; }
        }
        public double Vbw
        {
            get { return _vbw; }
        }
        public VbwMode VbwMode
        {
            get { return _vbwMode; }
        }
    }
}
