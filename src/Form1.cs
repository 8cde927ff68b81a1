/*
 * Sets up the APM800 window with APM parity choices and eight fixed buffers. Opening passes port,
 * baud rate and parity to Mb_open_APM, the same call ADW200 uses.
 */
namespace multiple_meter
{
    /// <summary>
    /// APM800 设置界面.
    /// </summary>
    public class Form1 : Meter_interface
    {
        public Form1(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "APM800";
            Set_link(Parity_APM, null, null);
            Buffers = new[] { "buffer_tran", "buffer_modbel_1", "buffer_time", "buffer_normal", "buffer_whd", "buffer_data", "buffer_p", "buffer_DIDO" };
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_APM(portName, baudRate, parity);
        }
    }
}
