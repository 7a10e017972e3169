using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces
{
    /// <summary>
    /// Setup of a level recorder sub-measurement. Each value has a getter, a Set method and a
    /// TrySet method that returns false instead of applying a rejected value, so callers that
    /// cannot handle failure should use TrySet. Because setting the center frequency also
    /// recomputes RBW, VBW, RMS averaging time and span in the modes listed below, any of those
    /// values set earlier may be overwritten, so the center frequency should be set first. The
    /// range comments disagree on the upper bound, 3.3 GHz for the getter and 3500 MHz for the
    /// setters, so the implementation decides which one applies. The Vbw value only counts while
    /// Vbwmode is On, which is why SetVbw takes the mode and the value together. RMS averaging time
    /// runs from 0.1 s to 10 s, and RBW from 1 Hz to 10 MHz.
    /// </summary>
    public interface ISetupLevelRecorderAlritra : IYDataAlritra, INoiseCapData, ITryParsePattern
    {

        #region Public members (property)

        /// <summary>
        /// Center frequency 
        /// Value range depending on device hardware
        /// <para>SRM3000 100 Hz to 3.3 GHz</para>
        /// <para>Modes of RecordingMode, which perform a manual modification</para>
        /// <para> - computation and assignment of RBW, VBW, RMSAVG Time, Span</para>
        /// <para> - before actual FrequencyCenter value is assigned.</para>
        /// <para>Mode SWEEP (OWS) additional members</para>
        /// <para>* SweepFormat.None</para>
        /// <para>- Setup_Recorder.System.SpanStart </para>
        /// <para>- Setup_Recorder.System.SpanStop</para>
        /// <para>* SweepFormat.Alritra Valuerange depending in hardware</para>
        /// <para> Else</para>
        /// <para>- Setup_Recorder.System.FrequencyStart </para>
        /// <para>- Setup_Recorder.System.FrequencyStop</para>
        /// <para>Additional for mode OWS</para>
        /// <para>* SweepFormat.Alritra Set as per SpanStart = FcenterLimitFlag.Min, SpanStop = FcenterLimitFlag.Max;</para>
        /// 
        /// </summary>
        double FrequencyCenter { get; }

        /// <summary>
        /// Assign center frequency 
        /// Value range depending on device hardware
        /// <para>SRM3000 100 Hz to 3500 MHz</para>
        /// <para>Modes of RecordingMode, which perform a manual modification</para>
        /// <para> - computation and assignment of RBW, VBW, RMSAVG Time, Span</para>
        /// <para> - before actual FrequencyCenter value is assigned.</para>
        /// <para>Mode SWEEP (OWS) additional members</para>
        /// <para>* SweepFormat.None</para>
        /// <para>- Setup_Recorder.System.SpanStart </para>
        /// <para>- Setup_Recorder.System.SpanStop</para>
        /// <para>* SweepFormat.Alritra Valuerange depending in hardware</para>
        /// <para> Else</para>
        /// <para>- Setup_Recorder.System.FrequencyStart </para>
        /// <para>- Setup_Recorder.System.FrequencyStop</para>
        /// <para>Additional for mode OWS</para>
        /// <para>* SweepFormat.Alritra Set as per SpanStart = FcenterLimitFlag.Min, SpanStop = FcenterLimitFlag.Max;</para>
        /// </summary>
        /// <param name="fcent"></param>
        void SetFrequencyCenter(double fcent);
        /// <summary>
        /// Assign center frequency 
        /// Value range depending on device hardware
        /// <para>SRM3000 100 Hz to 3500 MHz</para>
        /// <para>Modes of RecordingMode, which perform a manual modification</para>
        /// <para> - computation and assignment of RBW, VBW, RMSAVG Time, Span</para>
        /// <para> - before actual FrequencyCenter value is assigned.</para>
        /// <para>Mode SWEEP (OWS) additional members</para>
        /// <para>* SweepFormat.None</para>
        /// <para>- Setup_Recorder.System.SpanStart </para>
        /// <para>- Setup_Recorder.System.SpanStop</para>
        /// <para>* SweepFormat.Alritra Valuerange depending in hardware</para>
        /// <para> Else</para>
        /// <para>- Setup_Recorder.System.FrequencyStart </para>
        /// <para>- Setup_Recorder.System.FrequencyStop</para>
        /// <para>Additional for mode OWS</para>
        /// <para>* SweepFormat.Alritra Set as per SpanStart = FcenterLimitFlag.Min, SpanStop = FcenterLimitFlag.Max;</para>
        /// </summary>
        /// <param name="fcent"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetFrequencyCenter(double fcent);

        /// <summary>
        /// MBW Mode (NFA mode)
        /// Value range: 1 Hz .. 10 MHz
        /// </summary>
        double Rbw { get; }

        /// <summary>
        /// VBW mode (On or Off)
        /// </summary>
        OnOff Vbwmode { get; }
        /// <summary>
        /// VBW value (valid only if Vbwmode = On)
        /// Range 1 Hz .. 300 kHz
        /// </summary>
        double Vbw { get; }

        /// <summary>
        /// Assign mbw; (if PXM FSW IF3Firmware = On)
        /// Value range: 1 Hz .. 10 MHz
        /// </summary>
        /// <param name="rbw"></param>
        void SetRbw(double rbw);

        /// <summary>
        /// Assign mbw; (if PXM FSW IF3Firmware = On)
        /// Value range: 1 Hz .. 10 MHz
        /// </summary>
        /// <param name="rbw"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetRbw(double rbw);

        /// <summary>
        /// Assign vbw mode and vbw (if PXM FSW IF3Firmware = On)
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="vbw"></param>
        void SetVbw(OnOff mode, double vbw);

        /// <param name="mode"></param>
        /// <param name="vbw"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetVbw(OnOff mode, double vbw);

        /// <summary>
        /// RMS averaging method: Quasi-peak measurement value
        /// (U1, U2, VL, VU) will be measured 
        /// Measurment will be stopped after the specified time
        /// Value range: 0.1 s to 10 s
        /// </summary>
        double RmSavgTime { get; }

        /// <summary>
        /// RMS averaging method: Quasi-peak measurement value
        /// (U1, U2, VL, VU) will be measured 
        /// Measurment will be stopped after the specified time
        /// Value range: 0.1 s to 10 s
        /// </summary>
        /// <param name="rmSavgTime"></param>
        void SetRmSavgTime(double rmSavgTime);

        /// <summary>
        /// RMS averaging method: Quasi-peak measurement value
        /// (U1, U2, VL, VU) will be measured 
        /// Measurement will be stopped after the specified time
        /// Value range: 0.1 s to 10 s
        /// </summary>
        /// <param name="rmSavgTime"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetRmSavgTime(double rmSavgTime);

        #endregion
    }
}
