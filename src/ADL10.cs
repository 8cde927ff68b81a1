/*
 * Sets up the ADL10 window with the Parity_ADL10 choices, the buffer_ADL10_ buffers and two reads,
 * one for the pulse constant and one for address and parity. The link opens through Mb_open_ADL10
 * from port, baud rate and parity, and stop and data bits are not passed on.
 */
namespace multiple_meter
{
    /// <summary>
    /// ADL10 设置界面.
    /// </summary>
    public class ADL10 : Meter_interface
    {
        public ADL10(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADL10";
            Set_link(Parity_ADL10, null, null);
            Buffers = Buffers_of("buffer_ADL10_");
            Add_read("Read pulse constant", _Thread_auto.ADL10_ThreadReadMessage_1);
            Add_read("Read address and parity", _Thread_auto.ADL10_ThreadReadMessage_2);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADL10(portName, baudRate, parity);
        }
    }
}
