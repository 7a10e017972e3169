using System;
using System.Diagnostics;
using System.IO;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace SRM3006.Tests
{
    /// <summary>
    /// The stand-in device (stubs/SRM3006Device, copied beside the tests) on a free loopback port,
    /// with its own small set of measurements (a spectrum with two datasets, a level measurement
    /// with a voice comment, a screenshot) or those of a data file. UseInProgram points the
    /// program's LAN interface at it through the user settings; Dispose stops it.
    /// </summary>
    internal sealed class DeviceStandIn : IDisposable
    {
        private readonly Process _process;

        public DeviceStandIn(string dataFile = null)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SRM3006Device.exe");
            string arguments = "0" + (dataFile == null ? "" : " \"" + dataFile + "\"");
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? Process.GetCurrentProcess().MainModule.FileName : exe,
                mono ? "\"" + exe + "\" " + arguments : arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            _process = Process.Start(start);
            string line = _process.StandardOutput.ReadLine();
            const string listening = "Listening on 127.0.0.1:";
            if (line == null || !line.StartsWith(listening))
            {
                string error = _process.StandardError.ReadToEnd();
                Dispose();
                throw new InvalidOperationException("The stand-in device did not start: " + line + " " + error);
            }
            Port = int.Parse(line.Substring(listening.Length));
        }

        public int Port { get; private set; }

        /// <summary>
        /// Points the LAN interface of the program at the stand-in, as a user does in the settings file.
        /// </summary>
        public void UseInProgram()
        {
            SRMUserSettings.Instance.RemoteServerHost = "127.0.0.1";
            SRMUserSettings.Instance.RemoteServerPort = Port;
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
                // it has ended already
            }
            _process.Dispose();
        }
    }
}
