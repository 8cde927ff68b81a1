/*
 * Sets up the ADW300_FULL window with parity and stop-bit choices, the buffers of two prefixes,
 * five pages and eleven one-off reads bound to the ThreadReadMessage methods of _Thread_auto. Each
 * page clears _Thread_auto.state and then sets _Thread_auto.sel to the number in its label. The
 * link opens through Mb_open_ADW300_FULL with port, baud rate, parity and stop bits.
 */
namespace multiple_meter
{
    /// <summary>
    /// ADW300_FULL 设置界面.
    /// </summary>
    public class ADW300_FULL : Meter_interface
    {
        public ADW300_FULL(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADW300_FULL";
            Set_link(Parity_ADW300, Stop_bits, null);
            Buffers = Buffers_of("buffer_ADW_ELE_ADD_", "buffer_ADW_Thread_");
            // Each tuple pairs a label with the value written to sel. The foreach variable is new
            // on every pass, so each lambda keeps its own page number.
            foreach (var page in new[] { ("Page 1 (buffer_ADW_ELE_ADD_1, 4, 5)", 1), ("Page 11 (buffer_ADW_ELE_ADD_2, 3)", 11), ("Page 31 (buffer_ADW_ELE_ADD_6)", 31), ("Page 42 (buffer_ADW_ELE_ADD_7 to 18)", 42), ("Page 61 (buffer_ADW_ELE_ADD_19 to 26)", 61) })
                Add_page(page.Item1, () => { _Thread_auto.state = false; _Thread_auto.sel = page.Item2; });
            Add_read("Read buffer_ADW_Thread_1", _Thread_auto.ThreadReadMessage_1);
            Add_read("Read buffer_ADW_Thread_2", _Thread_auto.ThreadReadMessage_2);
            Add_read("Read buffer_ADW_Thread_3", _Thread_auto.ThreadReadMessage_3);
            Add_read("Read buffer_ADW_Thread_4", _Thread_auto.ThreadReadMessage_4);
            // By their labels, ThreadReadMessage_5 covers buffers _5 and _6 and
            // ThreadReadMessage_11 covers _11 and _12, which is why _6 and _12 have no read of
            // their own.
            Add_read("Read buffer_ADW_Thread_5 and _6", _Thread_auto.ThreadReadMessage_5);
            Add_read("Read buffer_ADW_Thread_7", _Thread_auto.ThreadReadMessage_7);
            Add_read("Read buffer_ADW_Thread_8", _Thread_auto.ThreadReadMessage_8);
            Add_read("Read buffer_ADW_Thread_9", _Thread_auto.ThreadReadMessage_9);
            Add_read("Read buffer_ADW_Thread_10", _Thread_auto.ThreadReadMessage_10);
            Add_read("Read buffer_ADW_Thread_11 and _12", _Thread_auto.ThreadReadMessage_11);
            Add_read("Read buffer_ADW_Thread_13", _Thread_auto.ThreadReadMessage_13);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADW300_FULL(portName, baudRate, parity, stopBits);
        }
    }
}
