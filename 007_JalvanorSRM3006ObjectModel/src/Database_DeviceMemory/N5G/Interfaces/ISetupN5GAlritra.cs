using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces
{
    /// <summary>
    /// Setup for 5G NR sub-measurements. As for the other setups, the center frequency is set
    /// before the dependent values. SCS can only be assigned when IF3Firmware is On; 60, 120 and
    /// 240 kHz are used without the filter and 15 and 30 kHz with it.
    /// </summary>
    public interface ISetupN5GAlritra : IAveragingMethodAlritra, INoiseCapData, ITryParsePattern
    {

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
        /// SCS: Subcarrier spacing in Hz
        /// Could be 60 kHz, 120 kHz, 240 kHz when not using filter
        /// Could be 15 kHz, 30 kHz when using filter
        /// </summary>
        double Scs { get; }

        /// <summary>
        /// Assign SCS; (only if PXM FSW IF3Firmware = On)
        /// </summary>
        /// <param name="scs"></param>
        void SetScs(double scs);

        /// <summary>
        /// Assign SCS; (only if PXM FSW IF3Firmware = On)
        /// </summary>
        /// <param name="scs"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetScs(double scs);

        /// <summary>
        /// Sensitivity, with the same getter, Set and TrySet pattern as the other setup values.
        /// </summary>
        Sensitivity Sensitivity { get; }
        /// <summary>
        /// Assigns the sensitivity.
        /// </summary>
        void SetSensitivity(Sensitivity sensitivity);
        /// <summary>
        /// Returns false if the sensitivity cannot be assigned.
        /// </summary>
        bool TrySetSensitivity(Sensitivity sensitivity);
    }
}
