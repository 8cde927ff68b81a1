/*
 * Sets up the AGF-AE-D window with APM parity choices, three named buffers and one read for
 * address and parity. Opening goes through Mb_open_AGF_AE_D with port, baud rate and parity.
 */
namespace multiple_meter
{
    /// <summary>
    /// AGF-AE-D 设置界面.
    /// </summary>
    public class AGF_AE_D : Meter_interface
    {
        public AGF_AE_D(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "AGF-AE-D";
            Set_link(Parity_APM, null, null);
            Buffers = new[] { "buffer_AGF_AE_D", "buffer_AGF_AE_D_Address", "buffer_AGF_AE_D_Parity" };
            Add_read("Read address and parity", _Thread_auto.AGF_AE_D_ThreadReadMessage_1);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_AGF_AE_D(portName, baudRate, parity);
        }
    }
}
