using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces
{
    /// <summary>
    /// 5G NR sub-measurement. The same count rule as for LTE applies: index 0 of the first trace is
    /// the sum, so the trace holds one more entry than there are common values. For OWS, the signal
    /// count is valid only on the server side and is no longer valid after saving to or reading
    /// from the device.
    /// </summary>
    public interface ISubMeasurementN5GAlritra: ISubMeasurementAlritra, ISetupN5GAlritra
    {
        /// <summary>
        /// Collection of traces of a submeasurement.
        /// </summary>
        ITraceCollectionN5GAlritra TraceCollection
        {
            // Read-only for callers.
            get;
        }

        /// <summary>
        /// Get number of signals which were found during signal search (the compute).
        /// <para> A valid value different to 0 if available after input of</para>
        /// <para> Compute signal search.</para>
        /// <para> And</para>
        /// <para> A valid value for the n transmitters</para>
        /// <para> - Single-time: A valid values always in regards to server and device</para>
        /// <para> - OWS:        A valid value only in regards to server. After saving to device or reading from device not valid.</para>
        /// <para> In case of SRM3006 not used; else used for data evaluation only</para>
        /// </summary>
        int NoOfSignalsUsed { get; set; }

        /// <summary>
        /// Set noOfValues (NIt) of the traces and the nlcx trace 
        /// TraceString from 0 .,,MaxTraces, MaxValues
        /// Does not expand collection.
        /// <para>Important: Do not add additional values since the first trace</para>
        /// <para>counts as total value.</para>
        /// </summary>
        /// <param name="noOfValues"></param>
        /// <returns>True if operation was ok</returns>
        bool TrySetNoOfValues(int noOfValues);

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
        ///              <para> Carefull: Do not add one value more in TString. The first occurrescence (Index 0) is the sum of all transmitters</para>
        ///        <para> </para>
        ///      
        ///     INFO: One GAP and one None Signal is always excluded; 
        ///     You can set min and max:  
        /// Adds the common LTE or N5G parameters for the single transmitter.
        /// </summary>
        /// <param name="commonN5GValue"></param>
        void AddCommonValue(ITraceCommonValueN5GAlritra commonN5GValue);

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
        ///              <para> Carefull: Do not add one value more in TString. The first occurrescence (Index 0) is the sum of all transmitters</para>
        ///        <para> </para>
        ///      
        ///     INFO: One GAP and one None Signal is always excluded; 
        ///     You can set min and max:  
        /// Adds the common LTE or N5G parameters for the single transmitter.
        /// </summary>
        /// <param name="commonN5GValue"></param>
        bool TryAddCommonValue(ITraceCommonValueN5GAlritra commonN5GValue);

        /// <summary>
        /// Used after compute Signalsearch. Use property NoOfSignals to get size.
        /// </summary>
        System.Collections.Generic.List<ITraceCommonValueN5GAlritra> CommonValues { get;}

        /// <summary>
        /// Assigns cellID
        /// </summary>
        /// <param name="cellID"></param>
        /// <returns>True if assignment was ok</returns>
        bool TrySetCellID(int cellID);
    }
}
