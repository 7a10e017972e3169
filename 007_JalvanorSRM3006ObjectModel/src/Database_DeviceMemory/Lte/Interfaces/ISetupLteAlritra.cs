using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces
{
    /// <summary>
    /// Setup for LTE sub-measurements. As in the level recorder, setting the center frequency also
    /// recomputes dependent values, so it comes before the others. RBW can only be assigned when
    /// IF3Firmware is On; otherwise it is fixed by the SCS table below.
    /// </summary>
    public interface ISetupLteAlritra : IPowerCorrection, IAveragingMethodAlritra, INoiseCapData, ITryParsePattern
    {
        /// <summary>
        /// Cell synchronisation method is performed by 
        /// hardware after a slot change i.e. after a reset.
        /// Default: OptFFT
        /// </summary>
        CellSync CellSync { get; set; }

        /// <summary>
        /// Cyclic Prefix Length is currently determined by hardware during cell synchronization
        /// Default CpLength.Normal
        /// </summary>
        CpLength CpLength { get; set; }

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
        /// Resolution bandwidth
        /// If PXM FSW IF3Firmware = Off Set as per
        /// <para> - LTE SCS = 15 kHz RBW = 600 kHz </para>
        /// <para> - LTE SCS = 30 kHz RBW = 600 kHz </para>
        /// <para> - LTE SCS = 60 kHz RBW = 600 kHz resolution</para>
        /// <para> - LTE LTEA SCS = 15 kHz RBW = 0.84 MHz resolution</para>
        /// <para> - LTE LTEA SCS = 30 kHz RBW = 1.68 MHz resolution</para>
        /// only
        /// 
        /// If PXM FSW IF3Firmware = On
        /// <para> - LTE SCS = 15 kHz RBW = 600 kHz</para>
        /// <para> - LTE SCS = 30 kHz RBW = 600 kHz </para>
        /// <para> - LTE SCS = 60 kHz RBW = 600 kHz </para>
        /// <para> - LTE LTEA SCS = 15 kHz RBW = 0.82 MHz resolution</para>
        /// <para> - LTE LTEA SCS = 30 kHz RBW = 1.62 MHz resolution</para>
        /// <para> - N5G SCS = 120+240 kHz RBW = 6.6 MHZ fixed</para>
        /// <para> - N5G User SCS = 15, 30 kHz RBW = 1 MHz </para>
        /// <para> - N5G User SCS = 60, 120, 240 kHz RBW = 6.6 MHz </para>
        /// </summary>
        double Rbw { get; }

        /// <summary>
        /// Assign RBW; (only if PXM FSW IF3Firmware = On)
        /// </summary>
        /// <param name="rbw"></param>
        void SetRbw(double rbw);

        /// <summary>
        /// Assign RBW; (only if PXM FSW IF3Firmware = On)
        /// </summary>
        /// <param name="rbw"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetRbw(double rbw);

        /// <summary>
        /// Assigns the power correction factor and whether it is applied
        /// </summary>
        /// <param name="correctionFactor"></param>
        /// <param name="isCorrectionOn"></param>
        /// <returns>true if assignment was ok</returns>
        bool TrySetCorrectionFactor(float correctionFactor, bool isCorrectionOn);
    }
}
