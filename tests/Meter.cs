using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace multiple_meter.Tests
{
    /// <summary>
    /// Runs stubs/meter_sim.py with the given registers, linked at a new path, for one test.
    /// </summary>
    sealed class Meter : IDisposable
    {
        public readonly string Link = Path.Combine(Path.GetTempPath(), "meter_" + Guid.NewGuid().ToString("N"));
        public readonly int Rtu_port = Free_port(), Mbap_port = Free_port();
        public readonly List<string> Requests = new List<string>();
        private readonly Process process;

        public Meter(string registers, string fault = null)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "meter_sim.py"))) dir = Path.GetDirectoryName(dir);
            string file = Link + ".txt";
            File.WriteAllText(file, registers);
            process = Process.Start(new ProcessStartInfo("python3", $"-u \"{Path.Combine(dir, "stubs", "meter_sim.py")}\" --registers \"{file}\" --link \"{Link}\" --rtu-tcp {Rtu_port} --mbap-tcp {Mbap_port}" + (fault == null ? "" : " --fault " + fault))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The link exists once the meter says it is ready; later lines are its requests.
            var ready = new System.Threading.ManualResetEvent(false);
            new System.Threading.Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    if (line == "ready") ready.Set();
                    else lock (Requests) Requests.Add(line);
                }
            }) { IsBackground = true }.Start();
            ready.WaitOne(10000);
        }

        private static int Free_port()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
