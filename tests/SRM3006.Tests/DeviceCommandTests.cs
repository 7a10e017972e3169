using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalvanor.SRM3006.ObjectModel.Device_Communication;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable;
using Xunit;

namespace SRM3006.Tests
{
    /// <summary>
    /// The device commands (L3) run by CommandListExecuter against the stand-in device over the
    /// program's LAN interface.
    /// </summary>
    public class DeviceCommandTests
    {
        [Fact]
        public void L3_CommandListsReadAndSetTheDeviceAndLibraryCommandsFillTheirObjects()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                device.UseInProgram();
                ICommunicationInterface lan = new CommunicationInterfaceSelector().CommunicationInterfaces.Single(i => i.Name == "LAN");
                Assert.True(lan.Open());
                try
                {
                    // As ReadInfoMeasurements: the device stays in remote for the index read.
                    DeviceInfoCommandListCreator creator = new DeviceInfoCommandListCreator();
                    Run(creator.GetCommandList(new Session()), lan);
                    Assert.Equal(RemoteOnOff.On, Remote(lan));
                    // As CheckCalibrationIfNecessary: the list gives the keys back at its end.
                    Session session = new Session();
                    session.UseRemoteOnOffForTimeAdjuster = true;
                    Run(creator.GetCommandList(session), lan);
                    Assert.Equal(RemoteOnOff.Off, Remote(lan));
                    Assert.Equal(new object[] { "SRM-3006", "A-0042", "1.6.0", new DateTime(2024, 1, 15), 87 },
                        new object[] { session.VersionInfo.Model, session.VersionInfo.SerialNumber, session.VersionInfo.FirmwareVersion,
                            session.VersionInfo.CalibrationDate, session.FreeMemory.FreeMemory });

                    // The device clock is put back to 2001-02-03, read, and set from the PC again.
                    Run(List(Cmd("SetDateCmd", new DateTime(2001, 2, 3))), lan);
                    Run(creator.BuildGetDateTimeCommandList(session), lan);
                    Assert.Equal(new DateTime(2001, 2, 3), session.VersionInfo.DeviceDate);
                    Run(creator.BuildSetDateTimeCommandList(session), lan);
                    Run(creator.BuildGetDateTimeCommandList(session), lan);
                    DateTime deviceClock = session.VersionInfo.DeviceDate + session.VersionInfo.DeviceTime.TimeOfDay;
                    Assert.InRange((DateTime.Now - deviceClock).TotalSeconds, -1, 10);

                    ServiceTable services = new ServiceTable("Mobile services");
                    TransmitterTable transmitters = new TransmitterTable("Transmitters");
                    Run(List(Cmd("GetServiceTableCmd", services), Cmd("GetTransmitterTableCmd", transmitters),
                        Cmd("SetClearAllStandardsCmd"), Cmd("ClearMeasurementRoutineCmd", new MeasurementRoutine("Walk test")),
                        Cmd("MeasurementStopCmd")), lan);
                    Assert.True(services.IsDataValid && transmitters.IsDataValid);
                    Assert.Equal("MOBILE", services.ShortName);
                    Assert.Equal(new[] { "880000000|915000000|200000|GSM 900 UL", "925000000|960000000|200000|GSM 900 DL" },
                        services.Services.Select(s => s.FrequencyLow + "|" + s.FrequencyHigh + "|" + s.ServiceRBW + "|" + s.ServiceName).ToArray());
                    Assert.Equal(new[] { "947.6 MHz|Site A|ANT1|VERTICAL", "2.14 GHz|Site B|ANT2|HORIZONTAL" },
                        transmitters.Transmitters.Select(t => t.Fcent + " " + t.UnitFcent + "|" + t.TransmitterName + "|"
                            + t.AntennaShortName + "|" + t.Polarization).ToArray());
                }
                finally
                {
                    lan.Close();
                }
            }

            // A device that sends the start of a reply and then falls silent: the command times
            // out and the list fails.
            CommandListExecuter silent = new CommandListExecuter(List(Cmd("GetRemoteCmd", new RemoteCmdDTO())), new FallsSilentAfterPart());
            System.Threading.Tasks.Task<bool> run = System.Threading.Tasks.Task.Run(() => silent.StartExecuting());
            Assert.True(run.Wait(30000), "the executer still waits for the rest of the reply");
            Assert.False(run.Result);
        }

        /// <summary>
        /// A link whose device answers every command with the first characters of a reply only.
        /// </summary>
        private sealed class FallsSilentAfterPart : ICommunicationInterface
        {
            public event DataReceived OnDataReceived;
            public event UsbRemovedDelegate OnUsbRemoved { add { } remove { } }
            public string Name { get { return "Silent"; } }
            public bool IsOpen { get { return true; } }
            public string LastError { get { return string.Empty; } }
            public bool Open() { return true; }
            public void Close() { }
            public int BytesInRcvBuffer() { return 0; }

            public bool Write(string data)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(state => OnDataReceived("O".ToCharArray()));
                return true;
            }
        }

        /// <summary>
        /// Runs the list as CommunicationManagerService does: the executer's reply cache folder
        /// exists, and a list counts as done when it ran through without an error message.
        /// </summary>
        private static void Run(ICommandList commands, ICommunicationInterface lan)
        {
            CommandListExecuter executer = new CommandListExecuter(commands, lan);
            Assert.True(executer.StartExecuting(), executer.LastErrorMessage);
            Assert.Equal(string.Empty, executer.LastErrorMessage);
        }

        private static RemoteOnOff Remote(ICommunicationInterface lan)
        {
            RemoteCmdDTO remote = new RemoteCmdDTO();
            Run(List(Cmd("GetRemoteCmd", remote)), lan);
            return remote.Remote;
        }

        private static ICommandList List(params ICommand[] commands)
        {
            ICommandList list = new CommandList();
            foreach (ICommand command in commands)
            {
                list.Add(command);
            }
            return list;
        }

        /// <summary>
        /// The library's command classes are internal to the program assembly.
        /// </summary>
        private static ICommand Cmd(string name, params object[] args)
        {
            Type type = typeof(Command).Assembly.GetTypes().Single(t => t.Name == name && typeof(Command).IsAssignableFrom(t));
            return (ICommand)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }
    }
}
