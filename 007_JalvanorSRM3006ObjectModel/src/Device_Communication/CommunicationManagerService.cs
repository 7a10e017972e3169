/*
 * Links the program's read and option requests to the device over the interface chosen in
 * CommunicationInterfaceSelector. Calls that talk to the device open that interface, run their
 * command lists through Execute and close the interface in a finally block, a nested
 * ReadVoiceComment excepted. Execute builds one CommandListExecuter per list, forwards its
 * messages to OnSendCommand and OnReceivedCommand, and raises OnError on failure. It also records
 * in _lastExecutionAborted whether the list was stopped, which the loop methods use to tell a
 * broken link from one bad dataset. _session and _deviceMemory carry results of earlier calls into
 * later ones.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.Configuration;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData.SetCommands;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// The device link of the program. Each call opens the selected interface, switches the
    /// device to remote, runs its command lists through CommandListExecuter, switches remote off
    /// and closes the interface again. The device memory read last (ReadInfoMeasurements) is the
    /// one whose events report the later reads.
    /// </summary>
    public class CommunicationManagerService : ICommunicationManagerService
    {
        /// <summary>
        /// Sub-dataset that holds a screenshot's image; ReadScreenshots judges each screenshot by
        /// this one alone.
        /// </summary>
        private const int ScreenshotSubindex = 1;

        private readonly ICommunicationInterfaceSelector _communicationSelector;
        /// <summary>
        /// Set only by ReadInfoMeasurements once the index is sorted in; while it is null every
        /// read skips its notifications.
        /// </summary>
        private DeviceMemory _deviceMemory;
        /// <summary>
        /// Session whose device info was read; kept only on success, it lets
        /// CheckCalibrationIfNecessary answer without talking to the device.
        /// </summary>
        private Session _session;
        private string _errorDetails = string.Empty;
        /// <summary>
        /// Written by every Execute; true when the executer stopped the list, so callers in a loop
        /// can stop instead of going on to the next item.
        /// </summary>
        private bool _lastExecutionAborted;

        public event MessageHandler OnSendCommand;
        public event MessageHandler OnReceivedCommand;
        public event EventHandler<CommunicationManagerEventArgs> OnError;

        public CommunicationManagerService()
        {
            _communicationSelector = new CommunicationInterfaceSelector();
        }

        public ICommunicationInterfaceSelector CommunicationSelector
        {
            get { return _communicationSelector; }
        }

        /// <summary>
        /// The device error of the last failed option call, as " (name)"; empty otherwise.
        /// </summary>
        public string ErrorDetails
        {
            get { return _errorDetails; }
        }

        /// <summary>
        /// Reads the device info, the free memory and the index of the data logger into a new
        /// device memory. Null when nothing could be read; an index with faulty entries is
        /// returned with the result text ID_ErrorReadingMeasurements.
        /// </summary>
        public IDatabaseBase ReadInfoMeasurements(ref CommunicationResult result)
        {
            // The caller's result object is replaced, so nothing from an earlier call survives in
            // it.
            result = new CommunicationResult();
            // Opened before the try, so the finally only closes an interface whose Open call
            // returned.
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                Session session = new Session();
                string error;
                // Success is judged by IsDeviceInfoRead, not by Execute's return: a list that
                // fails after the info was stored still goes on.
                Execute(new DeviceInfoCommandListCreator().GetCommandList(session), commInterface, out error);
                if (!session.VersionInfo.IsDeviceInfoRead)
                {
                    SetFailure(result, error);
                    // Remote is switched off here before returning; the interface itself is closed
                    // by the finally.
                    SwitchRemoteOff(commInterface);
                    return null;
                }
                _session = session;

                DeviceMemory deviceMemory = new DeviceMemory();
                // The setters are reached through IDeviceMemoryInternal; the session's serial
                // number, model and calibration date are passed in that order.
                IDeviceMemoryInternal deviceInfo = deviceMemory;
                deviceInfo.TrySetDeviceInfo(session.VersionInfo.SerialNumber, session.VersionInfo.Model, session.VersionInfo.CalibrationDate);
                deviceInfo.TrySetFreeMemory(session.FreeMemory.FreeMemory);

                GetDataSetIndexCmd indexCmd = new GetDataSetIndexCmd(session.VersionInfo.SerialNumber);
                Execute(NewList(indexCmd), commInterface, out error);
                // Remote goes off as soon as the index is in, before the entries are sorted
                // locally; a failure of this step only reaches OnError.
                SwitchRemoteOff(commInterface);
                // Only an empty index with an error text fails; 0 entries with an empty error
                // string run on and return an empty memory with Result true.
                if (indexCmd.Measurements.Count == 0 && !string.IsNullOrEmpty(error))
                {
                    SetFailure(result, error);
                    return null;
                }

                bool allEntriesOk = true;
                foreach (IMeasurementNewAlritra measurement in indexCmd.Measurements)
                {
                    // Each entry lands in exactly one collection: screenshots in Screenshots, all
                    // others in Measurements; the TryAdd results are not used.
                    IMeasurementNewScreenshotAlritra screenshot = measurement as IMeasurementNewScreenshotAlritra;
                    if (screenshot != null)
                    {
                        ((ScreenshotCollection)deviceMemory.Screenshots).TryAdd(screenshot);
                    }
                    else
                    {
                        ((MeasurementCollection)deviceMemory.Measurements).TryAdd(measurement);
                    }
                    // One faulty entry fails the whole result, yet every entry is still added and
                    // the memory is returned.
                    allEntriesOk = allEntriesOk && measurement.IsMeasurementFrameOk;
                }
                // Stored before the notification, so all later reads notify this memory.
                _deviceMemory = deviceMemory;
                deviceMemory.NotifyInfoMeasurementsRead();

                if (!allEntriesOk)
                {
                    SetFailure(result, LanguagePicker.Instance.GetValueForID("ID_ErrorReadingMeasurements"));
                }
                else
                {
                    result.Result = true;
                }
                return deviceMemory;
            }
            finally
            {
                // Runs on every path, including the early null return and exceptions.
                commInterface.Close();
            }
        }

        /// <summary>
        /// True when the calibration data of the device are known; reads the device info when
        /// they are not.
        /// </summary>
        public bool CheckCalibrationIfNecessary()
        {
            // A session with the device info already read answers at once, without opening the
            // interface.
            if (_session != null && _session.VersionInfo.IsDeviceInfoRead)
            {
                return true;
            }
            Session session = new Session();
            // Unlike ReadInfoMeasurements, this session has UseRemoteOnOffForTimeAdjuster set
            // before its list is built.
            session.UseRemoteOnOffForTimeAdjuster = true;
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                // The error text is discarded here; failures still reach OnError through Execute,
                // and the outcome is read from the session below.
                Execute(new DeviceInfoCommandListCreator().GetCommandList(session), commInterface, out error);
            }
            finally
            {
                commInterface.Close();
            }
            // A failed check leaves _session as it was.
            if (!session.VersionInfo.IsDeviceInfoRead)
            {
                return false;
            }
            _session = session;
            return true;
        }

        /// <summary>
        /// Reads type, storing mode and date of every sub-dataset of the measurement.
        /// </summary>
        public CommunicationResult ReadDeviceIdxInfoSubNodes(IMeasurementNewAlritra measurement)
        {
            CommunicationResult result = new CommunicationResult();
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                // Without remote the reads are not tried; the finally still closes the interface.
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    SetFailure(result, error);
                    return result;
                }
                bool ok = ReadInfoSubMeasurements(measurement, commInterface, out error);
                // Remote goes off whether or not the reads succeeded, and before the result is
                // set.
                SwitchRemoteOff(commInterface);
                if (!ok)
                {
                    SetFailure(result, error);
                    return result;
                }
                result.Result = true;
                return result;
            }
            finally
            {
                commInterface.Close();
            }
        }

        /// <summary>
        /// Reads the complete dataset; the device memory then reports it through SubDataRead.
        /// </summary>
        public CommunicationResult ReadSubMeasurement(ISubMeasurementAlritra subMeasurement)
        {
            CommunicationResult result = new CommunicationResult();
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    SetFailure(result, error);
                    return result;
                }
                // Execute's return is not used; the sub-measurement's IsSubDataValid decides, and
                // error then only supplies the text.
                Execute(NewList(new GetCompleteDataSetCmd(subMeasurement)), commInterface, out error);
                SwitchRemoteOff(commInterface);
                if (!subMeasurement.IsSubDataValid)
                {
                    SetFailure(result, error);
                    return result;
                }
                result.Result = true;
            }
            finally
            {
                commInterface.Close();
            }
            // Reached only on success, since every failure returns inside the try; the
            // notification comes after the interface is closed.
            if (_deviceMemory != null)
            {
                _deviceMemory.NotifySubDataRead(subMeasurement.GetParentMeasurement(), subMeasurement);
            }
            return result;
        }

        /// <summary>
        /// Reads the sub-dataset infos (where missing) and every dataset not read yet. The result
        /// fails only when the communication broke off; measurements with a dataset that could
        /// not be read are listed in failedMeasurements.
        /// </summary>
        public CommunicationResult ReadMeasurementsComplete(List<IMeasurementNewAlritra> measurements, out List<IMeasurementNewAlritra> failedMeasurements)
        {
            failedMeasurements = new List<IMeasurementNewAlritra>();
            CommunicationResult result = new CommunicationResult();
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    SetFailure(result, error);
                    return result;
                }
                // Single failures are collected and the loop goes on; only an aborted execution
                // ends the call. Example: three measurements, the second with a dataset that could
                // not be read on a live link, give one failed entry and Result true.
                foreach (IMeasurementNewAlritra measurement in measurements)
                {
                    if (!ReadMeasurementComplete(measurement, commInterface, out error))
                    {
                        failedMeasurements.Add(measurement);
                        // Holds the value of the most recent Execute, which may come from an
                        // earlier step when ReadMeasurementComplete ran no command for this
                        // measurement.
                        if (_lastExecutionAborted)
                        {
                            SetFailure(result, error);
                            return result;
                        }
                    }
                }
                SwitchRemoteOff(commInterface);
                result.Result = true;
                return result;
            }
            finally
            {
                commInterface.Close();
            }
        }

        /// <summary>
        /// Reads the images of the screenshots. As ReadMeasurementsComplete, the result fails only
        /// when the communication broke off.
        /// </summary>
        public CommunicationResult ReadScreenshots(List<IMeasurementNewScreenshotAlritra> screenshots, out List<IMeasurementNewScreenshotAlritra> failedScreenshots)
        {
            failedScreenshots = new List<IMeasurementNewScreenshotAlritra>();
            CommunicationResult result = new CommunicationResult();
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    SetFailure(result, error);
                    return result;
                }
                foreach (IMeasurementNewScreenshotAlritra screenshot in screenshots)
                {
                    // Null entries are passed over and not counted as failed.
                    if (screenshot == null)
                    {
                        continue;
                    }
                    Execute(NewList(new GetScreenshotCmd(screenshot)), commInterface, out error);
                    ISubMeasurementAlritra subMeasurement = screenshot.GetSubmeasurement(ScreenshotSubindex);
                    // Success means the image sub-dataset was read; Execute's own return is not
                    // used.
                    if (subMeasurement.IsSubDataReadAlritra)
                    {
                        // The flag and the notification are set only for a screenshot whose image
                        // arrived.
                        screenshot.IsInfoSubMeasurementsRead = true;
                        if (_deviceMemory != null)
                        {
                            _deviceMemory.NotifySubDataRead(screenshot, subMeasurement);
                        }
                        continue;
                    }
                    failedScreenshots.Add(screenshot);
                    if (_lastExecutionAborted)
                    {
                        SetFailure(result, error);
                        return result;
                    }
                }
                SwitchRemoteOff(commInterface);
                result.Result = true;
                return result;
            }
            finally
            {
                commInterface.Close();
            }
        }

        /// <summary>
        /// Reads the voice comment into VoiceCommentSoundData. Asked for while a read holds the
        /// interface open (a dataset that ReadMeasurementsComplete reports is shown), it leaves
        /// the interface open and the device in remote for that read.
        /// </summary>
        public CommunicationResult ReadVoiceComment(IMeasurementNewAlritra measurement)
        {
            CommunicationResult result = new CommunicationResult();
            // Taken before OpenSelectedInterface, so it tells whether another call already had the
            // interface open.
            bool readInProgress = _communicationSelector.SelectedInterface.IsOpen;
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    SetFailure(result, error);
                    return result;
                }
                // Cleared first, so stale sound data from an earlier read cannot pass the null
                // check below.
                measurement.VoiceCommentSoundData = null;
                Execute(NewList(new GetVoiceCommentCmd(measurement)), commInterface, out error);
                // Inside a running read the device stays in remote and the interface stays open
                // for the outer call.
                if (!readInProgress)
                {
                    SwitchRemoteOff(commInterface);
                }
                if (measurement.VoiceCommentSoundData == null)
                {
                    SetFailure(result, error);
                    return result;
                }
                measurement.IsVoiceCommentRead = true;
                result.Result = true;
                return result;
            }
            finally
            {
                // Only the call that opened the interface closes it.
                if (!readInProgress)
                {
                    commInterface.Close();
                }
            }
        }

        public bool GetAvailableOptions(ref List<DeviceOption> options, ref string errorMessage)
        {
            // A fresh list is filled by the command, so options is left untouched when the call
            // fails.
            List<DeviceOption> deviceOptions = new List<DeviceOption>();
            GetOptionsCmd command = new GetOptionsCmd(deviceOptions);
            if (!ExecuteOptionCommand(command, ref errorMessage))
            {
                return false;
            }
            options = deviceOptions;
            return true;
        }

        /// <summary>
        /// The device checks the code; a refused code comes back as the device's error.
        /// </summary>
        public bool ActivateOption(DeviceOption option, string code, ref string errorMessage)
        {
            // A refused code returns false, with ErrorDetails holding the device's error name.
            return ExecuteOptionCommand(new ActivateOptionCmd(option, code), ref errorMessage);
        }

        public bool DeactivateOption(DeviceOption option, ref string errorMessage)
        {
            return ExecuteOptionCommand(new DeactivateOptionCmd(option), ref errorMessage);
        }

        /// <summary>
        /// Reads the sub-dataset infos that are missing, then the datasets not read yet.
        /// </summary>
        private bool ReadMeasurementComplete(IMeasurementNewAlritra measurement, ICommunicationInterface commInterface, out string error)
        {
            error = string.Empty;
            // The info request runs only when it is missing; when it fails, no dataset is asked
            // for.
            if (!measurement.IsInfoSubMeasurementsRead && !ReadInfoSubMeasurements(measurement, commInterface, out error))
            {
                return false;
            }
            ICommandList commands = new CommandList();
            for (int subindex = 1; subindex <= measurement.NumberSubindices; subindex++)
            {
                ISubMeasurementAlritra subMeasurement = measurement.GetSubmeasurement(subindex);
                // Only sub-datasets that exist, have a sound frame and are not read yet are
                // requested, all in one list.
                if (subMeasurement != null && subMeasurement.IsMeasurementFrameOk && !subMeasurement.IsSubDataReadAlritra)
                {
                    commands.Add(new GetCompleteDataSetCmd(subMeasurement));
                }
            }
            // With nothing to request, Execute is skipped, so error and _lastExecutionAborted keep
            // their earlier values.
            if (commands.Count > 0)
            {
                Execute(commands, commInterface, out error);
            }
            // The result needs a sound measurement frame and every sub-dataset read; every read
            // sub-dataset is notified, including those read on earlier calls. Example: three
            // subindices with two read give false and two notifications.
            bool ok = measurement.IsMeasurementFrameOk;
            for (int subindex = 1; subindex <= measurement.NumberSubindices; subindex++)
            {
                ISubMeasurementAlritra subMeasurement = measurement.GetSubmeasurement(subindex);
                ok = ok && subMeasurement != null && subMeasurement.IsSubDataReadAlritra;
                if (subMeasurement != null && subMeasurement.IsSubDataReadAlritra && _deviceMemory != null)
                {
                    _deviceMemory.NotifySubDataRead(measurement, subMeasurement);
                }
            }
            return ok;
        }

        /// <summary>
        /// Reads the infos of the sub-datasets the measurement does not hold yet; each creates its
        /// sub-measurement, flagged when its info was faulty. True when all are there and fine.
        /// </summary>
        private bool ReadInfoSubMeasurements(IMeasurementNewAlritra measurement, ICommunicationInterface commInterface, out string error)
        {
            error = string.Empty;
            ICommandList commands = new CommandList();
            for (int subindex = 1; subindex <= measurement.NumberSubindices; subindex++)
            {
                // Only sub-measurements the measurement does not hold yet are requested.
                if (measurement.GetSubmeasurement(subindex) == null)
                {
                    commands.Add(new GetInfoSubDataSetCmd(measurement, subindex));
                }
            }
            if (commands.Count > 0)
            {
                Execute(commands, commInterface, out error);
            }

            bool allRead = true;
            bool allOk = true;
            for (int subindex = 1; subindex <= measurement.NumberSubindices; subindex++)
            {
                ISubMeasurementAlritra subMeasurement = measurement.GetSubmeasurement(subindex);
                // allRead only needs each sub-measurement to exist, allOk also needs a sound
                // frame. Example: three present with one faulty sets IsInfoSubMeasurementsRead and
                // notifies, yet returns false, so that info is not asked for again.
                allRead = allRead && subMeasurement != null;
                allOk = allOk && subMeasurement != null && subMeasurement.IsMeasurementFrameOk;
            }
            if (allRead)
            {
                measurement.IsInfoSubMeasurementsRead = true;
                if (_deviceMemory != null)
                {
                    _deviceMemory.NotifyInfoSubmeasurementsRead(measurement);
                }
            }
            return allRead && allOk;
        }

        private bool ExecuteOptionCommand(ICommand command, ref string errorMessage)
        {
            // Cleared at the start, so it stays empty unless this call fails with a device error
            // code.
            _errorDetails = string.Empty;
            ICommunicationInterface commInterface = OpenSelectedInterface();
            try
            {
                string error;
                if (!SwitchRemoteOn(commInterface, out error))
                {
                    errorMessage = error;
                    return false;
                }
                // Here Execute's return is the verdict, unlike the reads.
                bool ok = Execute(NewList(command), commInterface, out error);
                SwitchRemoteOff(commInterface);
                if (!ok)
                {
                    // A device error is kept as its enum name in parentheses with a leading space,
                    // ready to append to a message; a failure with ECNoError leaves ErrorDetails
                    // empty.
                    if (command.ErrorCode != ErrorCode.ECNoError)
                    {
                        _errorDetails = " (" + command.ErrorCode + ")";
                    }
                    errorMessage = error;
                    return false;
                }
                return true;
            }
            finally
            {
                commInterface.Close();
            }
        }

        private bool SwitchRemoteOn(ICommunicationInterface commInterface, out string error)
        {
            // Returns Execute's verdict; on failure error holds the executer's text, and OnError
            // has already fired.
            return Execute(NewList(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.On))), commInterface, out error);
        }

        /// <summary>
        /// Gives the keys back to the user; a failure here only goes to OnError.
        /// </summary>
        private void SwitchRemoteOff(ICommunicationInterface commInterface)
        {
            // Nothing is sent on a closed interface, which would only fail again and raise a
            // second OnError.
            if (!commInterface.IsOpen)
            {
                return;
            }
            string error;
            Execute(NewList(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.Off))), commInterface, out error);
        }

        /// <summary>
        /// Runs the list. False, with the executer's message in error, when the interface was not
        /// open, a command timed out, the user canceled or a reply was refused.
        /// </summary>
        private bool Execute(ICommandList commands, ICommunicationInterface commInterface, out string error)
        {
            // A new executer per list; the handlers are detached afterwards, and removal with new
            // delegates works because delegates compare equal by target and method.
            ICommandListExecuter executer = new CommandListExecuter(commands, commInterface);
            executer.OnMessageSent += new MessageHandler(Executer_OnMessageSent);
            executer.OnMessageReceived += new MessageHandler(Executer_OnMessageReceived);
            bool ok = executer.StartExecuting();
            executer.OnMessageSent -= new MessageHandler(Executer_OnMessageSent);
            executer.OnMessageReceived -= new MessageHandler(Executer_OnMessageReceived);
            // the executer stops a list only when the interface is closed, a command timed out
            // or the user canceled
            _lastExecutionAborted = !ok;

            // Success needs both a finished run and an empty message: a refused reply fails the
            // call without marking it aborted.
            error = executer.LastErrorMessage;
            if (ok && string.IsNullOrEmpty(error))
            {
                return true;
            }
            // The interface's own error is appended only when it is closed and has one, giving the
            // executer's text, a space, then the interface's text.
            if (!commInterface.IsOpen && !string.IsNullOrEmpty(commInterface.LastError))
            {
                error = error + " " + commInterface.LastError;
            }
            // Copied to a local so an unsubscribe between check and call cannot leave a null
            // delegate.
            EventHandler<CommunicationManagerEventArgs> handler = OnError;
            if (handler != null)
            {
                handler(this, new CommunicationManagerEventArgs(error));
            }
            return false;
        }

        private ICommunicationInterface OpenSelectedInterface()
        {
            ICommunicationInterface commInterface = _communicationSelector.SelectedInterface;
            commInterface.Open();
            return commInterface;
        }

        private static ICommandList NewList(ICommand command)
        {
            ICommandList commands = new CommandList();
            commands.Add(command);
            return commands;
        }

        /// <summary>
        /// Every failed read gets the same dataset-read caption; the text is the error, or a
        /// generic text when the error is empty.
        /// </summary>
        private static void SetFailure(CommunicationResult result, string error)
        {
            result.Result = false;
            result.Message.Caption = LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedCaption");
            result.Message.Text = string.IsNullOrEmpty(error) ? LanguagePicker.Instance.GetValueForID("ID_ReadDatasetInfoFromDeviceFailedText") : error;
        }

        /// <summary>
        /// Relays each message sent by the current executer to OnSendCommand, with the same local
        /// copy as in Execute.
        /// </summary>
        private void Executer_OnMessageSent(string message)
        {
            MessageHandler handler = OnSendCommand;
            if (handler != null)
            {
                handler(message);
            }
        }

        /// <summary>
        /// Relays each reply received by the current executer to OnReceivedCommand.
        /// </summary>
        private void Executer_OnMessageReceived(string message)
        {
            MessageHandler handler = OnReceivedCommand;
            if (handler != null)
            {
                handler(message);
            }
        }
    }
}
