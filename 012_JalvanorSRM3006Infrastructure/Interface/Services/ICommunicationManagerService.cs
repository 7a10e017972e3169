using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.Infrastructure.Interface.Services
{
    /// <summary>
    /// The link to the measuring device: the interface it is reached through, the reads of its
    /// memory and its options.
    /// </summary>
    public interface ICommunicationManagerService
    {
        /// <summary>Raised with each command sent to the device.</summary>
        event MessageHandler OnSendCommand;

        /// <summary>Raised with each reply received from the device.</summary>
        event MessageHandler OnReceivedCommand;

        event EventHandler<CommunicationManagerEventArgs> OnError;

        /// <summary>The interfaces the device can be reached through and the one selected.</summary>
        ICommunicationInterfaceSelector CommunicationSelector { get; }

        /// <summary>Details of the last error.</summary>
        string ErrorDetails { get; }

        bool CheckCalibrationIfNecessary();

        /// <summary>Reads the index of the device memory.</summary>
        IDatabaseBase ReadInfoMeasurements(ref CommunicationResult result);

        CommunicationResult ReadDeviceIdxInfoSubNodes(IMeasurementNewAlritra measurement);

        CommunicationResult ReadSubMeasurement(ISubMeasurementAlritra subMeasurement);

        CommunicationResult ReadMeasurementsComplete(List<IMeasurementNewAlritra> measurements, out List<IMeasurementNewAlritra> failedMeasurements);

        CommunicationResult ReadScreenshots(List<IMeasurementNewScreenshotAlritra> screenshots, out List<IMeasurementNewScreenshotAlritra> failedScreenshots);

        CommunicationResult ReadVoiceComment(IMeasurementNewAlritra measurement);

        bool GetAvailableOptions(ref List<DeviceOption> options, ref string errorMessage);

        bool ActivateOption(DeviceOption option, string code, ref string errorMessage);

        bool DeactivateOption(DeviceOption option, ref string errorMessage);
    }
}
