/*
 * Sets up the ARTU100 window, which talks either to _Thread_auto over serial or to a Modbus_Tcp
 * link, whichever Open_port made live. The pages, the single-set flag, reads, writes and raw
 * frames each check _Modbus_Tcp and use the TCP link whenever it is set. Opened gives the TCP link
 * its unit address, and closing always runs the base close and also shuts any socket.
 */
using System;
using System.Net;

namespace multiple_meter
{
    /// <summary>
    /// ARTU100 设置界面. A port written as ip:port links by IP through Modbus_Tcp instead of the
    /// serial port.
    /// </summary>
    public class ARTU100 : Meter_interface
    {
        private Modbus_Tcp _Modbus_Tcp;

        public ARTU100(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ARTU100";
            Buffers = Buffers_of("buffer_ARTU100_");
            // Each page reads the input as a record number, which is 0 when the input is not a
            // whole number, though only the event record label asks for one.
            foreach (var page in new[] { ("Module and network", 0), ("DO page", 1), ("DI page", 2), ("AO page", 3), ("AI page", 4), ("Transfer, time and network", 5), ("Debug info", 8), ("Event record (number in the input)", 9) })
                Add_page(page.Item1, () =>
                {
                    int.TryParse(Input_text, out int record);
                    if (_Modbus_Tcp != null)
                    {
                        _Modbus_Tcp.record_num = record;
                        _Modbus_Tcp.sel_num = page.Item2;
                        _Modbus_Tcp.switch_read = true;
                    }
                    else
                    {
                        _Thread_auto.record_num = record;
                        _Thread_auto.sel_num = page.Item2;
                        _Thread_auto.switch_read = true;
                    }
                });
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            // A TCP link from an earlier open is closed and dropped first, and that close also
            // runs the base close.
            if (_Modbus_Tcp != null) Close_link();
            _Modbus_Tcp = null;
            string[] parts = portName.Split(':');
            // The text needs exactly one colon, a parseable IP and a numeric port. Any other text
            // is treated as a serial port name and goes to Mb_open.
            if (parts.Length == 2 && IPAddress.TryParse(parts[0], out IPAddress ip) && int.TryParse(parts[1], out int port))
            {
                var link = new Modbus_Tcp(ip.GetAddressBytes(), port);
                // On a connection error _Modbus_Tcp stays null, and the open reports failure
                // without trying serial.
                if (link.modbus_tcp_link_error) return false;
                _Modbus_Tcp = link;
                return true;
            }
            return _Thread_auto.Mb_open(portName, baudRate, parity);
        }

        protected override void Opened(byte address)
        {
            if (_Modbus_Tcp != null) _Modbus_Tcp.TCPaddr = address;
        }

        protected override object Link_object => (object)_Modbus_Tcp ?? _Thread_auto;

        protected override void Set_single(bool value)
        {
            if (_Modbus_Tcp != null) _Modbus_Tcp.TCPIsSingleSet = value;
            else base.Set_single(value);
        }

        protected override bool Write(ushort registerAddr, ushort[] values)
        {
            if (_Modbus_Tcp != null) return _Modbus_Tcp.TcpSend(registerAddr, values, values.Length);
            return base.Write(registerAddr, values);
        }

        protected override ushort[] Read(ushort registerAddr, ushort count)
        {
            if (_Modbus_Tcp == null) return base.Read(registerAddr, count);
            ushort[] values = _Modbus_Tcp.TcpReceive(registerAddr, count);
            if (values.Length > 0) return values;
            // No answer is marked as Mb_read_pri marks a failed read.
            values = new ushort[count];
            // With a count of 3 the result is { 0x00FF, 0, 0 }. A count of 0 makes this line throw
            // IndexOutOfRangeException.
            values[0] = 0x00FF;
            return values;
        }

        /// <summary>
        /// On the IP link the frame is the unit id and PDU, sent with the MBAP header in front.
        /// </summary>
        protected override bool Send_frame(byte[] frame, Func<byte[], bool> serial)
        {
            if (_Modbus_Tcp != null) return _Modbus_Tcp.TcpSendCab(frame);
            return base.Send_frame(frame, serial);
        }

        protected override void Close_link()
        {
            base.Close_link();
            // _Modbus_Tcp is not set to null here, so the next Open_port still sees it and closes
            // it again before dropping it.
            _Modbus_Tcp?.sock.Close();
        }
    }
}
