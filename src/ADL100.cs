/*
 * Sets up the ADL100 window, which shares the ADL10 parity choices but has its own buffer_ADL100_
 * buffers and five reads. The link opens through Mb_open_ADL100 from port, baud rate and parity,
 * and writes go through ADL100_Mb_write instead of the base form's Write.
 */
namespace multiple_meter
{
    /// <summary>
    /// ADL100 设置界面.
    /// </summary>
    public class ADL100 : Meter_interface
    {
        public ADL100(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADL100";
            Set_link(Parity_ADL10, null, null);
            Buffers = Buffers_of("buffer_ADL100_");
            Add_read("Read pulse constant", _Thread_auto.ADL100_ThreadReadMessage_1);
            Add_read("Read address and parity", _Thread_auto.ADL100_ThreadReadMessage_2);
            Add_read("Read display time", _Thread_auto.ADL100_ThreadReadMessage_4);
            Add_read("Read rate", _Thread_auto.ADL100_ThreadReadMessage_5);
            Add_read("Read time table", _Thread_auto.ADL100_ThreadReadMessage_6);
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADL100(portName, baudRate, parity);
        }

        protected override bool Write(ushort registerAddr, ushort[] values)
        {
            // The register count is the array length cast to ushort, and the meter address comes
            // from _Thread_auto.addr rather than from anything passed in.
            return _Thread_auto.ADL100_Mb_write(_Thread_auto.addr, registerAddr, (ushort)values.Length, values);
        }
    }
}
