/*
 * Sets up the ADL400 window with parity and stop-bit choices, the buffer_ADL400_ buffers and a
 * template built from Message_ADL400. Opening passes port, baud rate, parity and stop bits to
 * Mb_open_ADL400, and data bits go unused.
 */
using multiple_meter.Message_Style;

namespace multiple_meter
{
    /// <summary>
    /// ADL400 设置界面.
    /// </summary>
    public class ADL400 : Meter_interface
    {
        public ADL400(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADL400";
            Set_link(Parity_Mb_open, Stop_bits, null);
            Buffers = Buffers_of("buffer_ADL400_");
            // Each run of this callback makes a new Message_ADL400 and fills it.
            Add_template(() =>
            {
                var message = new Message_ADL400();
                message.Save_Message_ADL400();
                return message._Save_Template_Import_export;
            });
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADL400(portName, baudRate, parity, stopBits);
        }
    }
}
