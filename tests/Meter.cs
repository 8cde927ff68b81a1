/*
 * Starts the Python meter simulator for one test and talks to it. The constructor writes the
 * register text to a file beside a unique link path, picks two loopback ports, starts the script,
 * and blocks until its stdout says "ready". A background thread then stores every further stdout
 * line in Requests. Set writes one register over the RTU-over-TCP port, and Dispose kills the
 * process.
 */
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
            // Climbs from the test binary's folder towards the root until it finds a folder
            // holding stubs/meter_sim.py.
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
                    // Requests is locked because tests read it from their own thread, as
                    // TemplateTests does.
                    if (line == "ready") ready.Set();
                    else lock (Requests) Requests.Add(line);
                }
            }) { IsBackground = true }.Start();
            // Returns after "ready" or after 10 seconds, whichever comes first.
            ready.WaitOne(10000);
        }

        /// <summary>
        /// Sets a register of the meter, as a 06 request over its RTU-over-TCP port.
        /// </summary>
        public void Set(int address, int value)
        {
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", Rtu_port))
            {
                // A Modbus RTU write-single-register frame: unit 1, function 6, big-endian address
                // and value, then two CRC bytes. For example, address 104 gives the bytes 0x00
                // 0x68.
                byte[] frame = { 1, 6, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value, 0, 0 };
                // Modbus CRC-16 over the first six bytes: it starts at 0xFFFF, uses the reflected
                // polynomial 0xA001, and is stored low byte first.
                ushort crc = 0xFFFF;
                for (int i = 0; i < 6; i++)
                {
                    crc ^= frame[i];
                    for (int j = 0; j < 8; j++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
                frame[6] = (byte)crc;
                frame[7] = (byte)(crc >> 8);
                client.GetStream().Write(frame, 0, 8);
                // Reading the echo makes Set wait until the meter has answered before the test
                // goes on.
                client.GetStream().Read(frame, 0, 8);
            }
        }

        private static int Free_port()
        {
            // Port 0 lets the OS choose a free loopback port; the listener is stopped at once so
            // the simulator can bind that port.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // A second call, made after a test has already disposed the meter, returns here.
            if (process.HasExited) return;
            process.Kill();
            process.WaitForExit();
        }
    }
}
