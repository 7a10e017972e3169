using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces
{
    /// <summary>
    /// LTE sub-measurement. The rule for manual setup is that CommonValues and the first trace must
    /// hold the same number of transmitters. Index 0 of the trace is the sum over all transmitters,
    /// so it is not counted as a transmitter. NoOfSignals is not increased when common values are
    /// added by hand. The maximum is 4 transmitters for CfgLTE and 12 for CfgLTEA, so for example 3
    /// transmitters give 3 common values and 4 trace entries including the sum.
    /// </summary>
    public interface ISubMeasurementLteAlritra: ISubMeasurementAlritra, ISetupLteAlritra
    {
        /// <summary>
        /// Collection of traces of a submeasurement.
        /// </summary>
        ITraceCollectionLteAlritra TraceCollection
        {
            // Read-only for callers.
            get;
        }

        /// <summary>
        /// Get number of signals to work on.
        /// <para>Set after signal search compuation of LTE, N5G</para>
        /// <para>Set must be causally correct for USB transfer to device. The device</para>
        /// <para>computes additional values after the USB transfer is completed.</para>
        /// </summary>
        int NoOfSignals { get; set; }

        /// <summary>
        /// Adds the common LTE or N5G parameters for the single transmitter.
        /// <para> Can be ignored for compute signal search (TString.signals is standard).</para>
        /// <para> Must be done if subMeasurement is created by xml file or checkbox signals1
        /// if first file is loaded and changed.</para>
        /// In case xml or direct access to measurement->commonValue
        ///        <para> - Do not increase NoOfSignals </para>
        ///        <para> - Add a valid commonValue of type ITraceCommonLteValueAlritra if PhyType=LTE or </para>
        ///              <para>of type ITraceCommonN5GValueAlritra if PhyType=N5G</para>
        ///        <para> - Add the same amount of values in the first trace (Index 1) of TString</para>
        ///              <para> Carefull: Do not add one value more in TString. The first occurence (Index 0) is the sum of all transmitters</para>
        ///        <para> </para>
        ///        
        ///     INFO: One None Signal is always excluded (analog boradcast); 
        ///     You can set min and max: 
        /// SRM3008 - CfgLTE:  0 .. 4
        /// SRM3008 - CfgLTEA: 0 .. 12
        /// </summary>
        /// <param name="commonLteValue"></param>
        void AddCommonValue(ITraceCommonLteValueAlritra commonLteValue);

        /// <summary>
        /// Adds the common LTE or N5G parameters for the single transmitter.
        /// <para> Can be ignored for compute signal search (TString.signals is standard).</para>
        /// <para> Must be done if subMeasurement is created by xml file or checkbox signals1
        /// if first file is loaded and changed.</para>
        /// In case xml or direct access to measurement->commonValue
        ///        <para> - Do not increase NoOfSignals </para>
        ///        <para> - Add a valid commonValue of type ITraceCommonLteValueAlritra if PhyType=LTE or </para>
        ///              <para>of type ITraceCommonN5GValueAlritra if PhyType=N5G</para>
        ///        <para> - Add the same amount of values in the first trace (Index 1) of TString</para>
        ///              <para> Carefull: Do not add one value more in TString. The first occurence (Index 0) is the sum of all transmitters</para>
        ///        <para> </para>
        ///        
        ///     INFO: One None Signal is always excluded (analog boradcast); 
        ///     You can set min and max: 
        /// SRM3008 - CfgLTE:  0 .. 4
        /// SRM3008 - CfgLTEA: 0 .. 12
        /// </summary>
        /// <param name="commonLteValue"></param>
        /// <returns>If error or precondition failed</returns>
        bool TryAddCommonValue(ITraceCommonLteValueAlritra commonLteValue);

        /// <summary>
        /// List of common LTE or N5G parameters for upteo 12 transmitters
        /// </summary>
        List<ITraceCommonLteValueAlritra> CommonValues { get; }
    }
}
