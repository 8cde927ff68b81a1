/*
 * Sets up the ADL3000-ET window with Parity_Mb_open and Stop_bits choices and the buffer_ADL3000_
 * buffers. It opens the link through Mb_open_ADL400, the same call ADL400 uses, and passes stop
 * bits as well.
 */
namespace multiple_meter
{
    /// <summary>
    /// ADL3000-ET 设置界面.
    /// </summary>
    public class ADL3000_ET : Meter_interface
    {
        public ADL3000_ET(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADL3000-ET";
            Set_link(Parity_Mb_open, Stop_bits, null);
            Buffers = Buffers_of("buffer_ADL3000_");
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADL400(portName, baudRate, parity, stopBits);
        }
    }
}
