// Stand-in for System.IO.Ports.SerialPort on Mono, compiled only when the build is not on
// Windows. Mono's own throws on ReceivedBytesThreshold, never raises DataReceived and cannot open
// a pseudo terminal. This one opens PortName as a file (a terminal such as the one meter_sim.py
// links), raises DataReceived once ReceivedBytesThreshold bytes have come in, and has only the
// members that modbus and the setup window call. The line settings are kept but not applied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, uint nfds, int timeout);

        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        private int fd = -1;
        private Thread reader;
        private readonly Queue<byte> received = new Queue<byte>();
        private bool signalled = false;

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int DataBits { get; set; } = 8;
        public int ReadTimeout { get; set; } = -1;
        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool IsOpen => fd >= 0;

        public static string[] GetPortNames()
        {
            return Directory.GetFiles("/dev", "tty*").Where(p => p.StartsWith("/dev/ttyS") || p.StartsWith("/dev/ttyUSB") || p.StartsWith("/dev/ttyACM")).OrderBy(p => p).ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            int handle = open(PortName, O_RDWR | O_NOCTTY);
            if (handle < 0) throw new IOException("The port '" + PortName + "' does not exist.");
            lock (received) received.Clear();
            fd = handle;
            reader = new Thread(Read_loop) { IsBackground = true };
            reader.Start();
        }

        public void Close()
        {
            int handle = fd;
            if (handle < 0) return;
            fd = -1;
            // The reader sees the port closed within one poll and stops before the handle goes.
            reader.Join();
            close(handle);
        }

        /// <summary>
        /// Gathers the reply, and raises DataReceived once the threshold is reached.
        /// </summary>
        private void Read_loop()
        {
            byte[] buffer = new byte[256];
            while (fd >= 0)
            {
                PollFd p = new PollFd { fd = fd, events = POLLIN };
                if (poll(ref p, 1, 50) <= 0 || (p.revents & POLLIN) == 0) continue;
                int n = read(p.fd, buffer, (IntPtr)buffer.Length);
                if (n <= 0) continue;
                bool raise;
                lock (received)
                {
                    for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
                    raise = !signalled && received.Count >= ReceivedBytesThreshold;
                    if (raise) signalled = true;
                }
                if (raise) DataReceived?.Invoke(this, null);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            byte[] data = buffer.Skip(offset).Take(count).ToArray();
            if (write(fd, data, (IntPtr)data.Length) != data.Length) throw new IOException("Write failed.");
        }

        public int ReadByte()
        {
            DateTime end = DateTime.Now.AddMilliseconds(ReadTimeout < 0 ? int.MaxValue : ReadTimeout);
            while (true)
            {
                lock (received)
                {
                    if (received.Count > 0) return received.Dequeue();
                }
                if (!IsOpen) throw new InvalidOperationException("The port is closed.");
                if (DateTime.Now > end) throw new TimeoutException("The operation has timed out.");
                Thread.Sleep(1);
            }
        }

        public void DiscardInBuffer()
        {
            lock (received)
            {
                received.Clear();
                signalled = false;
            }
        }

        public void DiscardOutBuffer()
        {
        }
    }
}
