/*
 * Sets up the AMC_ZA window with AMC parity choices and the buffer_ZA_ buffers. It opens through
 * Mb_open_AMC from port, baud rate and parity, and stop and data bits go unused.
 */
namespace multiple_meter
{
    /// <summary>
    /// AMC_ZA 设置界面.
    /// </summary>
    public class AMC_ZA : Meter_interface
    {
        public AMC_ZA(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "AMC_ZA";
            Set_link(Parity_AMC, null, null);
            Buffers = Buffers_of("buffer_ZA_");
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_AMC(portName, baudRate, parity);
        }
    }
}
