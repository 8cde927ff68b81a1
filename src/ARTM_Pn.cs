/*
 * Sets up the ARTM-Pn window, which passes null for all link choices and lists two buffer
 * prefixes, four pages that set ARTM_Pn_Sel and five one-off reads. Opening passes only the port
 * and baud rate to Mb_open_ARTM_Pn.
 */
namespace multiple_meter
{
    /// <summary>
    /// ARTM-Pn 设置界面.
    /// </summary>
    public class ARTM_Pn : Meter_interface
    {
        public ARTM_Pn(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ARTM-Pn";
            Set_link(null, null, null);
            Buffers = Buffers_of("buffer_ARTM_Pn_RunReceive_", "buffer_ARTM_Pn_Thread_");
            // Page values step by two from 0 to 6, and each label names the RunReceive buffers for
            // that value. Unlike the ACR10R and ADW300_FULL pages, no state flag is cleared before
            // the selector changes.
            foreach (var page in new[] { ("Page 0 (buffer_ARTM_Pn_RunReceive_4, 12)", 0), ("Page 2 (buffer_ARTM_Pn_RunReceive_5, 6)", 2),
                ("Page 4 (buffer_ARTM_Pn_RunReceive_7, 8)", 4), ("Page 6 (buffer_ARTM_Pn_RunReceive_9, 10, 11)", 6) })
                Add_page(page.Item1, () => _Thread_auto.ARTM_Pn_Sel = page.Item2);
            Add_read("Read buffer_ARTM_Pn_Thread_1 and _2", _Thread_auto.ARTM_Pn_ThreadReadMess_1);
            Add_read("Read buffer_ARTM_Pn_Thread_4", _Thread_auto.ARTM_Pn_ThreadReadMess_4);
            Add_read("Read buffer_ARTM_Pn_Thread_5", _Thread_auto.ARTM_Pn_ThreadReadMess_5);
            Add_read("Read buffer_ARTM_Pn_Thread_6", _Thread_auto.ARTM_Pn_ThreadReadMess_6);
            Add_read("Read buffer_ARTM_Pn_Thread_7", _Thread_auto.ARTM_Pn_ThreadReadMess_7);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ARTM_Pn(portName, baudRate);
        }
    }
}
