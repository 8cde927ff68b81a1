/*
 * Sets up the ATC600 window with no link choices, two buffer prefixes, three pages that set
 * ATC600_Sel and four one-off reads. Opening passes only the port and baud rate to Mb_open_ATC600.
 */
namespace multiple_meter
{
    /// <summary>
    /// ATC600 设置界面.
    /// </summary>
    public class ATC600 : Meter_interface
    {
        public ATC600(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ATC600";
            Set_link(null, null, null);
            Buffers = Buffers_of("buffer_ATC600_RunReceive_", "buffer_ATC600_Thread_");
            foreach (var page in new[] { ("Page 0 (buffer_ATC600_RunReceive_1, 2, 3)", 0), ("Page 3 (buffer_ATC600_RunReceive_4)", 3), ("Page 4 (buffer_ATC600_RunReceive_5, 6)", 4) })
                Add_page(page.Item1, () => _Thread_auto.ATC600_Sel = page.Item2);
            Add_read("Read buffer_ATC600_Thread_1", _Thread_auto.ATC600_ThreadReadMess_1);
            Add_read("Read buffer_ATC600_Thread_2", _Thread_auto.ATC600_ThreadReadMess_2);
            // By its label, ATC600_ThreadReadMess_3 fills buffers _3 and _4, which is why the next
            // read jumps to _5.
            Add_read("Read buffer_ATC600_Thread_3 and _4", _Thread_auto.ATC600_ThreadReadMess_3);
            Add_read("Read buffer_ATC600_Thread_5", _Thread_auto.ATC600_ThreadReadMess_5);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ATC600(portName, baudRate);
        }
    }
}
