/*
 * Sets up the AMC96 window with AMC parity choices and three named buffers. Opening passes port,
 * baud rate and parity to Mb_open_AMC, the call shared with AMC_FAK, AMC_FDK, AMC_MAH and AMC_ZA.
 */
namespace multiple_meter
{
    /// <summary>
    /// AMC96 设置界面.
    /// </summary>
    public class AMC_1 : Meter_interface
    {
        public AMC_1(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "AMC96";
            Set_link(Parity_AMC, null, null);
            Buffers = new[] { "buffer_AMC_1_tran", "buffer_AMC_1_data", "buffer_AMC_1_serial_number" };
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_AMC(portName, baudRate, parity);
        }
    }
}
