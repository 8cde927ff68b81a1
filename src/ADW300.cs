/*
 * Sets up the ADW300 window with fourteen named buffers and two pages, Basic and Extremum, each of
 * which starts a sub-loop. Opening passes port, baud rate, parity and stop bits to Mb_open_ADW300.
 */
namespace multiple_meter
{
    /// <summary>
    /// ADW300 设置界面.
    /// </summary>
    public class ADW300 : Meter_interface
    {
        public ADW300(int Meter_style, int Com_style) : base(Meter_style, Com_style)
        {
            Text = "ADW300";
            Set_link(Parity_ADW300, Stop_bits, null);
            Buffers = new[] { "buffer_ADW300_1", "buffer_ADW300_2", "buffer_ADW300_3", "buffer_ADW300_3_1", "buffer_ADW300_4", "buffer_ADW300_5",
                "buffer_ADW300_maximum_value_1", "buffer_ADW300_maximum_value_2", "buffer_ADW300_maximum_value_3", "buffer_ADW300_maximum_value_4",
                "buffer_ADW300_Minimum_value_1", "buffer_ADW300_Minimum_value_2", "buffer_ADW300_Minimum_value_3", "buffer_ADW300_Minimum_value_4" };
            // Basic hands Start_sub_loop null, while Extremum hands it RunReceive_ADW300_Extremum.
            Add_page("Basic", () => Start_sub_loop(null));
            Add_page("Extremum", () => Start_sub_loop(_Thread_auto.RunReceive_ADW300_Extremum));
        }

        protected override bool Open_port(string portName, int baudRate, int parity, int stopBits, int dataBits)
        {
            return _Thread_auto.Mb_open_ADW300(portName, baudRate, parity, stopBits);
        }
    }
}
