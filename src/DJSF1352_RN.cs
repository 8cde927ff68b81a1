/*
 * Sets up the DJSF1352-RN window with APM parity choices, the buffer_DJSF1352_Thread_ buffers, six
 * pages that set DJSF1352_Sel and three one-off reads. The link opens through Mb_open_DJSF1352
 * from port, baud rate and parity.
 */
namespace multiple_meter
{
    /// <summary>
    /// DJSF1352-RN 设置界面.
    /// </summary>
    public class DJSF1352_RN : Meter_interface
    {
        public DJSF1352_RN(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "DJSF1352-RN";
            Set_link(Parity_APM, null, null);
            Buffers = Buffers_of("buffer_DJSF1352_Thread_");
            // Page 10 goes on to 12, 13 and 14, the cycle the loop starts with.
            foreach (var page in new[] { ("Page 10 (buffer_DJSF1352_Thread_16, 17, 1, 2)", 10), ("Page 0 (buffer_DJSF1352_Thread_3, 4)", 0), ("Page 2 (buffer_DJSF1352_Thread_5, 6)", 2),
                ("Page 4 (buffer_DJSF1352_Thread_7, 8)", 4), ("Page 6 (buffer_DJSF1352_Thread_9, 10)", 6), ("Page 8 (buffer_DJSF1352_Thread_13, 14)", 8) })
                Add_page(page.Item1, () => _Thread_auto.DJSF1352_Sel = page.Item2);
            Add_read("Read buffer_DJSF1352_Thread_11", _Thread_auto.DJSF1352_ThreadReadMess_3);
            Add_read("Read buffer_DJSF1352_Thread_19", _Thread_auto.DJSF1352_ThreadReadMess_19);
            Add_read("Read buffer_DJSF1352_Thread_20", _Thread_auto.DJSF1352_ThreadReadMess_20);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_DJSF1352(portName, baudRate, parity);
        }
    }
}
