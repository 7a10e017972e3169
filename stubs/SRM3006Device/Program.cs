// Stand-in for the SRM3006 measuring device (not the device's firmware): a small TCP server on
// 127.0.0.1 that answers the remote commands of the program from the measurements it holds.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SRM3006Device
{
    /// <summary>
    /// SRM3006Device.exe port [data file]
    /// Listens on 127.0.0.1:port (0 = a free port) and prints "Listening on 127.0.0.1:port".
    /// Without a data file the device holds a small set of its own measurements.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: SRM3006Device.exe port [data file]");
                return 2;
            }
            int port;
            if (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port > 65535)
            {
                Console.Error.WriteLine("invalid port: " + args[0]);
                return 2;
            }

            DeviceData data;
            try
            {
                data = args.Length == 2 ? DeviceDataFile.Load(args[1]) : DeviceDataFile.CreateBuiltIn();
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is FormatException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                Console.Error.WriteLine("cannot read the data file: " + ex.Message);
                return 1;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            int boundPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("Listening on 127.0.0.1:" + boundPort.ToString(CultureInfo.InvariantCulture));
            Console.Out.Flush();

            CommandProcessor processor = new CommandProcessor(data);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread connection = new Thread(() => Serve(client, processor));
                connection.IsBackground = true;
                connection.Start();
            }
        }

        /// <summary>
        /// Reads the commands of one connection (each ends with ';' outside quotes) and writes the
        /// answer of each.
        /// </summary>
        private static void Serve(TcpClient client, CommandProcessor processor)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                CommandReader reader = new CommandReader();
                byte[] buffer = new byte[4096];
                try
                {
                    while (true)
                    {
                        int read = stream.Read(buffer, 0, buffer.Length);
                        if (read <= 0)
                        {
                            return;
                        }
                        foreach (string command in reader.Add(buffer, read))
                        {
                            byte[] answer = processor.Answer(command);
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (IOException)
                {
                    // the program closed the connection
                }
            }
        }
    }
}
