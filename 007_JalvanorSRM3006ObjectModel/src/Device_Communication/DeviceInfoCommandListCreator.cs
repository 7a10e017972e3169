using System;
using System.Collections.Generic;
using System.Linq;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.GeneralFunctionsAndData.SetCommands;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.SystemAndDeviceSettings;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands;
using Alritra.Logging;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Builds ordered command lists for a session; the order of entries is the order in which they
    /// are sent to the device.
    /// </summary>
    public class DeviceInfoCommandListCreator : CommandListCreatorBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceInfoCommandListCreator()
            : base()
        {
        }

        /// <summary>
        /// Creates a command list for the commands to query identification and basic system and device info.
        /// </summary>
        /// <param name="session">The object which holds the complete information about the state during a communication process with a device.
        /// Mainly the DTO's for the values from the device</param>
        /// <returns>A list with commands for querying the identification strings</returns>
        public ICommandList GetCommandList(Session session)
        {
            WriteBuildInfoRequestInfo(this);
            ICommandList deviceInfoCommands = new CommandList();

            //First things first (1): Switch to remote scpi command set
            deviceInfoCommands.Add(new GetRemoteCmd(session.RemoteCmdDTO));
            // The shared RemoteCmdDTO is switched to On here, so the following SetRemoteCmd sends
            // On, and the session keeps that state for later lists.
            session.RemoteCmdDTO.Remote = RemoteOnOff.On;
            deviceInfoCommands.Add(new SetRemoteCmd(session.RemoteCmdDTO));

            //First things first (2): The general device info
            deviceInfoCommands.Add(new GetDeviceInfoCmd(session.VersionInfo));
            //First things first (3): Get free Memory
            deviceInfoCommands.Add(new GetAmountFreeMemoryCmd(session.FreeMemory));

            // If the remote state hasent changed in the processes which uses this Commandlist, it has to be switched off finally
            if (session.UseRemoteOnOffForTimeAdjuster)
            {
                // A fresh DTO is used for Off so that session.RemoteCmdDTO still records On for
                // the rest of the session.
                deviceInfoCommands.Add(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.Off)));
            }

            return deviceInfoCommands;
        }

        /// <summary>
        /// Creates the command list for the commands to get date and time from the device
        /// </summary>
        /// <param name="session">The object which holds the complete information about the state during a communication process with a device.
        /// Mainly the DTO's for the values from the device</param>
        /// <returns>A list with commands for getting date and time from the device</returns>
        public ICommandList BuildGetDateTimeCommandList(Session session)
        {
            WriteBuildGetDateRequest(this);
            ICommandList setDateCommands = new CommandList();

            // Measurement can only be paused while remote is on, so remote is enabled before the
            // stop command.
            if (session.UseRemoteOnOffForTimeAdjuster)
            {
                setDateCommands.Add(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.On)));
                setDateCommands.Add(new MeasurementStopCmd());
            }

            //Get date and time information
            setDateCommands.Add(new GetDateCmd(session.VersionInfo));
            // Date and time are both written into session.VersionInfo, the same object the device
            // info query fills.
            setDateCommands.Add(new GetTimeCmd(session.VersionInfo));

            // This mirrors the opening block in reverse order: measurement restarts first, then
            // remote is switched off, leaving the device as it was found.
            if (session.UseRemoteOnOffForTimeAdjuster)
            {
                setDateCommands.Add(new MeasurementStartCmd());
                setDateCommands.Add(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.Off)));
            }
            return setDateCommands;
        }

        /// <summary>
        /// Writes Information to log file.
        /// </summary>
        /// <param name="sender">client</param>
        private void WriteBuildGetDateRequest(object sender)
        {
            Logger.WriteGeneral("Building Request to get date/time information using " + sender.GetType());
        }

        /// <summary>
        /// Writes Information to log file.
        /// </summary>
        /// <param name="sender">client</param>
        private void WriteBuildSetDateRequest(object sender)
        {
            Logger.WriteGeneral("Building List to set date/time information using " + sender.GetType());
        }

        /// <summary>
        /// Creates the command list to set date and time on the device
        /// </summary>
        /// <param name="session">The object which holds the complete information about the state during a communication process with a device.
        /// Mainly the DTO's for the values from the device</param>
        /// <returns>A list with commands to set date and time on the device</returns>
        public ICommandList BuildSetDateTimeCommandList(Session session)
        {
            WriteBuildSetDateRequest(this);
            ICommandList setDateCommands = new CommandList();

            // The time is taken once, so the time and date commands both use the same instant and
            // cannot straddle midnight with different values.
            DateTime syncDateTime = System.DateTime.Now;

            // This uses the same bracket as the get list: remote on and measurement stopped before
            // the clock changes, restored afterwards.
            if (session.UseRemoteOnOffForTimeAdjuster)
            {
                setDateCommands.Add(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.On)));
                setDateCommands.Add(new MeasurementStopCmd());
            }

            //Set date and time information
            setDateCommands.Add(new SetTimeCmd(syncDateTime));
            setDateCommands.Add(new SetDateCmd(syncDateTime));

            if (session.UseRemoteOnOffForTimeAdjuster)
            {
                setDateCommands.Add(new MeasurementStartCmd());
                setDateCommands.Add(new SetRemoteCmd(new RemoteCmdDTO(RemoteOnOff.Off)));

            }
            return setDateCommands;
        }
    }
}
